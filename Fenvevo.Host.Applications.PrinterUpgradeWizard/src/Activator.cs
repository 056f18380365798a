/*
 * Registers the wizard's neutral string and image resources with ICSharpCode.Core's
 * ResourceService when the host initializes it. Start and Stop do nothing, and Owner only stores
 * whatever object it is given.
 */
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using System;
using System.Collections.Generic;
using System.Resources;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
	internal class Activator : IActivator
	{
		object owner;
 
 		public event EventHandler OwnerChanged;

        public object Owner
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
            }
        }
		

		#region IActivator index
		/// <summary>
		/// Each call builds new ResourceManager instances over the StringResources and
		/// ImageResources types. Resource lookups through ResourceService can only find the
		/// wizard's entries after this has run.
		/// </summary>
		public void Initialize(Dictionary<string, string[]> args)
		{
			ICSharpCode.Core.ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(StringResources)));
			ICSharpCode.Core.ResourceService.RegisterNeutralImages(new ResourceManager(typeof(ImageResources)));			
		}

		public void Start(Dictionary<string, string[]> args)
		{			
		}

		public void Stop(Dictionary<string, string[]> args)
		{			            
		}
		#endregion 
	}
}
