/*
 * Groups one device's settings into a single object holding six sub-objects: administration, user,
 * PDL, compatibility, device options and policy manager. The constructor creates a fresh default
 * instance of each, so every getter returns a non-null object unless a caller assigns null through
 * a setter.
 */
using System;

namespace Fenvevo.Host.HostController
{
    /// <summary>
    /// Single class used to store all device settings
    /// </summary>
    public class DeviceSettingsObject
    {
        private AdministrationSettingsObject adminSettingObject;
        private UserSettingsObject userSettingObject;
        private PdlSettingsObject pdlSettingObject;
        private CompatibilitySettingsObject compatibilitySettingObject;
        private DeviceOptionsObject deviceOptionObject;
        private PolicyManagerObject policyManagerObject;

        public DeviceSettingsObject()
        {
            adminSettingObject = new AdministrationSettingsObject();
            userSettingObject = new UserSettingsObject();
            pdlSettingObject = new PdlSettingsObject();
            compatibilitySettingObject = new CompatibilitySettingsObject();
            deviceOptionObject = new DeviceOptionsObject();
            policyManagerObject = new PolicyManagerObject();
        }

        /// <summary>
        /// Setters swap the whole sub-object rather than copying into it, so code that kept a
        /// reference to the previous instance goes on seeing the old one;
        /// CompatibilitySettingsObject.CopyValuesFrom copies values into an existing instance
        /// instead.
        /// </summary>
        public AdministrationSettingsObject AdministratorSettingsObject
        {
            get { return adminSettingObject; }
            set { adminSettingObject = value; }
        }

        public UserSettingsObject UserSettingObject
        {
            get { return userSettingObject; }
            set { userSettingObject = value; }
        }

        public PdlSettingsObject PdlSettingObject
        {
            get { return pdlSettingObject; }
            set { pdlSettingObject = value; }
        }

        public CompatibilitySettingsObject CompatibilitySettingObject
        {
            get { return compatibilitySettingObject; }
            set { compatibilitySettingObject = value; }
        }

        public DeviceOptionsObject DeviceOptionObject
        {
            get { return deviceOptionObject; }
            set { deviceOptionObject = value; }
        }

        public PolicyManagerObject PolicyManagerObject
        {
            get { return policyManagerObject; }
            set { policyManagerObject = value; }
        }
    }
}
