/*
 * Two generated accessor classes. Resources hands out one ResourceManager for this assembly's
 * "Properties.Resources" resource set, together with a culture that callers may override. Settings
 * exposes a single shared settings instance that holds one read-only connection-string setting.
 */
namespace Fenvevo.Account.Applications.CounterReport.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		/// <summary>
		/// Stays null until ResourceManager is first read, then holds the cached manager for all
		/// later reads.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;
		/// <summary>
		/// Set only through Culture; while it is null, lookups fall back to the current UI culture.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// Builds the manager on the first access only, for the resources embedded in this
				// assembly under the given base name.
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Account.Applications.CounterReport.Properties.Resources", typeof(Resources).Assembly);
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
				resourceCulture = value;
			}
		}
	}

	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		/// <summary>
		/// The new instance is passed through ApplicationSettingsBase.Synchronized, and Default
		/// returns that wrapper to every caller.
		/// </summary>
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		/// <summary>
		/// The setting is application-scoped and has no setter, so it is read-only at run time; it
		/// falls back to the default value when configuration gives none.
		/// </summary>
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		[global::System.Configuration.DefaultSettingValueAttribute("initial catalog=\"C:\\Documents and Settings\\john.doe.OBSAREN\\Desktop\\WC-" +
			"2\\fenvevo.gdb\";data source=localhost;user id=sysdba;password=masterkey")]
		public string C__Documents_and_Settings_john_doe_OBSAREN_Desktop_WC_2_fenvevo_gdbConnectionString
		{
			get
			{
				// Reads the value through the base indexer by the setting's own name and casts it
				// to string.
				return ((string)(this["C__Documents_and_Settings_john_doe_OBSAREN_Desktop_WC_2_fenvevo_gdbConnectionString"]));
			}
		}
	}
}
