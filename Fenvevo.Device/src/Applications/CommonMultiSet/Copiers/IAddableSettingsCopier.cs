namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
	/// <summary>A copier whose settings are added to the destination's: the wizard offers to delete the previous ones first.</summary>
	public interface IAddableSettingsCopier
	{
		bool DeletePreviousSettings { get; set; }
	}
}
