/*
 * A second activator for the module whose only active step is Start, which calls ExportData.Start.
 * Initialize and Stop are empty, and Owner just stores whatever the host or the constructor
 * supplies.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Account.Applications.CounterReport {
    using Fenvevo.Core.Extension;

    internal sealed class WorkbenchAutoStart : IActivator {
        object pOwner;

        public event EventHandler OwnerChanged;

        #region Contructors
        public WorkbenchAutoStart() {

        }
        public WorkbenchAutoStart(object pOwner) {
            this.pOwner = pOwner;
        }
        #endregion

        public object Owner {
            get {
                return pOwner;
            }
            set {
                pOwner = value;
            }
        }

        public void Initialize(Dictionary<string, string[]> args) {
        }

        public void Stop(Dictionary<string, string[]> args) {
        }

        /// <summary>
        /// The matching shutdown is Activator.Stop calling ExportData.Stop, not this class's Stop.
        /// </summary>
        public void Start(Dictionary<string, string[]> args) {
            ExportData.Start();
        }
    }
}
