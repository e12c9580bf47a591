using System.Drawing;
using System.Windows.Forms;
using Setup;

namespace AV.Screens
{
	/// <summary>
	/// A message with an OK button (infoOnly), or a question answered with Yes or No.
	/// </summary>
	public sealed class MessageDialog : Form
	{
		private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 46, Padding = new Padding(8) };

		public MessageDialog(string text, bool infoOnly)
		{
			Text = LabelSetup.LabelName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 160);
			BackColor = Theme.PanelBackground;
			Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(12), ForeColor = Theme.DarkBase });
			Controls.Add(this.buttons);
			if (infoOnly)
			{
				AcceptButton = this.AddButton(StringResources.GetLocalizedString026(), DialogResult.OK);
				return;
			}
			// The same Yes and No texts as the scan dialog.
			AcceptButton = this.AddButton(StringResources.GetLocalizedString375(), DialogResult.Yes);
			CancelButton = this.AddButton(StringResources.GetLocalizedString057(), DialogResult.No);
		}

		private Button AddButton(string text, DialogResult result)
		{
			Button button = new Button { Text = text, DialogResult = result, AutoSize = true };
			this.buttons.Controls.Add(button);
			return button;
		}
	}
}
