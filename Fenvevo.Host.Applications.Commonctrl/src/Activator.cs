using Fenvevo.Core.Extension;
using System;
using System.Collections.Generic;

namespace Fenvevo.Host.Applications.Commonctrl
{
    /// <summary>
    /// Plug-in entry point for this library; Initialize, Start and Stop ignore their arguments and
    /// do nothing, so loading it has no side effects.
    /// </summary>
    class Activator : IActivator
    {
        public object Owner { get; set; }
        public event EventHandler OwnerChanged;
        public void Initialize(Dictionary<string, string[]> args)
        {
        }

        public void Start(Dictionary<string, string[]> args)
        {
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }
    }
}
