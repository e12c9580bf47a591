using System.Drawing;
using System.Windows.Forms;

namespace AV.Screens
{
	/// <summary>
	/// Dims the main window while a dialog or a long task is in front of it.
	/// </summary>
	public sealed class FloatingBar : Form
	{
		public FloatingBar(Form window)
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			BackColor = Color.Black;
			Opacity = 0.4;
			Bounds = window.Bounds;
		}
	}
}
