using System;
using System.Collections.Generic;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Looks texts up by key in the string resources the parts register with ResourceService.
	/// A key that no resource holds is given back as it is.
	/// </summary>
	public class LocalizeManager
	{
		static readonly LocalizeManager instance = new LocalizeManager();

		public static LocalizeManager Instance
		{
			get { return instance; }
		}

		public static string GetLocalized(string key)
		{
			if (string.IsNullOrEmpty(key))
				return key;
			try
			{
				return ResourceService.GetString(key);
			}
			catch (ResourceNotFoundException)
			{
				return key;
			}
		}

		public string getLocalized(string key)
		{
			return GetLocalized(key);
		}

		/// <summary>One LocalizedString per key, in the same order; an empty list for null.</summary>
		public IList<LocalizedString> getLocalizedObjectsList(IEnumerable<string> keys)
		{
			List<LocalizedString> list = new List<LocalizedString>();
			if (keys != null)
			{
				foreach (string key in keys)
					list.Add(new LocalizedString(key));
			}
			return list;
		}
	}

	/// <summary>A key with its text; bound to combo boxes as ValueMember "Original", DisplayMember "Localized".</summary>
	public class LocalizedString
	{
		public LocalizedString(string original)
		{
			Original = original;
			Localized = LocalizeManager.GetLocalized(original);
		}

		public string Original { get; set; }

		public string Localized { get; set; }

		public override string ToString()
		{
			return Localized;
		}
	}
}
