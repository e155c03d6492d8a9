/*
 * Exports an editor marker format that draws a one-pixel royal-blue border, listed among the
 * user-visible formats as SourceLinks.
 */
using System.ComponentModel.Composition;
using System.Windows.Media;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;

namespace DradaVia.SourceLinks
{
    [Export(typeof(EditorFormatDefinition))]
    [Name("MarkerFormatDefinition/SourceLinks")]
    [UserVisible(true)]
    internal sealed class HwMarkerFormatDefinition : MarkerFormatDefinition
    {
        public HwMarkerFormatDefinition()
        {
            DisplayName = "SourceLinks";
            Border = new Pen(Brushes.RoyalBlue, 1.0);
        }
    }
}
