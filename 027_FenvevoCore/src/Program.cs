using System;
using System.Windows.Forms;

namespace Fenvevo.Core
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.Run(new Form());
		}
	}
}
