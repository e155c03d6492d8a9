/*
 * Runs the options page or the tagger from the command line, without Visual Studio. With --options
 * it loads the shared preferences, hosts the options control in a dialog, and commits and saves
 * only when the dialog closes with OK. Given a file, it wraps the file's text in a string snapshot
 * and gets a tagger from the provider, which loads the preferences first. It then prints each
 * tag's start, length, text and tooltip. A second argument picks the first tag containing that
 * offset and opens its link.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Tagging;

namespace DradaVia.SourceLinks
{
    /// <summary>
    /// Does Visual Studio's part and no more: shows the options page as Tools > Options does, or
    /// tags a file and opens a marker's link as the editor does.
    /// </summary>
    internal static class HwExample
    {
        /// <summary>
        /// Windows Forms dialogs such as ShowDialog need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Example.exe --options | FILE [OFFSET]");
                return 2;
            }

            if (args[0] == "--options")
            {
                ShowOptions();
                return 0;
            }

            HwStringSnapshot snapshot = new HwStringSnapshot(File.ReadAllText(args[0]));
            ITagger<HwTextMarkerTag> tagger = new HwTaggerProvider().CreateTagger<HwTextMarkerTag>(null);
            // One span covers the whole snapshot, so each tag's start is also its character offset
            // in the file.
            List<ITagSpan<HwTextMarkerTag>> tags = tagger.GetTags(new NormalizedSnapshotSpanCollection(new SnapshotSpan(snapshot, 0, snapshot.Length))).ToList();
            foreach (ITagSpan<HwTextMarkerTag> tag in tags)
                Console.WriteLine("{0}\t{1}\t{2}\t{3}", tag.Span.Start.Position, tag.Span.Length, tag.Span.GetText(), tag.Tag.ToolTip);

            if (args.Length > 1)
            {
                // An offset that is not a number throws FormatException and ends the program.
                int offset = int.Parse(args[1]);
                // A span contains positions from its start up to but not including its end. A
                // marker at 4 with length 6 covers 4 to 9, so offset 10 finds nothing.
                ITagSpan<HwTextMarkerTag> marker = tags.FirstOrDefault(t => t.Span.Contains(offset));
                if (marker == null)
                    Console.WriteLine("No marker at offset {0}", offset);
                else
                    marker.Tag.OpenLink();
            }
            return 0;
        }

        private static void ShowOptions()
        {
            HwPrefs.Load();
            HwOptionsCtrl optionsCtrl = new HwOptionsCtrl { Dock = DockStyle.Fill };
            optionsCtrl.Init(HwPrefs.mOptions);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // CancelButton lets Escape close with Cancel. The OK button's DialogResult closes the
            // dialog with OK.
            using (Form dialog = new Form { Text = "Options - SourceLinks", ClientSize = new Size(411, 350), CancelButton = cancel })
            {
                dialog.Controls.AddRange(new Control[] { optionsCtrl, cancel, ok });
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    optionsCtrl.Apply();
                    HwPrefs.Save();
                }
            }
        }
    }
}
