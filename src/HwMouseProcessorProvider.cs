/*
 * Gives each document view of text content a mouse processor, built from the view, an aggregator
 * of the view's HwTextMarkerTag tags and the view's tooltip provider.
 */
using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Tagging;
using Microsoft.VisualStudio.Utilities;

namespace DradaVia.SourceLinks
{
    [Export(typeof(IMouseProcessorProvider))]
    [Name("SourceLinks")]
    [ContentType("text")]
    [TextViewRole(PredefinedTextViewRoles.Document)]
    internal sealed class HwMouseProcessorProvider : IMouseProcessorProvider
    {
        /// <summary>
        /// MEF sets both imports when it composes the part, replacing the null initializers before
        /// GetAssociatedProcessor is called.
        /// </summary>
        [Import]
        private IViewTagAggregatorFactoryService _tagAggregatorFactory = null;

        [Import]
        private IToolTipProviderFactory _toolTipProviderFactory = null;

        public IMouseProcessor GetAssociatedProcessor(IWpfTextView wpfTextView)
        {
            return new HwMouseProcessor(wpfTextView, _tagAggregatorFactory.CreateTagAggregator<HwTextMarkerTag>(wpfTextView), _toolTipProviderFactory.GetToolTipProvider(wpfTextView));
        }
    }
}
