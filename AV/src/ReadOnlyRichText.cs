using System.Windows.Forms;

/// <summary>
/// Provides a class for labels that does not flash or lose transparency.
/// </summary>
public sealed class ReadOnlyRichText : RichTextBox
{

	public ReadOnlyRichText() : base()
	{
		// Not selectable and, with the WndProc filter, never focused, so clicks do not show a
		// caret or move focus away from other controls.
		this.SetStyle(ControlStyles.Selectable, false);
		this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		this.BackColor = System.Drawing.Color.Transparent;
		this.ReadOnly = true;
		this.Cursor = Cursors.Arrow;
	}

	protected override CreateParams CreateParams
	{
		get {
			// Return the required creation parameters
			CreateParams cp = base.CreateParams;
			// WS_EX_TRANSPARENT
            cp.ExStyle = cp.ExStyle | 0x20;
			return cp;
		}
	}

	protected override void WndProc(ref Message m)
	{
		// Prevent focus by not passing WM_SETFOCUS to the base class
		if (m.Msg != 7) {
			base.WndProc(ref m);
		}
	}

}
