namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
	/// <summary>A copier that can reset the destination's account counters while it copies.</summary>
	public interface IAccountCountersReset
	{
		bool ResetAccountCounters { get; set; }
	}
}
