using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Services.DeviceSettings
{
	/// <summary>One setting shown in a property section: its id, value and access.</summary>
	public class PropertyEntity
	{
		public enum PropertyAccess
		{
			ReadOnly,
			ReadWrite,
			Unavailable,
			Unknown
		}

		public PropertyEntity(int id)
		{
			PropertyID = id;
			Access = PropertyAccess.Unknown;
			Available = true;
		}

		public int PropertyID { get; private set; }

		public object Value { get; set; }

		public PropertyAccess Access { get; set; }

		public int PropertyAccessID { get; set; }

		/// <summary>Whether the property is shown; the controller decides it in CheckSection.</summary>
		public bool Available { get; set; }

		/// <summary>Set when the user edits the value; changed properties are the ones saved.</summary>
		public bool IsChanged { get; set; }

		public bool IsPropertyRendered { get; set; }

		/// <summary>Whether a read-only property is still shown when several devices are edited at once.</summary>
		public bool ReadOnlyAvailableInMultiSet { get; set; }
	}

	/// <summary>A property chosen from a list of values.</summary>
	public class ListPropertyEntity : PropertyEntity
	{
		public ListPropertyEntity(int id)
			: base(id)
		{
		}

		public List<string> Values { get; set; }
	}

	/// <summary>A number within MinValue..MaxValue; LimitPropertyId names the property holding the range.</summary>
	public class TrackBarPropertyEntity : PropertyEntity
	{
		public TrackBarPropertyEntity(int id)
			: base(id)
		{
		}

		public int LimitPropertyId { get; set; }

		public int MinValue { get; set; }

		public int MaxValue { get; set; }
	}

	/// <summary>The properties of one section, in the order they are shown.</summary>
	public class SectionEntity
	{
		readonly List<PropertyEntity> properties = new List<PropertyEntity>();

		public SectionEntity()
		{
			IsSectionAvailable = true;
		}

		public void AddProperties(params PropertyEntity[] entities)
		{
			properties.AddRange(entities);
		}

		public IList<PropertyEntity> Properties
		{
			get { return properties; }
		}

		public bool IsSectionAvailable { get; set; }
	}

	public enum DeviceGeneration
	{
		BaseModernUI,
		BaseModernUI3,
		SarfaceView,
		Undefinded,
		// The account model's generation names (AccountModel.DeviceGenerations), which 002 and 026
		// parse into this enum by name.
		Unknown = Undefinded,
		SF = SarfaceView,
		WC1 = Undefinded,
		WC2 = Undefinded,
		WC3 = BaseModernUI3,
		GDI3 = BaseModernUI3,
		WC4 = BaseModernUI
	}

	/// <summary>Carried under "DEVICE_SETTINGS_RESULT" after a property is saved.</summary>
	public class UIResultEventArgs : EventArgs
	{
		public string DeviceID { get; set; }

		public PropertyEntity PropertyEntity { get; set; }

		public bool Result { get; set; }
	}

	public static class Enums
	{
		/// <summary>The scan limit properties, numbered as the account property controller serves them.</summary>
		public enum PropertiesIds
		{
			TotalScanningPagesLimit = 0x0513,
			TotalScanningRestriction = 0x0514,
			OtherScanningPagesLimit = 0x0515,
			OtherScanningRestriction = 0x0516,
			OvalLimitRange = 0x0601
		}
	}
}
