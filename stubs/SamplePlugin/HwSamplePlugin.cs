// Stand-in: a sample tooltip plug-in, in place of a third-party plug-in. Its tooltips come from
// SamplePlugin.tsv beside its DLL: a value, a tab and a description on each line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DradaVia.SourceLinks
{
    public class HwSamplePlugin : IPlugin
    {
        private string DataFile => Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "SamplePlugin.tsv");

        private IEnumerable<string[]> Entries => File.ReadLines(DataFile).Select(line => line.Split(new[] { '\t' }, 2)).Where(fields => fields.Length == 2);

        public string Name => "Sample";

        public string OverrideUrl => throw new NotSupportedException();

        public bool CanConfigure() => true;

        public void Configure()
        {
            MessageBox.Show(DataFile + " holds " + Entries.Count() + " entries.", Name);
        }

        public string GetTooltip(string markerText)
        {
            return Entries.FirstOrDefault(fields => fields[0] == markerText)?[1] ?? string.Empty;
        }
    }
}
