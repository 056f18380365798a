using System;
using System.Resources;

namespace Fenvevo.Core.Common.Localization
{
	/// <summary>Texts shared by the parts: display names of the account and device columns, keyed by the lower-case column name.</summary>
	public static class CommonStringResourceManager
	{
		static readonly ResourceManager manager = new ResourceManager("Fenvevo.Core.Common.Localization.CommonStrings", typeof(CommonStringResourceManager).Assembly);

		public static ResourceManager StringResourceManager {
			get { return manager; }
		}
	}
}
