namespace DradaVia.SourceLinks
{
    /// <summary>
    /// A third-party tooltip plug-in, loaded from the Plugins folder beside SourceLinks.dll.
    /// </summary>
    public interface IPlugin
    {
        string Name { get; }

        /// <summary>
        /// The URL that replaces the link's own; throws when the plug-in doesn't override it.
        /// </summary>
        string OverrideUrl { get; }

        void Configure();

        bool CanConfigure();

        /// <summary>
        /// Plain text, or a FlowDocument in XAML.
        /// </summary>
        string GetTooltip(string markerText);
    }
}
