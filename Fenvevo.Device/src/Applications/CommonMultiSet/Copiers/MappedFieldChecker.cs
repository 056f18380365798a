namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
	/// <summary>A check of one mapped CSV field, listed by IMapper.mappedFieldCheckerList.</summary>
	public class MappedFieldChecker
	{
	}
}
