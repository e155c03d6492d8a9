/*
 * Checks the file-level methods of HwPrefs in a fresh temporary folder, since xUnit builds a new
 * instance for each test. Options saved to XML and loaded back keep every field. Plug-in loading
 * keeps the sample plug-in and skips a DLL that is not an assembly.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DradaVia.SourceLinks
{
    public class HwPrefsTests
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        private static object[] Fields(HwLinkOptions lo)
        {
            // Compared by field values, because HwLinkOptions defines no equality of its own.
            return new object[] { lo.Name, lo.Keywords, lo.KeywordSfx, lo.UrlExe, lo.Args, lo.PluginName, lo.Behavior, lo.ValueType };
        }

        [Fact]
        public void OptionsSavedAndLoadedComeBackEqual()
        {
            string file = Path.Combine(_folder, "SourceLinks.xml");
            // The folder does not exist yet. This covers the missing-file case and makes
            // SaveOptions create the folder.
            Assert.Empty(HwPrefs.LoadOptions(file).Links);

            HwOptions options = new HwOptions();
            options.Links.Add(new HwLinkOptions { Name = "Bugs", Keywords = "bug;issue", KeywordSfx = "#:", UrlExe = "http://bugs.example/?id=%s", PluginName = "Sample", Behavior = HwLinkOptions.LinkBehavior.InternalBrowser });
            options.Links.Add(new HwLinkOptions { Name = "Log", Keywords = "rev", UrlExe = "/usr/bin/svn", Args = "log -r %s", Behavior = HwLinkOptions.LinkBehavior.ShellExecute, ValueType = HwLinkOptions.DataValueType.String });
            HwPrefs.SaveOptions(options, file);

            HwOptions loaded = HwPrefs.LoadOptions(file);
            Assert.Equal(options.Links.Select(Fields), loaded.Links.Select(Fields));
        }

        [Fact]
        public void PluginsLoadFromAssembliesAndSkipOtherFiles()
        {
            // The sample plug-in is taken from the Plugins folder in the test output.
            string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");
            Directory.CreateDirectory(_folder);
            File.Copy(Path.Combine(plugins, "SamplePlugin.dll"), Path.Combine(_folder, "SamplePlugin.dll"));
            File.WriteAllText(Path.Combine(_folder, "NotAnAssembly.dll"), "not an assembly");
            // One line with a tab and one without, which the sample drops. So 1234 gives "A crash"
            // and an unknown value gives an empty string.
            File.WriteAllText(Path.Combine(_folder, "SamplePlugin.tsv"), "1234\tA crash\nno tab here\n");

            // Exactly one plug-in shows the fake DLL was skipped without the load failing.
            IPlugin plugin = Assert.Single(HwPrefs.LoadPlugins(_folder));
            Assert.Equal("Sample", plugin.Name);
            Assert.Equal("A crash", plugin.GetTooltip("1234"));
            Assert.Equal("", plugin.GetTooltip("99"));
            Assert.Throws<NotSupportedException>(() => plugin.OverrideUrl);
        }
    }
}
