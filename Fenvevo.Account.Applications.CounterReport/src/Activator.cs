/*
 * Hooks the counter-report module into the host's activation lifecycle. Initialize registers the
 * module's string resources and subscribes ExportData to the global "DELETED_MY_VIEW" event. Start
 * does nothing, and Stop passes shutdown to ExportData.Stop.
 */
#region

using System;
using System.Collections.Generic;
using ICSharpCode.Core;

using Fenvevo.Account.Applications.AccountInfoExport;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Messaging;

#endregion

namespace Fenvevo.Account.Applications.CounterReport
{
    class Activator : IActivator
    {
        private object owner = null;
        public object Owner
        {
            get
            {
                return this.owner;
            }
            set
            {
                this.owner = value;
            }
        }
        public event EventHandler OwnerChanged;

        public void Initialize(Dictionary<string, string[]> args)
        {
            // Makes this assembly's StringResource table available to ResourceService as
            // neutral-culture strings.
            ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(Fenvevo.Account.Applications.CounterReport.Resources.StringResource)));
            // The shared event manager routes events by name, so ExportData.DeletedMyView runs
            // whenever "DELETED_MY_VIEW" is raised.
            EventManagerFactory.GetEventManager().AddHandler("DELETED_MY_VIEW", new GlobalEventHandler(ExportData.DeletedMyView));
        }

        public void Start(Dictionary<string, string[]> args)
        {

        }

        public void Stop(Dictionary<string, string[]> args)
        {
            // Export startup happens in WorkbenchAutoStart.Start, but shutdown is done here.
            ExportData.Stop();
        }
    }
}
