namespace Fenvevo.Core.Adaptors
{
	/// <summary>A protocol adaptor: the object that carries requests to a device.</summary>
	public abstract class Adaptor
	{
	}
}
