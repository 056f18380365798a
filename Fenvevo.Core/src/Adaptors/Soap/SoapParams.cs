using System;
using System.Collections.Generic;

namespace Fenvevo.Core.Adaptors.Soap
{
	/// <summary>
	/// A device's SOAP settings: whether it is reached over SOAP, its base address (such as
	/// "http://192.0.2.5:9090"; the proxies' default address prefix is replaced by it), the call
	/// timeout in milliseconds and the system version the device reported.
	/// </summary>
	public class SoapParams
	{
		/// <summary>Features that depend on the device's system version.</summary>
		public enum FeatureList
		{
			GetDeviceUserSettingHistory
		}

		/// <summary>Lowest system version that offers each feature.</summary>
		private static readonly Dictionary<FeatureList, Version> minimumVersions = new Dictionary<FeatureList, Version>
		{
			{ FeatureList.GetDeviceUserSettingHistory, new Version(2, 0) }
		};

		public SoapParams()
		{
			SoapTimeout = 30000;
		}

		public bool IsUseSoap { get; set; }

		public string Uri { get; set; }

		public int SoapTimeout { get; set; }

		/// <summary>The device's system version, dotted numbers such as "2.1.0"; null when unknown.</summary>
		public string SystemVersion { get; set; }

		/// <summary>True when the device's system version is known and offers the feature.</summary>
		public bool CheckSystemVersion(FeatureList feature)
		{
			Version version;
			if (string.IsNullOrEmpty(SystemVersion) || !Version.TryParse(SystemVersion, out version))
			{
				return false;
			}
			return version >= minimumVersions[feature];
		}
	}
}
