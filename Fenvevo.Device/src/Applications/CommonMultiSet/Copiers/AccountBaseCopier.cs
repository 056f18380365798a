using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
	/// <summary>
	/// A plug-in of the multi-set wizard (registered at /Fenvevo/MultiSet/Copiers): copies one kind
	/// of settings from a source device or file to destination devices or a file. The wizard sets
	/// the source, the destination model and the destinations, asks whether both sides are
	/// supported, then calls PreCopy and Copy.
	/// </summary>
	public abstract class AccountBaseCopier
	{
		/// <summary>The copier's name, a key for LocalizeManager.</summary>
		public abstract string Name { get; }

		/// <summary>The open-file filter of source files (a key for LocalizeManager or the filter itself).</summary>
		public abstract string SourceFileFilter { get; }

		/// <summary>The save-file filter of destination files (a key for LocalizeManager or the filter itself).</summary>
		public abstract string DestinationFileFilter { get; }

		public abstract bool IsSupportedBySource { get; }

		public abstract bool IsSupportedByDestination { get; }

		public abstract bool IsSupportedAsSourceDevice(string deviceId);

		/// <summary>Whether the file holds what this copier writes.</summary>
		public abstract bool IsCorrectFileType(string fileName);

		/// <summary>Shows the settings to copy for viewing and editing.</summary>
		public abstract void ViewAndEdit();

		/// <summary>Reads the settings of the device; throws SourceCommunicationException when that fails.</summary>
		public abstract void SetSourceDevice(string deviceId);

		/// <summary>Reads the settings from the file; throws SourceCommunicationException when that fails.</summary>
		public abstract void SetSourceFile(string fileName);

		/// <summary>The model the settings are meant for.</summary>
		public abstract void SetDestinationType(string modelName);

		public abstract void ClearDestinationDevices();

		public abstract void AddDestinationDevice(string deviceId);

		public abstract void SetDestinationDevices(IEnumerable<string> deviceIds);

		public abstract void SetDestinationFile(string fileName);

		public abstract void PreCopy();

		/// <summary>Writes the settings to the destinations, in a LoadingWindow.</summary>
		public abstract void Copy();

		/// <summary>Whether the settings were changed in ViewAndEdit.</summary>
		public virtual bool isDataChanged { get; set; }
	}
}
