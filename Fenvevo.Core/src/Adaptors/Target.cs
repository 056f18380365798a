namespace Fenvevo.Core.Adaptors
{
	/// <summary>Where a request goes: the device's address and port.</summary>
	public abstract class Target
	{
		public string Address { get; set; }

		public int Port { get; set; }
	}
}
