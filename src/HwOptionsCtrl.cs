/*
 * Edits the list of link definitions held in an HwOptions object. A virtual-mode ListView draws
 * each row straight from _options.Links, and the edit fields below it are bound to one selected
 * link at a time: BeginEdit copies a link into the fields, and EndEdit writes them back and
 * refreshes the list. Init must run before the list is shown, since the handlers read _options,
 * and Apply flushes any open edit. Plug-in combo index i above 0 maps to HwPrefs.mLoadedPlugins[i
 * - 1], and index 0 means no plug-in.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace DradaVia.SourceLinks
{
    public partial class HwOptionsCtrl : UserControl
    {
        HwOptions _options;
        /// <summary>
        /// Row whose link the edit fields currently show; null when no edit is open, which turns
        /// EndEdit into a no-op.
        /// </summary>
        ListViewItem _currentEditedItem;

        public HwOptionsCtrl()
        {
            InitializeComponent();
        }

        public void Init(HwOptions options)
        {
            _options = options;

            // Rebuilt on every Init so that "None" stays at index 0 and the plug-in order matches
            // mLoadedPlugins, which the plug-in handlers rely on for their index - 1 lookup.
            _cboPlugin.Items.Clear();
            _cboPlugin.Items.Add("None");
            if (HwPrefs.mLoadedPlugins != null)
                foreach (IPlugin plugin in HwPrefs.mLoadedPlugins)
                    _cboPlugin.Items.Add(plugin.Name);

            UpdateList();
        }

        public void Apply()
        {
            EndEdit();
        }

        /// <summary>
        /// Virtual mode asks for rows on demand. Indices past the end of Links are ignored, and a
        /// new item gets three empty cells so that SubItems[1] and [2] exist. Tag carries the
        /// HwLinkOptions, which the other handlers read back. Args are appended after a space, so
        /// UrlExe "tool.exe" with Args "-x" shows "tool.exe -x".
        /// </summary>
        private void mListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (e.ItemIndex >= _options.Links.Count)
                return;

            if (e.Item == null)
                e.Item = new ListViewItem(new string[3]);

            HwLinkOptions lo = _options.Links[e.ItemIndex];

            e.Item.Tag = lo;
            e.Item.Text = lo.Name;
            e.Item.SubItems[1].Text = lo.Keywords;
            e.Item.SubItems[2].Text = lo.UrlExe;
            if (lo.Args.Length > 0)
                e.Item.SubItems[2].Text = e.Item.SubItems[2].Text + " " + lo.Args;
        }

        private void mListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The clicked row is captured before EndEdit, which refreshes the list and clears the
            // selection, and is selected again after it.
            ListViewItem clicked = GetCurrentSelection();
            EndEdit();
            if (clicked != null && GetCurrentSelection() == null)
                _lstLinks.SelectedIndices.Add(clicked.Index);

            // Enable/Disable.
            ListViewItem lvi = GetCurrentSelection();
            _btnDelLink.Enabled = (null != lvi);

            if (lvi != null)
                BeginEdit(lvi);
        }

        /// <summary>
        /// Selecting the new last row raises SelectedIndexChanged, which opens it for editing
        /// before focus moves to the name box.
        /// </summary>
        private void mAddLinkBtn_Click(object sender, EventArgs e)
        {
            // Save current stuff.
            EndEdit();

            HwLinkOptions lo = new HwLinkOptions();
            lo.Name = @"new item";
            _options.Links.Add(lo);

            UpdateList();
            _lstLinks.Items[_options.Links.Count - 1].Selected = true;
            _txtName.Select();
        }

        private void mDelLinkBtn_Click(object sender, EventArgs e)
        {
            // Captured before EndEdit, whose UpdateList clears the selection; the link is then
            // removed by reference through the row's Tag.
            ListViewItem lvi = GetCurrentSelection();
            EndEdit();

            if (lvi != null)
            {
                HwLinkOptions lo = lvi.Tag as HwLinkOptions;
                _options.Links.Remove(lo);
                UpdateList();
            }
        }

        private void mBehavior_SelectedValueChanged(object sender, EventArgs e)
        {
            // The combo's item order must match the LinkBehavior enum order. Index -1, set while
            // fields are cleared, matches no member, so Args stays disabled.
            HwLinkOptions.LinkBehavior lb = (HwLinkOptions.LinkBehavior)_cboBehavior.SelectedIndex;
            _txtArgs.Enabled = (lb == HwLinkOptions.LinkBehavior.ShellExecute);
        }

        private void mPluginConfig_Click(object sender, EventArgs e)
        {
            // Any exception from the lookup or from Configure is swallowed.
            if (_cboPlugin.SelectedIndex > 0)
            {
                try
                {
                    IPlugin plug = HwPrefs.mLoadedPlugins[_cboPlugin.SelectedIndex - 1];
                    plug.Configure();
                }
                catch
                {
                }
            }
        }

        private void mPlugin_SelectedValueChanged(object sender, EventArgs e)
        {
            // Disable the Plugin Configure button until we have confirmed the plug-in.
            _btnPluginConfig.Enabled = false;

            // A plug-in whose OverrideUrl getter throws is treated as not overriding, and URL
            // entry is allowed. A plug-in that does override writes its URL into the link
            // immediately. Any other exception leaves the Configure button disabled.
            if (_cboPlugin.SelectedIndex > 0)
            {
                // Plug-in selected.
                try
                {
                    IPlugin plug = HwPrefs.mLoadedPlugins[_cboPlugin.SelectedIndex - 1];
                    _btnPluginConfig.Enabled = plug.CanConfigure();
                    ListViewItem item = GetCurrentSelection();
                    HwLinkOptions lo = item.Tag as HwLinkOptions;

                    try
                    {
                        // if plug-in overrides URL, don't allow manual URL entry.
                        lo.UrlExe = plug.OverrideUrl;
                        _txtUrlExe.Text = lo.UrlExe;
                        _txtUrlExe.Enabled = false;
                    }
                    catch (Exception)
                    {
                        // Plug-in doesn't override URL, allow manual URL entry.
                        _txtUrlExe.Enabled = true;
                    }
                }
                catch
                {
                }
            }
            else
            {
                // Index 0 ("None") allows manual URL entry, while -1, set when the fields are
                // cleared, keeps it disabled.
                _txtUrlExe.Enabled = (_cboPlugin.SelectedIndex == 0);
            }
        }

        private void mLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.vendor.example/sourcelinks.asp");
        }

        private ListViewItem GetCurrentSelection()
        {
            ListViewItem lvi = null;
            // MultiSelect is off, so only the first selected index is used.
            if (_lstLinks.SelectedIndices.Count > 0)
                lvi = _lstLinks.Items[_lstLinks.SelectedIndices[0]];

            return lvi;
        }

        private void BeginEdit(ListViewItem lvi)
        {
            _currentEditedItem = lvi;

            HwLinkOptions lo = lvi.Tag as HwLinkOptions;
            _txtKeywords.Text = lo.Keywords;
            _txtKeywordSfx.Text = lo.KeywordSfx;
            _txtName.Text = lo.Name;
            // Resetting to -1 first makes the change event fire even when the index is unchanged,
            // so the Args enabled state is recomputed.
            _cboBehavior.SelectedIndex = -1;
            _cboBehavior.SelectedIndex = (int)lo.Behavior;
            _txtUrlExe.Text = lo.UrlExe;
            _txtArgs.Text = lo.Args;
            _cboDataType.SelectedIndex = (int)lo.ValueType;

            // Plug-ins are matched by whole display name; a name no longer loaded gives -1, which
            // falls back to "None" rather than leaving the combo unselected.
            _cboPlugin.SelectedIndex = _cboPlugin.FindStringExact(lo.PluginName);
            if (_cboPlugin.SelectedIndex == -1)
                _cboPlugin.SelectedIndex = 0;

            // EnableEdits(true) leaves the URL and Args boxes alone; the behavior and plug-in
            // handlers fired above have already set their enabled state.
            EnableEdits(true);
        }

        private void EndEdit()
        {
            if (_currentEditedItem == null)
                return;

            ListViewItem lvi = _currentEditedItem;
            // Cleared before writing back, so that the SelectedIndexChanged raised by UpdateList
            // re-enters EndEdit and returns at once instead of saving twice.
            _currentEditedItem = null;

            HwLinkOptions lo = lvi.Tag as HwLinkOptions;
            if (lo != null)
            {
                // Update options w/ any changes
                lo.Keywords = _txtKeywords.Text;
                lo.KeywordSfx = _txtKeywordSfx.Text.Trim();
                lo.UrlExe = _txtUrlExe.Text.Trim();
                lo.Args = _txtArgs.Text.Trim();
                lo.Name = _txtName.Text.Trim();
                lo.Behavior = (HwLinkOptions.LinkBehavior)_cboBehavior.SelectedIndex;
                lo.ValueType = (HwLinkOptions.DataValueType)_cboDataType.SelectedIndex;

                // An index of -1 or 0 both store an empty plug-in name; otherwise the display name
                // is stored, which BeginEdit later matches exactly.
                if (_cboPlugin.SelectedIndex <= 0)
                    lo.PluginName = String.Empty;
                else
                    lo.PluginName = _cboPlugin.SelectedItem.ToString();

                if (lo.Name.Length == 0)
                    lo.Name = @"(name)";

                EnableEdits(false);
                UpdateList();
            }
        }

        private void EnableEdits(bool enable)
        {
            _txtKeywords.Enabled = enable;
            _txtKeywordSfx.Enabled = enable;
            _txtName.Enabled = enable;
            if (!enable)
            {
                _txtUrlExe.Enabled = false;
                _txtArgs.Enabled = false;
            }
            _cboBehavior.Enabled = enable;
            _cboDataType.Enabled = enable;
            // Enabled only when at least one plug-in is listed besides "None".
            _cboPlugin.Enabled = enable && (_cboPlugin.Items.Count > 1);

            if (!enable)
            {
                _txtKeywords.Text = "";
                _txtKeywordSfx.Text = "";
                _txtName.Text = "";
                _txtUrlExe.Text = "";
                _txtArgs.Text = "";
                _cboBehavior.SelectedIndex = -1;
                _cboDataType.SelectedIndex = -1;
                _cboPlugin.SelectedIndex = -1;
            }
        }

        private void UpdateList()
        {
            // Sets how many rows the list will request; Refresh redraws them from _options.Links,
            // and clearing the selection raises SelectedIndexChanged.
            _lstLinks.VirtualListSize = _options.Links.Count;
            _lstLinks.Refresh();

            _lstLinks.SelectedIndices.Clear();
        }
    }
}
