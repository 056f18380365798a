/*
 * Contract for a step that fills itself from a DiscoveryParam, writes its input back into it, and
 * supplies two instruction strings and a flag.
 */
using Fenvevo.Host.Services.HostDiscovery;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
    internal interface IDiscoveryStep
    {
        void SetData(DiscoveryParam param);
        bool GetData(DiscoveryParam param);
        string GetInstruction1();
        string GetInstruction2();
        bool ShowingExcludedHost();
    }
}
