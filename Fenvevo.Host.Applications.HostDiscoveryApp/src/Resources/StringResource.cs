/*
 * Supplies this module's neutral English text as a Hashtable from resource key to string, filled
 * entirely in the constructor. The Activator registers a ResourceManager built on this type, and
 * the discovery code looks entries up by key, for example "no_host_msg", "check_connection",
 * "host_discovery_wizard" and "automatic_host_discovery_msg". Hashtable.Add throws
 * ArgumentException on a key that is already present, so each key must appear only once or
 * constructing the table fails.
 */
using System;
using System.Collections;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Resources
{
    /// <summary>
    /// Keys are compared case-sensitively under Hashtable's default comparer, so keys differing
    /// only in case are distinct entries.
    /// </summary>
    class StringResource : Hashtable
    {
        /// <summary>
        /// Adds every entry in sequence; a duplicate key anywhere stops construction at that line,
        /// and no table is produced.
        /// </summary>
        public StringResource() 
        {
            this.Add("discover_hosts_label", "Discover Hosts...");
            this.Add("discover_hosts_btn", "Discover");
            
            // Keys are what callers use, so a key keeps its name even when its text is changed.
            this.Add("scheduled_discovery_menu", "Auditing...");

            // dialog Scheduled Discovery (Auto Discovery)
            this.Add("scheduled_discovery_title", "Scheduled Discovery");
            // Several keys here share the same text, such as this one with
            // scheduled_discovery_title and schedule_header; only keys must be unique, and values
            // may repeat freely.
            this.Add("scheduled_discovery_msg", "Scheduled Discovery");
            this.Add("ip_add_btn", "Add");
            this.Add("ip_remove_btn", "Remove");
            this.Add("schedule_header", "Scheduled Discovery");
            this.Add("schedule_groupbox_label", "Discovery Schedule");
            this.Add("schedule_none_radio", "None");
            this.Add("schedule_every_radio", "Every");
            this.Add("schedule_cron_radio", "Cron Schedule");
            this.Add("schedule_days", "days");
            this.Add("schedule_hours", "hours");
            this.Add("schedule_hour", "hour");
            this.Add("schedule_minutes", "minutes");
            this.Add("schedule_minute", "minute");
            // Shows the seven-field order of the cron input; for example "0 30 2 ? * MON *" reads
            // as second 0, minute 30, hour 2, any day of month, every month, Monday, any year.
            this.Add("schedule_cron_hint", "(Cron Expression: sec min hour day-of-month month day-of-week year)");
            this.Add("schedule_cron_unknown", "Cron Schedule is not specified. Please specify the cron schedule.");
            this.Add("time_in", "time(s) in");
            this.Add("schedule_cron_every", "Every");
            this.Add("invalid_tip", "Invalid");
            this.Add("missing_tip", "Missing Value");
            // These two tips and host_click_add_tip below are separate entries, and each caller
            // gets only the text of the key it names.
            this.Add("ip_click_add", "Click add to input an ip or ip range");
            this.Add("host_click_add", "Click add to input a host or host range");

            // dialog Host Discovery (Add hosts)
            this.Add("host_discovery_title", "Host Discovery");
            this.Add("host_discovery_msg", "Discover KM Devices");
            this.Add("host_discover_host_radio", "Specify host(s) by host name");
            this.Add("host_discover_ip_radio", "Specify host(s) by IP Address");
            this.Add("host_discover_active_rdio", "Lookup active hosts");
            this.Add("host_discover_foreign_rdio", "Lookup foreign hosts");
            this.Add("host_discover_servlist_checkbox", "Use service list to search hosts");
            this.Add("host_discover_grpbox","Host Retrieval Method");
            this.Add("host_schedule_grpbox","Periodic Retrieval");
            this.Add("host_click_add_tip", "Click \"Add...\" to input a host or host range");
            this.Add("host_add_btn","Add...");
            this.Add("host_remove_btn", "Remove");
            this.Add("host_column_name", "Host Name");
            this.Add("host_column_status", "Status");
            this.Add("host_column_poll_time", "Polled");
            this.Add("host_interval_chbox", "Retrieve hosts every");
            // These unit words repeat the schedule_* entries above under their own keys, so
            // changing one set does not change the other.
            this.Add("host_unit_day", "days");
            this.Add("host_unit_hours", "hours");
            this.Add("host_unit_hour", "hour");
            this.Add("host_unit_minutes", "minutes");
            this.Add("host_unit_minute", "minute");
            this.Add("host_discover_credential", "Host Discovery Credential");
            this.Add("host_discover_user_name", "User Name:");
            this.Add("host_discover_password", "Password:");
            this.Add("host_discover_domain", "Domain:");
            this.Add("host_discover_hint", "Only domain user is supported at present.");
            this.Add("host_discover_no_cred", "Host Discovery credential is not specified.");
            this.Add("host_discover_no_servlist", "Service List file is not specified");
            this.Add("host_discover_discovering", "Host Discovery is in progress.");
            this.Add("host_discover_done","Host Discovery is done.");
            // This text starts in lower case and carries no count of its own.
            this.Add("host_discover_discovered","host(s) are discovered.");
            this.Add("host_discover_no_servlist_file", "Service List file does not exist or invalid");

            // host_info.xsd
            this.Add("host_info_customer", "Customer");
            this.Add("host_info_key_contact", "Key Contacts");
            this.Add("host_info_technician", "Technician");

            // discovery progress dialog
            this.Add("discovery_progress_form","Host Discovery Progress");
            this.Add("discovery_progress_message", "Retrieving Host Information");
            this.Add("discovery_progress_stop", "Stop");
            this.Add("discovery_progress_close", "Close");
            this.Add("wmi_log_title", "Host Error Log");


            // other generic ui message
            this.Add("cannot_get_assembly_path", "Could not get the assembly path");
            // The trailing space, and the trailing " : " on the next entry, keep appended text
            // separated: "File not found : " plus "a.txt" gives "File not found : a.txt".
            this.Add("cannot_run_file",  "Cannot run ");
            this.Add("file_not_found", "File not found : "); 
            this.Add("check_install","Please check your installation.");       
            this.Add("invalid_path", "Invalid path");
            this.Add("cannot_login_config_tool", "Cannot login the configuration tool.");
            this.Add("invalid_or_no_host", "Invalid or no host is specified.");
            this.Add("host_list_empty", "There are no hosts in this host list.");
            // RunWorkerCompleted uses this as the title of the "no host" box when no wizard has
            // been created yet.
            this.Add("host_discovery_wizard", "Host Discovery Wizard");
            // Shown when a finished session has no recorded polling response; check_connection
            // below is shown when the progress dialog had no session at all.
            this.Add("no_host_msg", "No host is found.");
            this.Add("check_connection", "No connection between the Agent and the Remote Host.");
            this.Add("cannot_connect_to", "Cannot connect to");
            this.Add("are_you_sure_to_remove", "Are you sure to remove");
            this.Add("are_you_sure_to_exit", "Are you sure to exit");
            this.Add("warning_msg", "Warning");
            this.Add("invalid_port_num","Invalid port number");
            this.Add("success_assign_role", "Successfully assigned a role");
            this.Add("success_remove_all_check", "Successfully removed all roles");
            this.Add("error_assign_role", "Failed to assign a role(s)");
            this.Add("error_remove_all_check", "Failed to remove all roles");
            this.Add("selected_file", "Selected file");
            this.Add("input_error", "Input error");

            // error messages
            this.Add("not_implemented_msg", "Not implemented");
            this.Add("out_of_range", "Error : the value is out of range");
            this.Add("invalid_int_value", "Error : invalid integer value");

            // device tool tip
            this.Add("os_ver","OS");
            // Both bullet keys hold the same character, so the two can be restyled independently.
            this.Add("os_bullet","●");
            this.Add("bios_bullet", "●");
            this.Add("battery_power", "Battery Power");
            this.Add("ac_line_power", "AC Line Power");
            this.Add("unknown", "Unknown");
            this.Add("exiting_start", "Shut down");
            this.Add("exiting_standby", "Standby");
            this.Add("ok", "OK");
            this.Add("warning", "Warning");
            this.Add("err", "Error");
            
            this.Add("disabled", "Disabled");
            this.Add("enabled", "Enabled");
            this.Add("notfound", "Not Found");

            // (error) window title
            this.Add("ERROR","Error");

            this.Add("error_setting_time", "Error Setting Time");
            // Each cannot_* text here ends in a space so that a detail appended after it stays
            // separated.
            this.Add("cannot_set_time", "Could not set the time ");

            this.Add("error_setting_date", "Error Setting Date");
            this.Add("cannot_set_date", "Could not set the date ");

            this.Add("error_setting_time_zone", "Error Setting Time Zone");
            this.Add("cannot_set_time_zone", "Could not set the time zone ");

            this.Add("error_add_scsi", "Error Adding SCSI Controller");
            this.Add("cannot_add_scsi", "Could not add the SCSI controller ");

            this.Add("error_save_bios", "Error Saving BIOS Settings");
            this.Add("cannot_save_bios", "Error saving BIOS settings..");

            this.Add("error_save_host_config", "Error Saving Host Configuration");
            this.Add("cannot_save_host_config", "Error saving the host configuration..");

            //Auto Discovery Wizard
            this.Add("automatic_host_discovery_msg", "Host discovery in progress");
            this.Add("last_run_txt", "Last Run : ");
            this.Add("last_status_txt", "Last Status : ");
            this.Add("schedule_cron_unknown_date", "Cannot get next run time");
            this.Add("cannot_get_host_list",      "Cannot get hosts from the selected Host Discovery");
        }
    }

}
