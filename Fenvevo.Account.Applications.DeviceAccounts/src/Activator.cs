using System;
using System.Collections.Generic;
using System.Resources;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;

namespace Fenvevo.Account.Applications.DeviceAccounts
{
	internal class Activator : IActivator
	{
		//***************************************************************
		public Object Owner
		{
			// Plain backing field. OwnerChanged is never raised by this class.
			get { return owner; }

			set { owner = value; }
		}

		//***************************************************************
		public void Initialize(Dictionary<string, string[]> args)
		{
			// Texts and images resolve through ResourceService by key. Both registrations run once
			// in Initialize, before Start.
			ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(Resources.StringResource)));
			ResourceService.RegisterNeutralImages(new ResourceManager(typeof(Resources.ImageResource)));
		}

		//***************************************************************
		public void Start(Dictionary<string, string[]> args)
		{
			// none action
		}

		//***************************************************************
		public void Stop(Dictionary<string, string[]> args)
		{
			// none action
		}

		//***************************************************************
		public event EventHandler OwnerChanged;

		//***************************************************************
		private Object owner;
	}
}
