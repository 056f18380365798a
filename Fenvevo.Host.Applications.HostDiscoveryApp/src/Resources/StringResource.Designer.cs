namespace Fenvevo.Host.Applications.HostDiscoveryApp.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class StringResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal StringResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Host.Applications.HostDiscoveryApp.Resources.StringResource", typeof(StringResource).Assembly);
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
        
        internal static string ad_instruction_1 {
            get {
                return ResourceManager.GetString("ad_instruction_1", resourceCulture);
            }
        }
        
        internal static string ad_instruction_2 {
            get {
                return ResourceManager.GetString("ad_instruction_2", resourceCulture);
            }
        }
        
        internal static string automatic_host_discovery_msg {
            get {
                return ResourceManager.GetString("automatic_host_discovery_msg", resourceCulture);
            }
        }
        
        internal static string cannot_read_file {
            get {
                return ResourceManager.GetString("cannot_read_file", resourceCulture);
            }
        }
        
        internal static string check_connection {
            get {
                return ResourceManager.GetString("check_connection", resourceCulture);
            }
        }
        
        internal static string column_not_found {
            get {
                return ResourceManager.GetString("column_not_found", resourceCulture);
            }
        }
        
        internal static string confirm_instruction_1 {
            get {
                return ResourceManager.GetString("confirm_instruction_1", resourceCulture);
            }
        }
        
        internal static string confirm_instruction_2 {
            get {
                return ResourceManager.GetString("confirm_instruction_2", resourceCulture);
            }
        }
        
        internal static string discovery_mode {
            get {
                return ResourceManager.GetString("discovery_mode", resourceCulture);
            }
        }
        
        internal static string discovery_schedule {
            get {
                return ResourceManager.GetString("discovery_schedule", resourceCulture);
            }
        }
        
        internal static string empty_file {
            get {
                return ResourceManager.GetString("empty_file", resourceCulture);
            }
        }
        
        internal static string empty_ip_range {
            get {
                return ResourceManager.GetString("empty_ip_range", resourceCulture);
            }
        }
        
        internal static string empty_targets {
            get {
                return ResourceManager.GetString("empty_targets", resourceCulture);
            }
        }
        
        internal static string end_ip_greater {
            get {
                return ResourceManager.GetString("end_ip_greater", resourceCulture);
            }
        }
        
        internal static string friday {
            get {
                return ResourceManager.GetString("friday", resourceCulture);
            }
        }
        
        internal static string host_discovery_wizard {
            get {
                return ResourceManager.GetString("host_discovery_wizard", resourceCulture);
            }
        }
        
        internal static string import_file_filter {
            get {
                return ResourceManager.GetString("import_file_filter", resourceCulture);
            }
        }
        
        internal static string invalid_end_ip_msg {
            get {
                return ResourceManager.GetString("invalid_end_ip_msg", resourceCulture);
            }
        }
        
        internal static string invalid_host {
            get {
                return ResourceManager.GetString("invalid_host", resourceCulture);
            }
        }
        
        internal static string invalid_ip {
            get {
                return ResourceManager.GetString("invalid_ip", resourceCulture);
            }
        }
        
        internal static string invalid_start_ip_msg {
            get {
                return ResourceManager.GetString("invalid_start_ip_msg", resourceCulture);
            }
        }
        
        internal static string ip_instruction_1 {
            get {
                return ResourceManager.GetString("ip_instruction_1", resourceCulture);
            }
        }
        
        internal static string ip_instruction_2 {
            get {
                return ResourceManager.GetString("ip_instruction_2", resourceCulture);
            }
        }
        
        internal static string ip_not_support {
            get {
                return ResourceManager.GetString("ip_not_support", resourceCulture);
            }
        }
        
        internal static string ip_range_instruction_1 {
            get {
                return ResourceManager.GetString("ip_range_instruction_1", resourceCulture);
            }
        }
        
        internal static string ip_range_instruction_2 {
            get {
                return ResourceManager.GetString("ip_range_instruction_2", resourceCulture);
            }
        }
        
        internal static string last {
            get {
                return ResourceManager.GetString("last", resourceCulture);
            }
        }
        
        internal static string max_networks_reached {
            get {
                return ResourceManager.GetString("max_networks_reached", resourceCulture);
            }
        }
        
        internal static string menu_add_host {
            get {
                return ResourceManager.GetString("menu_add_host", resourceCulture);
            }
        }
        
        internal static string menu_auto_discovery {
            get {
                return ResourceManager.GetString("menu_auto_discovery", resourceCulture);
            }
        }
        
        internal static string menu_discovery {
            get {
                return ResourceManager.GetString("menu_discovery", resourceCulture);
            }
        }
        
        internal static string menu_host {
            get {
                return ResourceManager.GetString("menu_host", resourceCulture);
            }
        }
        
        internal static string mode_ad {
            get {
                return ResourceManager.GetString("mode_ad", resourceCulture);
            }
        }
        
        internal static string mode_domain {
            get {
                return ResourceManager.GetString("mode_domain", resourceCulture);
            }
        }
        
        internal static string mode_instruction_1 {
            get {
                return ResourceManager.GetString("mode_instruction_1", resourceCulture);
            }
        }
        
        internal static string mode_instruction_2 {
            get {
                return ResourceManager.GetString("mode_instruction_2", resourceCulture);
            }
        }
        
        internal static string mode_ip {
            get {
                return ResourceManager.GetString("mode_ip", resourceCulture);
            }
        }
        
        internal static string mode_ip_range {
            get {
                return ResourceManager.GetString("mode_ip_range", resourceCulture);
            }
        }
        
        internal static string monday {
            get {
                return ResourceManager.GetString("monday", resourceCulture);
            }
        }
        
        internal static string network_disabled_add_host {
            get {
                return ResourceManager.GetString("network_disabled_add_host", resourceCulture);
            }
        }
        
        internal static string network_disabled_import {
            get {
                return ResourceManager.GetString("network_disabled_import", resourceCulture);
            }
        }
        
        internal static string no_host_msg {
            get {
                return ResourceManager.GetString("no_host_msg", resourceCulture);
            }
        }
        
        internal static string range_already_exists {
            get {
                return ResourceManager.GetString("range_already_exists", resourceCulture);
            }
        }
        
        internal static string range_too_big {
            get {
                return ResourceManager.GetString("range_too_big", resourceCulture);
            }
        }
        
        internal static string retrieve_info_msg {
            get {
                return ResourceManager.GetString("retrieve_info_msg", resourceCulture);
            }
        }
        
        internal static string root_group {
            get {
                return ResourceManager.GetString("root_group", resourceCulture);
            }
        }
        
        internal static string saturday {
            get {
                return ResourceManager.GetString("saturday", resourceCulture);
            }
        }
        
        internal static string schedule_instruction_1 {
            get {
                return ResourceManager.GetString("schedule_instruction_1", resourceCulture);
            }
        }
        
        internal static string schedule_instruction_2 {
            get {
                return ResourceManager.GetString("schedule_instruction_2", resourceCulture);
            }
        }
        
        internal static string search_host_msg {
            get {
                return ResourceManager.GetString("search_host_msg", resourceCulture);
            }
        }
        
        internal static string sel_ad_folder {
            get {
                return ResourceManager.GetString("sel_ad_folder", resourceCulture);
            }
        }
        
        internal static string sel_ip {
            get {
                return ResourceManager.GetString("sel_ip", resourceCulture);
            }
        }
        
        internal static string sel_ip_range {
            get {
                return ResourceManager.GetString("sel_ip_range", resourceCulture);
            }
        }
        
        internal static string select_ad_msg {
            get {
                return ResourceManager.GetString("select_ad_msg", resourceCulture);
            }
        }
        
        internal static string start_daily {
            get {
                return ResourceManager.GetString("start_daily", resourceCulture);
            }
        }
        
        internal static string start_discovery_msg {
            get {
                return ResourceManager.GetString("start_discovery_msg", resourceCulture);
            }
        }
        
        internal static string start_immediately {
            get {
                return ResourceManager.GetString("start_immediately", resourceCulture);
            }
        }
        
        internal static string start_monthly {
            get {
                return ResourceManager.GetString("start_monthly", resourceCulture);
            }
        }
        
        internal static string start_weekly {
            get {
                return ResourceManager.GetString("start_weekly", resourceCulture);
            }
        }
        
        internal static string sunday {
            get {
                return ResourceManager.GetString("sunday", resourceCulture);
            }
        }
        
        internal static string target_already_selected {
            get {
                return ResourceManager.GetString("target_already_selected", resourceCulture);
            }
        }
        
        internal static string target_already_selected_hostname {
            get {
                return ResourceManager.GetString("target_already_selected_hostname", resourceCulture);
            }
        }
        
        internal static string thursday {
            get {
                return ResourceManager.GetString("thursday", resourceCulture);
            }
        }
        
        internal static string tool_add_host {
            get {
                return ResourceManager.GetString("tool_add_host", resourceCulture);
            }
        }
        
        internal static string tuesday {
            get {
                return ResourceManager.GetString("tuesday", resourceCulture);
            }
        }
        
        internal static string wednesday {
            get {
                return ResourceManager.GetString("wednesday", resourceCulture);
            }
        }
    }
}
