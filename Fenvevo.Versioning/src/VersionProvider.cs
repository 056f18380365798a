using System;
using System.Configuration;
using System.Linq;
using System.Reflection;

namespace Fenvevo.Versioning
{
    /// <summary>
    /// Computes a display version once, in the static constructor, and exposes it read-only through
    /// AssemblyInformationalVersion.
    /// </summary>
    public static class VersionProvider
    {
        private const string SubversionAppSettingsKey = "subversion";

        public static string AssemblyInformationalVersion { get; private set; }

        /// <summary>
        /// Runs once, before the class is first used; any exception inside sets the property to an
        /// empty string instead of propagating.
        /// </summary>
        static VersionProvider()
        {
            try
            {
                var versionFormat = ICSharpCode.Core.ResourceService.GetString("version");
                var versionString = string.Empty;

                var assembly = Assembly.GetExecutingAssembly();

                // The informational version attribute is preferred; without it, the assembly's
                // numeric version is used.
                var aid = assembly.GetCustomAttributes(typeof (AssemblyInformationalVersionAttribute), false).SingleOrDefault() as AssemblyInformationalVersionAttribute;

                if (aid == null)
                {
                    versionString = assembly.GetName().Version.ToString();
                }
                else
                {
                    versionString = aid.InformationalVersion;
                }

                // A configured subversion is appended after a space, so "1.2.3" with "beta"
                // becomes "1.2.3 beta".
                if (ConfigurationManager.AppSettings != null && ConfigurationManager.AppSettings[SubversionAppSettingsKey] != null)
                {
                    versionString = string.Format("{0} {1}", versionString, ConfigurationManager.AppSettings[SubversionAppSettingsKey]);
                }

                // The resource string supplies the layout, with the version text passed as
                // argument {0}.
                AssemblyInformationalVersion = string.Format(versionFormat, versionString);
            }
            catch
            {
                AssemblyInformationalVersion = string.Empty;
            }
        }
 
    }
}
