using System;

namespace Fenvevo.Core.Workbench
{
	/// <summary>
	/// The help topic of a window or command, by its class name (or a name such as "Commands"):
	/// the page named after it. WorkbenchForm.IsHelpFileENorJA tells which help edition is
	/// installed; both editions name their topic pages alike.
	/// </summary>
	public static class HelpTopicTitles
	{
		public static string GetNewTopicTitle(string name)
		{
			return name + ".htm";
		}

		public static string GetOldTopicTitle(string name)
		{
			return name + ".htm";
		}
	}
}
