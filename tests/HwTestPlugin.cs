using System;

namespace DradaVia.SourceLinks
{
    // A plug-in of the tests' own: it echoes the marker text and overrides the URL, or throws
    // from every member but Name and CanConfigure.
    public class HwTestPlugin : IPlugin
    {
        private readonly string _overrideUrl;

        public HwTestPlugin(string name, string overrideUrl)
        {
            Name = name;
            _overrideUrl = overrideUrl;
        }

        public string Name { get; }

        public bool Configured { get; private set; }

        public string OverrideUrl => _overrideUrl ?? throw new NotSupportedException();

        public bool CanConfigure() => _overrideUrl != null;

        public void Configure() => Configured = true;

        public string GetTooltip(string markerText) => _overrideUrl != null ? "tip " + markerText : throw new NotSupportedException();
    }
}
