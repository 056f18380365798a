using System;
using System.Collections.Generic;

namespace Fenvevo.Core.Extension
{
	/// <summary>
	/// A part's entry point: the workbench creates one per activator named in the part's .addin,
	/// calls Initialize, then Start, and Stop when the program ends.
	/// </summary>
	public interface IActivator
	{
		object Owner { get; set; }
		event EventHandler OwnerChanged;
		void Initialize(Dictionary<string, string[]> args);
		void Start(Dictionary<string, string[]> args);
		void Stop(Dictionary<string, string[]> args);
	}
}
