namespace Fenvevo.Account.Applications.AccountDevices.Resources {
    
    /// <summary>
    ///   The device status images of the devices list.
    /// </summary>
    internal class ImageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Account.Applications.AccountDevices.Resources.ImageResource", typeof(ImageResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap device_status_ready {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("device_status_ready", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap device_status_warning {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("device_status_warning", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap device_status_error {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("device_status_error", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap device_status_disconnected {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("device_status_disconnected", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap device_status_busy {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("device_status_busy", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap device_status_unmanaged {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("device_status_unmanaged", resourceCulture)));
            }
        }
    }
}
