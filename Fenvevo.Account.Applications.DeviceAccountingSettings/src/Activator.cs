/*
 * Hooks the device accounting settings module into the host's activator lifecycle; only Initialize
 * does work, while Start and Stop are empty.
 */
using System;
using Fenvevo.Core.Extension;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Resources;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings
{
    internal class Activator : IActivator
    {
        private object owner = null;
        public object Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public void Initialize(System.Collections.Generic.Dictionary<string, string[]> args)
        {
            // Registers the module's StringResource strings as neutral-language entries with
            // ResourceService, so this module's text can be looked up once initialization runs.
            ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(StringResource)));
        }

        public void Start(System.Collections.Generic.Dictionary<string, string[]> args)
        {
        }

        public void Stop(System.Collections.Generic.Dictionary<string, string[]> args)
        {
        }

        public event EventHandler OwnerChanged;
    }
}
