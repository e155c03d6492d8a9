/*
 * A marker tag that carries matched text, link options and an optional plugin. The mouse processor
 * calls OpenLink on a double click and reads ToolTip on hover. OpenLink puts the marker text in
 * place of "%s" in the URL and the arguments, then passes both to Utils.OpenUrl with the
 * configured behaviour.
 */
using System;
using Microsoft.VisualStudio.Text.Tagging;

namespace DradaVia.SourceLinks
{
    internal sealed class HwTextMarkerTag : TextMarkerTag
    {
        private readonly string _markerText;
        private readonly IPlugin _plugin;
        private readonly HwLinkOptions _linkOptions;

        /// <summary>
        /// The base name picks the editor marker format used to draw this tag.
        /// </summary>
        internal HwTextMarkerTag(string markerText, HwLinkOptions linkOptions, IPlugin plugin) : base("MarkerFormatDefinition/SourceLinks")
        {
            _markerText = markerText;
            _plugin = plugin;
            _linkOptions = linkOptions;
        }

        public void OpenLink()
        {
            string url = _linkOptions.UrlExe;
            if (_plugin != null)
            {
                try
                {
                    // When a plugin is present its OverrideUrl replaces the configured URL, and if
                    // reading it throws, the configured URL is kept.
                    url = _plugin.OverrideUrl;
                }
                catch (Exception)
                {
                }
            }
            // Every "%s" is replaced; for example "x?q=%s" with marker text "Foo" becomes
            // "x?q=Foo".
            url = url.Replace("%s", _markerText);
            string arg = _linkOptions.Args.Replace("%s", _markerText);
            Utils.OpenUrl(url, arg, _linkOptions.Behavior);
        }

        public string ToolTip
        {
            get
            {
                // With no plugin, or if GetTooltip throws, the result is empty, which the hover
                // handler treats as nothing to show.
                string toolTip = string.Empty;

                if (_plugin != null)
                {
                    try
                    {
                        toolTip = _plugin.GetTooltip(_markerText);
                    }
                    catch (Exception)
                    {
                    }
                }

                return toolTip;
            }
        }

    }
}
