namespace Fenvevo.Account.Applications.AccountDevices.Properties {
    
    /// <summary>
    ///   The toolbar and banner images of the AccountDevices window.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Account.Applications.AccountDevices.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Add_Acctg_Device {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Add_Acctg_Device", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Remove_Acctg_Device {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Remove_Acctg_Device", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Edit {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Edit", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap help {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("help", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap quick_search_clear {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("quick_search_clear", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Banner {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Banner", resourceCulture)));
            }
        }
    }
}
