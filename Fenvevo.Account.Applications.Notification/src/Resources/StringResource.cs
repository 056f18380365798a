namespace Fenvevo.Account.Applications.Notification.Resources;

using System.Reflection;
using System.Resources;
using System.Globalization;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
[DebuggerNonUserCode]
internal class StringResource
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal StringResource()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                ResourceManager resourceManager = new(
                    "Fenvevo.Account.Applications.Notification.Resources.StringResource",
                    typeof(StringResource).Assembly);
                resourceMan = resourceManager;
            }

            return resourceMan;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        get => resourceCulture;

        set => resourceCulture = value;
    }

    internal static string acc_notif_mail_settings_option_not_configured
        => ResourceManager.GetString("acc_notif_mail_settings_option_not_configured", resourceCulture);

    internal static string acct_id => ResourceManager.GetString("acct_id", resourceCulture);

    internal static string acct_name => ResourceManager.GetString("acct_name", resourceCulture);

    internal static string acct_notif_message => ResourceManager.GetString("acct_notif_message", resourceCulture);

    internal static string acct_notif_subject => ResourceManager.GetString("acct_notif_subject", resourceCulture);

    internal static string counter_limit => ResourceManager.GetString("counter_limit", resourceCulture);

    internal static string counter_name => ResourceManager.GetString("counter_name", resourceCulture);

    internal static string counter_status => ResourceManager.GetString("counter_status", resourceCulture);

    internal static string counter_value => ResourceManager.GetString("counter_value", resourceCulture);

    internal static string enter_addresses_msg => ResourceManager.GetString("enter_addresses_msg", resourceCulture);

    internal static string exceeds_limit_msg => ResourceManager.GetString("exceeds_limit_msg", resourceCulture);

    internal static string exceeds_warning_msg => ResourceManager.GetString("exceeds_warning_msg", resourceCulture);

    internal static string invalid_email_address => ResourceManager.GetString("invalid_email_address", resourceCulture);

    internal static string max_3_addresses_msg => ResourceManager.GetString("max_3_addresses_msg", resourceCulture);

    internal static string max_size_64 => ResourceManager.GetString("max_size_64", resourceCulture);

    internal static string notif_settings => ResourceManager.GetString("notif_settings", resourceCulture);

    internal static string notif_settings_context => ResourceManager.GetString("notif_settings_context", resourceCulture);

    internal static string notif_settings_menu => ResourceManager.GetString("notif_settings_menu", resourceCulture);
}
