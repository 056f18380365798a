using System;
using log4net;

namespace Fenvevo.Device.Services.DeviceSettings
{
	/// <summary>Where a SectionsDialog gets its property values from and puts the changed ones.</summary>
	public interface IPropertyController
	{
		SectionEntity CheckSection(SectionEntity section);
		DeviceGeneration GetDeviceGeneration();
		void ClearCache();
		void LoadSingleProperty(PropertyEntity property);
		void LoadSinglePropertyBaseOnly(PropertyEntity property);
		object SaveSingleProperty(PropertyEntity property);
		bool isDataChanged { get; set; }

		/// <summary>Decides which properties are shown, then loads each of them.</summary>
		SectionEntity LoadSection(SectionEntity section);

		/// <summary>Saves the changed properties; true when a save asks for the section to be loaded again.</summary>
		bool SaveSection(SectionEntity section);
	}

	/// <summary>
	/// Loads and saves the properties of a section through the single-property members a
	/// controller of a part overrides.
	/// </summary>
	public abstract class PropertyControllerBase : IPropertyController
	{
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		public abstract SectionEntity CheckSection(SectionEntity section);

		public abstract DeviceGeneration GetDeviceGeneration();

		public abstract void ClearCache();

		public abstract void LoadSingleProperty(PropertyEntity property);

		public abstract void LoadSinglePropertyBaseOnly(PropertyEntity property);

		/// <summary>Takes the property's value; a result other than null asks for a new load.</summary>
		public abstract object SaveSingleProperty(PropertyEntity property);

		public abstract bool isDataChanged { get; set; }

		public virtual SectionEntity LoadSection(SectionEntity section)
		{
			section = CheckSection(section);
			if (!section.IsSectionAvailable)
				return section;
			foreach (PropertyEntity property in section.Properties)
			{
				if (!property.Available)
					continue;
				try
				{
					LoadSingleProperty(property);
				}
				catch (Exception ex)
				{
					logger.Error("PropertyControllerBase.LoadSection: property " + property.PropertyID + " could not be loaded", ex);
					property.Available = false;
				}
				property.IsChanged = false;
			}
			return section;
		}

		public virtual bool SaveSection(SectionEntity section)
		{
			bool reload = false;
			foreach (PropertyEntity property in section.Properties)
			{
				if (!property.Available || !property.IsChanged)
					continue;
				if (SaveSingleProperty(property) != null)
					reload = true;
				property.IsChanged = false;
				isDataChanged = true;
			}
			return reload;
		}
	}
}
