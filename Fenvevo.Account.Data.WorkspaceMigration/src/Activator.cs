/*
 * Holds an owner object for the extension framework, set either through the one-argument
 * constructor or through the Owner property. Initialize, Start and Stop accept argument
 * dictionaries but do nothing with them.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Extension;

namespace Fenvevo.Account.Data.WorkspaceMigration
{
    sealed class Activator : IActivator
    {
        private Object pOwner;

        #region IActivator ????????????

        public event EventHandler OwnerChanged;

        public Activator()
        {
        }

        public Activator(Object pOwner)
        {
            this.pOwner = pOwner;
        }

        /// <summary>
        /// Setting Owner only replaces the stored reference.
        /// </summary>
        public Object Owner
        {
            get { return pOwner; }
            set { pOwner = value; }
        }
        #endregion
        #region IActivator ????????????

        public void Initialize(Dictionary<string, string[]> args)
        {
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }

        public void Start(Dictionary<string, string[]> args)
        {
        }
        #endregion
    }
}
