/*
 * Implements IActivator for this migration module by holding an owner object, set through a
 * constructor or the Owner property; Initialize, Start and Stop accept argument dictionaries but
 * change no state.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Extension;


namespace Fenvevo.Host.Data.WorkspaceMigration
{
    internal sealed class Activator : IActivator
    {
        private Object pOwner;

        public Activator()
        {}

        /// <summary>
        /// The owner may be given here or later through Owner; the parameterless constructor leaves
        /// it null.
        /// </summary>
        public Activator(Object pOwner) { this.pOwner = pOwner; }

        #region IActivator Members

        public Object Owner
        {
            get { return pOwner; }
            set { pOwner = value; }
        }

        public event EventHandler OwnerChanged;

        public void Initialize(Dictionary<String, String[]> args)
        {
        }

        public void Stop(Dictionary<String, String[]> args)
        {
        }

        public void Start(Dictionary<String, String[]> args)
        {
        }
        #endregion
    }
}
