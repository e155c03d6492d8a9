/*
 * Finds link markers in text for the editor. For each configured link it builds a case-insensitive
 * regex from the link's keywords, suffix characters and value type. It runs that regex over the
 * text of each requested span. Each match yields a tag spanning keyword through value and carrying
 * the captured value, the link and its plug-in. Tags come out link by link, not in text order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Tagging;

namespace DradaVia.SourceLinks
{
    internal sealed class HwTagger : ITagger<HwTextMarkerTag>
    {
        /// <summary>
        /// No handler is kept and the event is never raised, so changed preferences do not by
        /// themselves retag text already tagged.
        /// </summary>
        public event EventHandler<SnapshotSpanEventArgs> TagsChanged
        {
            add { }
            remove { }
        }

        public IEnumerable<ITagSpan<HwTextMarkerTag>> GetTags(NormalizedSnapshotSpanCollection spans)
        {
            foreach (HwLinkOptions lo in HwPrefs.mOptions.Links)
            {
                Regex regex = GetRegex(lo);
                if (regex == null)
                    continue;

                // A plug-in name that matches no loaded plug-in gives null.
                IPlugin plugin = HwPrefs.mLoadedPlugins.FirstOrDefault(p => p.Name == lo.PluginName);
                foreach (SnapshotSpan span in spans)
                {
                    // Each span is matched alone, so a marker that straddles two requested spans
                    // is not found.
                    foreach (Match match in regex.Matches(span.GetText()))
                    {
                        // match.Index counts from the span's text, so the span's start is added to
                        // get the snapshot position.
                        SnapshotSpan tagSpan = new SnapshotSpan(span.Start + match.Index, match.Length);
                        yield return new TagSpan<HwTextMarkerTag>(tagSpan, new HwTextMarkerTag(match.Groups[1].Value, lo, plugin));
                    }
                }
            }
        }

        /// <summary>
        /// A keyword as a whole word, or followed by suffix characters; then spaces or tabs; then
        /// the value, captured. Null when the link has no keywords.
        /// </summary>
        private static Regex GetRegex(HwLinkOptions lo)
        {
            string[] keywords = lo.Keywords.Split(';').Select(k => k.Trim()).Where(k => k.Length > 0).Select(Regex.Escape).ToArray();
            if (keywords.Length == 0)
                return null;

            string suffixes = string.Concat(lo.KeywordSfx.Select(c => "\\u" + ((int)c).ToString("X4")));
            // With no suffixes, the keyword must end a word, so "bugs 9" is no match for bug. With
            // suffixes, one or more of them, or a word end, must follow.
            string afterKeyword = suffixes.Length > 0 ? "(?:[" + suffixes + "]+|(?!\\w))" : "(?!\\w)";
            string value = lo.ValueType == HwLinkOptions.DataValueType.Number ? "([0-9]+)" : "(\\S+)";
            // For keywords " bug; issue ;" and suffixes "#:", "BUG#12" matches with value 12.
            // "debug 5" fails the lookbehind, and "bug\n3" fails because only spaces and tabs may
            // separate keyword and value.
            return new Regex("(?<!\\w)(?:" + string.Join("|", keywords) + ")" + afterKeyword + "[ \\t]*" + value, RegexOptions.IgnoreCase);
        }
    }
}
