/*
 * Tags text end to end through the provider, with links and two test plug-ins set straight into
 * HwPrefs, so the class shares the HwPrefs collection with the options tests. The tests check
 * which keywords and values match and at what offsets. They check that a missing or throwing
 * plug-in gives an empty tooltip. They check that opening a link runs a program with the value put
 * in place of %s.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Tagging;
using Xunit;

namespace DradaVia.SourceLinks
{
    [Collection("HwPrefs")]
    public class HwTaggerTests
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        // Tags the whole text as the editor asks for it, with the links given and two plug-ins.
        private List<ITagSpan<HwTextMarkerTag>> Tag(string text, params HwLinkOptions[] links)
        {
            // With mOptions set, the provider's Load returns at once, so neither the options file
            // nor the Plugins folder is read.
            HwPrefs.mOptions = new HwOptions();
            HwPrefs.mOptions.Links.AddRange(links);
            // Echo tooltips read "tip " plus the value, and Echo's URL points to a tool-%s program
            // in the test folder.
            HwPrefs.mLoadedPlugins = new List<IPlugin> { new HwTestPlugin("Echo", Path.Combine(_folder, "tool-%s")), new HwTestPlugin("Throwing", null) };
            HwStringSnapshot snapshot = new HwStringSnapshot(text);
            ITagger<HwTextMarkerTag> tagger = new HwTaggerProvider().CreateTagger<HwTextMarkerTag>(null);
            return tagger.GetTags(new NormalizedSnapshotSpanCollection(new SnapshotSpan(snapshot, 0, snapshot.Length))).ToList();
        }

        [Fact]
        public void MarksKeywordsWithTheirValues()
        {
            // Keywords are trimmed and empty ones dropped, and case is ignored. "debug 5", "bug
            // none", "bugs 9", "cpp 3" and "bug\n3" must not match.
            List<ITagSpan<HwTextMarkerTag>> tags = Tag("Fix BUG#12, issue: 7 and see  foo.cs, c++ 11\ndebug 5, bug none, bugs 9, cpp 3, bug\n3",
                new HwLinkOptions { Keywords = " bug; issue ;", KeywordSfx = "#:", PluginName = "Echo" },
                new HwLinkOptions { Keywords = "see;c++", ValueType = HwLinkOptions.DataValueType.String, PluginName = "Echo" });

            // Offsets count from the text's start, for example BUG at 4 and issue at 12. A String
            // value takes the whole non-space run, comma included. All of the first link's matches
            // come before the second link's.
            Assert.Equal(new[] { "4 BUG#12 tip 12", "12 issue: 7 tip 7", "25 see  foo.cs, tip foo.cs,", "38 c++ 11 tip 11" },
                tags.Select(t => t.Span.Start.Position + " " + t.Span.GetText() + " " + t.Tag.ToolTip));
        }

        [Fact]
        public void ToolTipIsEmptyWithoutPluginOrWhenItThrows()
        {
            List<ITagSpan<HwTextMarkerTag>> tags = Tag("a 1 b 2",
                new HwLinkOptions { Keywords = "a", PluginName = "Unloaded" },
                new HwLinkOptions { Keywords = "b", PluginName = "Throwing" });

            // "Unloaded" names no loaded plug-in and Throwing throws from GetTooltip. Both are
            // expected to give an empty tooltip.
            Assert.Equal(new[] { "", "" }, tags.Select(t => t.Tag.ToolTip));
        }

        [Fact]
        public void OpenLinkRunsTheProgramWithTheValue()
        {
            Directory.CreateDirectory(_folder);
            string tool = Path.Combine(_folder, "tool-12");
            // The script creates the file named by its first argument. It needs /bin/sh and chmod.
            File.WriteAllText(tool, "#!/bin/sh\ntouch \"$1\"\n");
            Process.Start("chmod", "+x " + tool).WaitForExit();

            // Link a runs tool-12 itself. Link b's missing program is expected to give way to
            // Echo's tool-%s. Link c keeps its own program because Throwing's OverrideUrl throws.
            List<ITagSpan<HwTextMarkerTag>> tags = Tag("a 12 b 12 c 12",
                new HwLinkOptions { Keywords = "a", UrlExe = Path.Combine(_folder, "tool-%s"), Args = Path.Combine(_folder, "a-%s"), Behavior = HwLinkOptions.LinkBehavior.ShellExecute },
                new HwLinkOptions { Keywords = "b", UrlExe = Path.Combine(_folder, "missing"), Args = Path.Combine(_folder, "b-%s"), Behavior = HwLinkOptions.LinkBehavior.ShellExecute, PluginName = "Echo" },
                new HwLinkOptions { Keywords = "c", UrlExe = Path.Combine(_folder, "tool-%s"), Args = Path.Combine(_folder, "c-%s"), Behavior = HwLinkOptions.LinkBehavior.ShellExecute, PluginName = "Throwing" });
            foreach (ITagSpan<HwTextMarkerTag> tag in tags)
                tag.Tag.OpenLink();

            string[] written = { "a-12", "b-12", "c-12" };
            // Polls up to 100 times 50 ms, about five seconds, since Process.Start does not wait
            // for the programs.
            for (int i = 0; i < 100 && !written.All(f => File.Exists(Path.Combine(_folder, f))); i++)
                Thread.Sleep(50);
            Assert.All(written, f => Assert.True(File.Exists(Path.Combine(_folder, f)), f));
        }
    }
}
