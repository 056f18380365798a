namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource.StringResources", typeof(StringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string access_denied_to_all {
            get {
                return ResourceManager.GetString("access_denied_to_all", resourceCulture);
            }
        }
        
        internal static string acess_denied {
            get {
                return ResourceManager.GetString("acess_denied", resourceCulture);
            }
        }
        
        internal static string add_driver_install_msg_title {
            get {
                return ResourceManager.GetString("add_driver_install_msg_title", resourceCulture);
            }
        }
        
        internal static string addl_driver {
            get {
                return ResourceManager.GetString("addl_driver", resourceCulture);
            }
        }
        
        internal static string addl_exists {
            get {
                return ResourceManager.GetString("addl_exists", resourceCulture);
            }
        }
        
        internal static string bittype {
            get {
                return ResourceManager.GetString("bittype", resourceCulture);
            }
        }
        
        internal static string driver_upgrade_failed {
            get {
                return ResourceManager.GetString("driver_upgrade_failed", resourceCulture);
            }
        }
        
        internal static string driver_upgrade_failed1 {
            get {
                return ResourceManager.GetString("driver_upgrade_failed1", resourceCulture);
            }
        }
        
        internal static string driver_upgrade_msg_title {
            get {
                return ResourceManager.GetString("driver_upgrade_msg_title", resourceCulture);
            }
        }
        
        internal static string driver_upgraded {
            get {
                return ResourceManager.GetString("driver_upgraded", resourceCulture);
            }
        }
        
        internal static string drivername {
            get {
                return ResourceManager.GetString("drivername", resourceCulture);
            }
        }
        
        internal static string erro_loading_file {
            get {
                return ResourceManager.GetString("erro_loading_file", resourceCulture);
            }
        }
        
        internal static string excluded_host {
            get {
                return ResourceManager.GetString("excluded_host", resourceCulture);
            }
        }
        
        internal static string failed_addl_driver {
            get {
                return ResourceManager.GetString("failed_addl_driver", resourceCulture);
            }
        }
        
        internal static string finish {
            get {
                return ResourceManager.GetString("finish", resourceCulture);
            }
        }
        
        internal static string hostname {
            get {
                return ResourceManager.GetString("hostname", resourceCulture);
            }
        }
        
        internal static string inf_lowerversion_compared_prev_file {
            get {
                return ResourceManager.GetString("inf_lowerversion_compared_prev_file", resourceCulture);
            }
        }
        
        internal static string inf_selected {
            get {
                return ResourceManager.GetString("inf_selected", resourceCulture);
            }
        }
        
        internal static string inffile_32bit {
            get {
                return ResourceManager.GetString("inffile_32bit", resourceCulture);
            }
        }
        
        internal static string inffile_64bit {
            get {
                return ResourceManager.GetString("inffile_64bit", resourceCulture);
            }
        }
        
        internal static string installed_addl_driver {
            get {
                return ResourceManager.GetString("installed_addl_driver", resourceCulture);
            }
        }
        
        internal static string list_hostname {
            get {
                return ResourceManager.GetString("list_hostname", resourceCulture);
            }
        }
        
        internal static string menu_upgrade_driver {
            get {
                return ResourceManager.GetString("menu_upgrade_driver", resourceCulture);
            }
        }
        
        internal static string menu_upgrade_driver1 {
            get {
                return ResourceManager.GetString("menu_upgrade_driver1", resourceCulture);
            }
        }
        
        internal static string next {
            get {
                return ResourceManager.GetString("next", resourceCulture);
            }
        }
        
        internal static string no_drivers {
            get {
                return ResourceManager.GetString("no_drivers", resourceCulture);
            }
        }
        
        internal static string no_selected_drivers {
            get {
                return ResourceManager.GetString("no_selected_drivers", resourceCulture);
            }
        }
        
        internal static string not_installed {
            get {
                return ResourceManager.GetString("not_installed", resourceCulture);
            }
        }
        
        internal static string ok {
            get {
                return ResourceManager.GetString("ok", resourceCulture);
            }
        }
        
        internal static string pls_select_printerdriver {
            get {
                return ResourceManager.GetString("pls_select_printerdriver", resourceCulture);
            }
        }
        
        internal static string queuename {
            get {
                return ResourceManager.GetString("queuename", resourceCulture);
            }
        }
        
        internal static string Save_excluded_hosts {
            get {
                return ResourceManager.GetString("Save_excluded_hosts", resourceCulture);
            }
        }
        
        internal static string Save_the_export {
            get {
                return ResourceManager.GetString("Save_the_export", resourceCulture);
            }
        }
        
        internal static string select_32_INF_file {
            get {
                return ResourceManager.GetString("select_32_INF_file", resourceCulture);
            }
        }
        
        internal static string select_64bit_inf {
            get {
                return ResourceManager.GetString("select_64bit_inf", resourceCulture);
            }
        }
        
        internal static string select_a_host {
            get {
                return ResourceManager.GetString("select_a_host", resourceCulture);
            }
        }
        
        internal static string select_appropriate_inf_file {
            get {
                return ResourceManager.GetString("select_appropriate_inf_file", resourceCulture);
            }
        }
        
        internal static string select_inffile_fo_all_drivers {
            get {
                return ResourceManager.GetString("select_inffile_fo_all_drivers", resourceCulture);
            }
        }
        
        internal static string sixtyfour {
            get {
                return ResourceManager.GetString("sixtyfour", resourceCulture);
            }
        }
        
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string thirtytwo {
            get {
                return ResourceManager.GetString("thirtytwo", resourceCulture);
            }
        }
        
        internal static string tool_install_addldriver {
            get {
                return ResourceManager.GetString("tool_install_addldriver", resourceCulture);
            }
        }
        
        internal static string tool_upgrade_driver {
            get {
                return ResourceManager.GetString("tool_upgrade_driver", resourceCulture);
            }
        }
        
        internal static string tool_Upgrade_printer {
            get {
                return ResourceManager.GetString("tool_Upgrade_printer", resourceCulture);
            }
        }
        
        internal static string txt_dialog_filter {
            get {
                return ResourceManager.GetString("txt_dialog_filter", resourceCulture);
            }
        }
        
        internal static string upgraded {
            get {
                return ResourceManager.GetString("upgraded", resourceCulture);
            }
        }
        
        internal static string upgradenotsupported {
            get {
                return ResourceManager.GetString("upgradenotsupported", resourceCulture);
            }
        }
        
        internal static string wait_while_host_authorizing {
            get {
                return ResourceManager.GetString("wait_while_host_authorizing", resourceCulture);
            }
        }
        
        internal static string warning {
            get {
                return ResourceManager.GetString("warning", resourceCulture);
            }
        }
        
        internal static string warning_msg1 {
            get {
                return ResourceManager.GetString("warning_msg1", resourceCulture);
            }
        }
        
        internal static string warning_msg2 {
            get {
                return ResourceManager.GetString("warning_msg2", resourceCulture);
            }
        }
        
        internal static string warning_msg3 {
            get {
                return ResourceManager.GetString("warning_msg3", resourceCulture);
            }
        }
        
        internal static string warning_msg4 {
            get {
                return ResourceManager.GetString("warning_msg4", resourceCulture);
            }
        }
        
        internal static string x_sixtyfour_bit {
            get {
                return ResourceManager.GetString("x_sixtyfour_bit", resourceCulture);
            }
        }
        
        internal static string x_thirtytwo_bit {
            get {
                return ResourceManager.GetString("x_thirtytwo_bit", resourceCulture);
            }
        }
    }
}
