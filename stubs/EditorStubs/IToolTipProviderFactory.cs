// Stand-in: the editor's IToolTipProviderFactory, which no editor package served here holds any
// more. Visual Studio exports the real one; this interface only lets the mouse processor's
// provider import it.
using Microsoft.VisualStudio.Text.Editor;

namespace Microsoft.VisualStudio.Text.Adornments
{
    public interface IToolTipProviderFactory
    {
        IToolTipProvider GetToolTipProvider(ITextView textView);
    }
}
