/*
 * Hosts the options control as the SourceLinks page of Visual Studio's options, building it on
 * first request from the shared preferences.
 */
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;

namespace DradaVia.SourceLinks
{
    public class HwOptionsPage : DialogPage
    {
        private HwOptionsCtrl _optionsCtrl;

        protected override IWin32Window Window
        {
            get
            {
                if (_optionsCtrl == null)
                {
                    HwPrefs.Load();
                    _optionsCtrl = new HwOptionsCtrl();
                    _optionsCtrl.Init(HwPrefs.mOptions);
                }
                return _optionsCtrl;
            }
        }

        protected override void OnApply(PageApplyEventArgs e)
        {
            // Only an Apply, with the control already built, commits its edits and writes the
            // file. Any other apply kind saves nothing.
            if (e.ApplyBehavior == ApplyKind.Apply && _optionsCtrl != null)
            {
                _optionsCtrl.Apply();
                HwPrefs.Save();
            }
            base.OnApply(e);
        }
    }
}
