using System.Windows.Forms;

namespace Fenvevo.Core.Common.Gui
{
	/// <summary>The program's list grid: a DataGridView that paints without flicker.</summary>
	public class ExtDataGridView : DataGridView
	{
		public ExtDataGridView()
		{
			DoubleBuffered = true;
		}
	}
}
