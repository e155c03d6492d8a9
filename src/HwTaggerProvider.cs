/*
 * Exports the tagger for all text content. Each call loads the shared preferences if needed,
 * ignores the buffer and returns a new tagger, or null when it cannot serve as ITagger<T>.
 */
using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Tagging;
using Microsoft.VisualStudio.Utilities;

namespace DradaVia.SourceLinks
{
    [Export(typeof(ITaggerProvider))]
    [ContentType("text")]
    [TagType(typeof(HwTextMarkerTag))]
    internal sealed class HwTaggerProvider : ITaggerProvider
    {
        public ITagger<T> CreateTagger<T>(ITextBuffer buffer) where T : ITag
        {
            HwPrefs.Load();
            return new HwTagger() as ITagger<T>;
        }
    }
}
