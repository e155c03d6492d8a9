namespace DradaVia.SourceLinks
{
    public class HwLinkOptions
    {
        // Values match the items of the options page's behavior combo, in order.
        public enum LinkBehavior
        {
            ExternalBrowser,
            InternalBrowser,
            ShellExecute
        }

        // Values match the items of the options page's data type combo, in order.
        public enum DataValueType
        {
            Number,
            String
        }

        public string Name { get; set; } = string.Empty;
        public string Keywords { get; set; } = string.Empty;
        public string KeywordSfx { get; set; } = string.Empty;
        public string UrlExe { get; set; } = string.Empty;
        public string Args { get; set; } = string.Empty;
        public string PluginName { get; set; } = string.Empty;
        public LinkBehavior Behavior { get; set; }
        public DataValueType ValueType { get; set; }
    }
}
