using System;
using System.Collections.Generic;

namespace Fenvevo.Core.Services.Configuration
{
	/// <summary>The program's configuration: product label, installed features, workspace folder.</summary>
	public static class Configuration
	{
		public static string ProductLabel {
			get { return "Fenvevo"; }
		}

		public static string WorkspaceDirectory { get; set; }
	}
}
