/*
 * Opens a link as its behavior asks: in Visual Studio's browser, by starting a program with
 * arguments, or by passing the URL alone to Process.Start.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualStudio.Shell;

namespace DradaVia.SourceLinks
{
    internal static class Utils
    {
        public static void OpenUrl(string url, string args, HwLinkOptions.LinkBehavior behavior)
        {
            switch (behavior)
            {
                case HwLinkOptions.LinkBehavior.InternalBrowser:
                    OpenInternalBrowser(url);
                    break;
                case HwLinkOptions.LinkBehavior.ShellExecute:
                    Process.Start(url, args);
                    break;
                // ExternalBrowser and any value outside the enum come here, and args are ignored.
                default:
                    Process.Start(url);
                    break;
            }
        }

        // Kept apart, and not inlined, so that only this method needs Visual Studio's shell to load.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OpenInternalBrowser(string url)
        {
            VsShellUtilities.OpenBrowser(url);
        }
    }
}
