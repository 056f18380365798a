/*
 * Connects the import application to the host through IActivator: Initialize registers its neutral
 * string resources, Start and Stop do nothing, and Owner holds whatever object the host supplies.
 */
namespace Fenvevo.Account.Applications.KMACImport
{
    using System;
    using System.Collections.Generic;

    using Fenvevo.Core.Extension;

    using ICSharpCode.Core;

    using Fenvevo.Account.Applications.KMACImport.Resources;
    
    public class Activator : IActivator
    {
        private object pOwner;

        public event EventHandler OwnerChanged;

        public Activator()
        {
        }

        /// <summary>
        /// Owner can also be set later through the setter; the parameterless constructor leaves it
        /// null.
        /// </summary>
        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

        public object Owner
        {
            get
            {
                return pOwner;
            }
            set
            {
                pOwner = value;
            }
        }

        public void Start(Dictionary<string, string[]> args)
        {
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            // Adds the StringResource resource set to ResourceService's neutral strings so the
            // application's text can be looked up there.
            ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(StringResource)));
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }
    }
}
