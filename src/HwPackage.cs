/*
 * Registers a background-loadable package that adds HwOptionsPage as the General page of
 * SourceLinks in Tools > Options.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;

namespace DradaVia.SourceLinks
{
    [PackageRegistration(UseManagedResourcesOnly = true, AllowsBackgroundLoading = true)]
    [ProvideOptionPage(typeof(HwOptionsPage), "SourceLinks", "General", 0, 0, true)]
    [Guid("9311d44b-7805-4d5a-8b93-b0ee1183919b")]
    public sealed class HwPackage : AsyncPackage
    {
    }
}
