/*
 * A generated wrapper that gives the module's localized strings as static properties. Each
 * property asks one lazily created ResourceManager for the key that matches its own name, in the
 * culture set through Culture. A key that is absent from the resource set returns null rather than
 * failing. The lookup is case-sensitive, so keys such as "Daily" and "day" are separate entries.
 */
namespace Fenvevo.Account.Applications.CounterReport.Resources
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class StringResource
	{
		/// <summary>
		/// Stays null until ResourceManager is first read, and is then reused by every string
		/// property.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;
		/// <summary>
		/// Passed to every lookup below; while it is null, the current UI culture decides which
		/// satellite resources are used.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal StringResource()
		{
		}
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// Creates the manager on first use for the "Resources.StringResource" resource set
				// embedded in this assembly.
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Account.Applications.CounterReport.Resources.StringResource", typeof(StringResource).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				// Changing this culture affects all later reads of every property, because none of
				// them cache their result.
				resourceCulture = value;
			}
		}

		/// <summary>
		/// The property name and the key string are the same. Renaming one without the other, or
		/// without the matching resource entry, makes the lookup return null.
		/// </summary>
		internal static string add_counter_report_dialog
		{
			get
			{
				return ResourceManager.GetString("add_counter_report_dialog", resourceCulture);
			}
		}

		internal static string attFile
		{
			get
			{
				return ResourceManager.GetString("attFile", resourceCulture);
			}
		}

		internal static string automatic_counter_reset_title
		{
			get
			{
				return ResourceManager.GetString("automatic_counter_reset_title", resourceCulture);
			}
		}

		/// <summary>
		/// Returns the stored text as it is, with no formatting; any placeholders are filled in by
		/// the caller.
		/// </summary>
		internal static string cantReset
		{
			get
			{
				return ResourceManager.GetString("cantReset", resourceCulture);
			}
		}

		/// <summary>
		/// Capitalized key, distinct from "day" and "day_interval" because lookups are
		/// case-sensitive.
		/// </summary>
		internal static string Daily
		{
			get
			{
				return ResourceManager.GetString("Daily", resourceCulture);
			}
		}

		internal static string date
		{
			get
			{
				return ResourceManager.GetString("date", resourceCulture);
			}
		}

		internal static string day
		{
			get
			{
				return ResourceManager.GetString("day", resourceCulture);
			}
		}

		internal static string day_interval
		{
			get
			{
				return ResourceManager.GetString("day_interval", resourceCulture);
			}
		}

		internal static string default_email_subject
		{
			get
			{
				return ResourceManager.GetString("default_email_subject", resourceCulture);
			}
		}

		internal static string edit_counter_report_dialog
		{
			get
			{
				return ResourceManager.GetString("edit_counter_report_dialog", resourceCulture);
			}
		}

		internal static string exportingError
		{
			get
			{
				return ResourceManager.GetString("exportingError", resourceCulture);
			}
		}

		internal static string fileFormat
		{
			get
			{
				return ResourceManager.GetString("fileFormat", resourceCulture);
			}
		}

		internal static string header_counter_reports
		{
			get
			{
				return ResourceManager.GetString("header_counter_reports", resourceCulture);
			}
		}

		internal static string invalid_email_address
		{
			get
			{
				return ResourceManager.GetString("invalid_email_address", resourceCulture);
			}
		}

		internal static string maxEmails
		{
			get
			{
				return ResourceManager.GetString("maxEmails", resourceCulture);
			}
		}

		internal static string menu_qv_counter_report_sett
		{
			get
			{
				return ResourceManager.GetString("menu_qv_counter_report_sett", resourceCulture);
			}
		}

		internal static string menu_qv_counter_reports
		{
			get
			{
				return ResourceManager.GetString("menu_qv_counter_reports", resourceCulture);
			}
		}

		internal static string message_view_have_no_items
		{
			get
			{
				return ResourceManager.GetString("message_view_have_no_items", resourceCulture);
			}
		}

		internal static string month_interval
		{
			get
			{
				return ResourceManager.GetString("month_interval", resourceCulture);
			}
		}

		/// <summary>
		/// Capitalized key, distinct from "month_interval"; the lookup does not ignore case.
		/// </summary>
		internal static string Monthly
		{
			get
			{
				return ResourceManager.GetString("Monthly", resourceCulture);
			}
		}

		internal static string multipleReport
		{
			get
			{
				return ResourceManager.GetString("multipleReport", resourceCulture);
			}
		}

		internal static string report
		{
			get
			{
				return ResourceManager.GetString("report", resourceCulture);
			}
		}

		internal static string report_message_mail_settings_option_not_configured
		{
			get
			{
				return ResourceManager.GetString("report_message_mail_settings_option_not_configured", resourceCulture);
			}
		}

		internal static string report_view
		{
			get
			{
				return ResourceManager.GetString("report_view", resourceCulture);
			}
		}

		/// <summary>
		/// Like every other property here, it reads the resource again on each access.
		/// </summary>
		internal static string resetFailed
		{
			get
			{
				return ResourceManager.GetString("resetFailed", resourceCulture);
			}
		}

		internal static string resetMess
		{
			get
			{
				return ResourceManager.GetString("resetMess", resourceCulture);
			}
		}

		internal static string resetMessage
		{
			get
			{
				return ResourceManager.GetString("resetMessage", resourceCulture);
			}
		}

		internal static string schedule
		{
			get
			{
				return ResourceManager.GetString("schedule", resourceCulture);
			}
		}

		internal static string selected_reports
		{
			get
			{
				return ResourceManager.GetString("selected_reports", resourceCulture);
			}
		}

		internal static string sendingError
		{
			get
			{
				return ResourceManager.GetString("sendingError", resourceCulture);
			}
		}

		internal static string singleReport
		{
			get
			{
				return ResourceManager.GetString("singleReport", resourceCulture);
			}
		}

		internal static string time
		{
			get
			{
				return ResourceManager.GetString("time", resourceCulture);
			}
		}

		internal static string warning
		{
			get
			{
				return ResourceManager.GetString("warning", resourceCulture);
			}
		}

		internal static string week
		{
			get
			{
				return ResourceManager.GetString("week", resourceCulture);
			}
		}

		internal static string week_interval
		{
			get
			{
				return ResourceManager.GetString("week_interval", resourceCulture);
			}
		}

		/// <summary>
		/// Capitalized key, distinct from "week" and "week_interval" by case alone.
		/// </summary>
		internal static string Weekly
		{
			get
			{
				return ResourceManager.GetString("Weekly", resourceCulture);
			}
		}
	}
}
