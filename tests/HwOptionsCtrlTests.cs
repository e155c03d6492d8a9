/*
 * Checks the options control against two links and two test plug-ins, driving its child controls
 * by name inside a shown form. The static plug-in list is set before Init, and the HwPrefs
 * collection keeps these tests from running in parallel with the tagger tests, which also set it.
 * The tests expect a virtual list with one row per link, and Apply to trim fields and fill a blank
 * name. They also expect only ShellExecute to enable arguments, and an overriding plug-in to fill
 * and lock the URL box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DradaVia.SourceLinks
{
    [Collection("HwPrefs")]
    public class HwOptionsCtrlTests : IDisposable
    {
        private readonly HwOptions _options = new HwOptions();
        private readonly HwOptionsCtrl _ctrl = new HwOptionsCtrl();
        private readonly Form _form = new Form();
        /// <summary>
        /// A non-null URL makes this plug-in override the URL and accept configuring. The one given
        /// null throws from OverrideUrl and GetTooltip and cannot be configured.
        /// </summary>
        private readonly HwTestPlugin _overriding = new HwTestPlugin("Overriding", "http://override.example/%s");

        public HwOptionsCtrlTests()
        {
            _options.Links.Add(new HwLinkOptions { Name = "Bugs", Keywords = "bug;issue", UrlExe = "http://bugs.example/?id=%s" });
            _options.Links.Add(new HwLinkOptions { Name = "Log", Keywords = "rev", UrlExe = "/usr/bin/svn", Args = "log -r %s", Behavior = HwLinkOptions.LinkBehavior.ShellExecute });
            HwPrefs.mLoadedPlugins = new List<IPlugin> { _overriding, new HwTestPlugin("Throwing", null) };
            _ctrl.Init(_options);
            _form.Controls.Add(_ctrl);
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private T Get<T>(string name) where T : Control
        {
            // The string indexer searches direct children only, so each named control must sit
            // directly on the options control.
            return (T)_ctrl.Controls[name];
        }

        private ListView List => Get<ListView>("_lstLinks");

        private string[] Row(int index)
        {
            return List.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void ListShowsNameKeywordsAndLinkWithArgs()
        {
            Assert.Equal(2, List.VirtualListSize);
            Assert.Equal(new[] { "Bugs", "bug;issue", "http://bugs.example/?id=%s" }, Row(0));
            // The link column joins program and arguments with a space.
            Assert.Equal(new[] { "Log", "rev", "/usr/bin/svn log -r %s" }, Row(1));
        }

        [Fact]
        public void AddEditApplyAndRemove()
        {
            Get<Button>("_btnAddLink").PerformClick();
            // The new link is appended and selected, after the two existing ones.
            Assert.Equal(new[] { 2 }, List.SelectedIndices.Cast<int>());
            Assert.Equal("new item", Get<TextBox>("_txtName").Text);
            Assert.True(Get<TextBox>("_txtName").Enabled);

            Get<TextBox>("_txtName").Text = "  ";
            Get<TextBox>("_txtKeywords").Text = "todo";
            Get<TextBox>("_txtKeywordSfx").Text = " # ";
            Get<TextBox>("_txtUrlExe").Text = " http://todo.example/%s ";
            // Index 1 of the data type combo is String, as the enum's order requires.
            Get<ComboBox>("_cboDataType").SelectedIndex = 1;
            _ctrl.Apply();
            // Apply is expected to trim each field and show "(name)" for a blank name.
            Assert.Equal(new[] { "(name)", "todo", "http://todo.example/%s" }, Row(2));
            Assert.Equal("#", _options.Links[2].KeywordSfx);
            Assert.Equal(HwLinkOptions.DataValueType.String, _options.Links[2].ValueType);
            // After Apply the name box is expected to be disabled until a row is selected again.
            Assert.False(Get<TextBox>("_txtName").Enabled);

            List.Items[1].Selected = true;
            Assert.Equal("Log", Get<TextBox>("_txtName").Text);
            Assert.Equal("/usr/bin/svn", Get<TextBox>("_txtUrlExe").Text);
            Assert.Equal("log -r %s", Get<TextBox>("_txtArgs").Text);
            Assert.True(Get<Button>("_btnDelLink").Enabled);

            // Deleting the selected row at index 1 removes Log, leaving Bugs and the renamed new
            // link.
            Get<Button>("_btnDelLink").PerformClick();
            Assert.Equal(new[] { "Bugs", "(name)" }, _options.Links.Select(l => l.Name));
            Assert.Equal(2, List.VirtualListSize);
        }

        [Fact]
        public void OnlyShellExecuteEnablesArgs()
        {
            List.Items[0].Selected = true;
            ComboBox behavior = Get<ComboBox>("_cboBehavior");
            Assert.False(Get<TextBox>("_txtArgs").Enabled);
            // Index 2 is ShellExecute, the only behavior expected to enable arguments.
            behavior.SelectedIndex = 2;
            Assert.True(Get<TextBox>("_txtArgs").Enabled);
            behavior.SelectedIndex = 1;
            Assert.False(Get<TextBox>("_txtArgs").Enabled);
        }

        [Fact]
        public void PluginChoiceLocksUrlAndConfigures()
        {
            ComboBox plugin = Get<ComboBox>("_cboPlugin");
            // "None" comes first, then the plug-ins in load order, so index 0 means no plug-in.
            Assert.Equal(new[] { "None", "Overriding", "Throwing" }, plugin.Items.Cast<string>());
            List.Items[0].Selected = true;
            Assert.Equal(0, plugin.SelectedIndex);
            Assert.True(Get<TextBox>("_txtUrlExe").Enabled);

            // Choosing Overriding puts its OverrideUrl in the URL box and locks the box.
            plugin.SelectedIndex = 1;
            Assert.Equal("http://override.example/%s", Get<TextBox>("_txtUrlExe").Text);
            Assert.False(Get<TextBox>("_txtUrlExe").Enabled);
            Get<Button>("_btnPluginConfig").PerformClick();
            Assert.True(_overriding.Configured);

            // Throwing's OverrideUrl throws and its CanConfigure is false. So the URL box is
            // expected to stay editable and the config button disabled.
            plugin.SelectedIndex = 2;
            Assert.True(Get<TextBox>("_txtUrlExe").Enabled);
            Assert.False(Get<Button>("_btnPluginConfig").Enabled);

            _ctrl.Apply();
            // The plug-in's name is still saved although its members throw.
            Assert.Equal("Throwing", _options.Links[0].PluginName);
        }
    }
}
