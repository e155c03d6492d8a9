/*
 * Root of the XML-saved preferences: the ordered list of link definitions.
 */
using System.Collections.Generic;

namespace DradaVia.SourceLinks
{
    public class HwOptions
    {
        public List<HwLinkOptions> Links { get; set; } = new List<HwLinkOptions>();
    }
}
