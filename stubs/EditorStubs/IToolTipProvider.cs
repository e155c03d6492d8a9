// Stand-in: the editor's IToolTipProvider, which no editor package served here holds any more.
// Visual Studio supplies the real one; this interface only lets HwMouseProcessor build.
namespace Microsoft.VisualStudio.Text.Adornments
{
    public interface IToolTipProvider
    {
        void ShowToolTip(ITrackingSpan span, object toolTipContent, PopupStyles style);
    }
}
