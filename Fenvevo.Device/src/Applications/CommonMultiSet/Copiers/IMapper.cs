using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
	/// <summary>A copier that reads CSV files whose columns are mapped onto the properties of GetValueType.</summary>
	public interface IMapper
	{
		List<List<string>> parseCSV(string path);

		string CustomTitle1 { get; }

		string CustomTitle2 { get; }

		Type GetValueType { get; }

		List<string> InvisibleProperties { get; }

		List<string> RequiredProperties { get; }

		List<List<string>> GetMappedContent(List<List<string>> mappedList);

		List<MappedFieldChecker> mappedFieldCheckerList { get; }
	}
}
