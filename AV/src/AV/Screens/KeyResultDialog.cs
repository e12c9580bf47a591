using System.Drawing;
using System.Windows.Forms;

namespace AV.Screens
{
	/// <summary>
	/// The result of a key activation: the green status image when it succeeded, the red one when
	/// it did not.
	/// </summary>
	public sealed class KeyResultDialog : Form
	{
		public KeyResultDialog(bool success)
		{
			Text = StringResources.GetLocalizedString024();
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			ClientSize = new Size(300, 140);
			BackColor = Theme.PanelBackground;
			Controls.Add(new PictureBox { Image = success ? ImageResources.GetBitmapResource77() : ImageResources.GetBitmapResource78(), SizeMode = PictureBoxSizeMode.CenterImage, Dock = DockStyle.Fill });
			Button ok = new Button { Text = StringResources.GetLocalizedString026(), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 34 };
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}
}
