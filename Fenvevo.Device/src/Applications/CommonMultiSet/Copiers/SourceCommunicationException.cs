using System;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
	/// <summary>A copier could not read its source device.</summary>
	public class SourceCommunicationException : Exception
	{
		public SourceCommunicationException()
			: base("The source device could not be read")
		{
		}
	}
}
