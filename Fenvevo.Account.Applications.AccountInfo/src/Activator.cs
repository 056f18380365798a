/*
 * Connects the accounting feature to the extension host. Only Initialize does any work: it
 * registers the feature's string, image and controller resources as neutral resources with
 * ResourceService. Start and Stop are empty, and Owner simply stores whatever object it is given.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;


using ICSharpCode.Core;

using Fenvevo.Core ;
using Fenvevo.Core.Extension ;
using Fenvevo.Core.Services.Logging;
using Fenvevo.Core.Services.Messaging;

using Fenvevo.Device.Data.DeviceInfoData;

using Fenvevo.Account.Applications.AccountInfo.Resources;



namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// Activator of the accounting feature; registers its resources.
    /// </summary>
    public class Activator : IActivator
    {
        private object pOwner;

        public event EventHandler OwnerChanged;

        public Activator()
        {
        }

        public Activator(Object pOwner)
        {
            this.pOwner = pOwner;
        }

        public object Owner
        {
            get { return this.pOwner; }
            set { this.pOwner = value; }
        }

        #region members from Fenvevo.Core.Extension.IActivator


        public void Start(Dictionary<String, string[]> args)
        {
        }

        public void Initialize(Dictionary<String, string[]> args)
        {
            // Strings are registered from two resource sets, StringResource and
            // ControllerResource, and images from ImageResource only.
            ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(StringResource)));
            ResourceService.RegisterNeutralImages(new ResourceManager(typeof(ImageResource)));
            ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(ControllerResource)));
        }

        public void Stop(Dictionary<String, string[]> args)
        {
        }

        #endregion
    }
}
