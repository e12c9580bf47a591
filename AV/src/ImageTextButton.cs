using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Provides a class that handles buttons of type image
/// </summary>
public sealed class ImageTextButton : PictureBox
{

	#region " Private Fields "

    private bool isChecked;
    private bool isAutoSize;
    private bool isHovered;
    private bool isPressed;
    private string text;
    /// <summary>
    /// Default font and colours come from the theme; the colour setters redraw, but
    /// HoverColorEnabled and IsToggle do not.
    /// </summary>
    private Font textFont = new Font(StringTable.GetString(600583979), 9.0f, FontStyle.Regular, GraphicsUnit.Point);
    private Color textColor = Theme.ButtonTheme.Text;
    private Color checkedTextColor = Theme.ButtonTheme.CheckedText;
    private Color disabledTextColor = Theme.ButtonTheme.DisabledText;
    private Color hoverTextColor = Theme.ButtonTheme.HoverText;
    private System.Drawing.ContentAlignment textAlignment = ContentAlignment.MiddleCenter;
    private System.Drawing.Image hoverImage;
    private System.Drawing.Image checkedImage;
    private System.Drawing.Image disabledImage;
    private System.Drawing.Image normalImage;
    private bool hoverColorEnabled;
    private bool isToggle;

	#endregion

	#region " Constructors "

	public ImageTextButton() : base()
	{
		this.SizeMode = PictureBoxSizeMode.StretchImage;
	}

	#endregion

	#region " Public Properties "

	// <summary>
	// Hover image
	// </summary>
	public Image HoverImage { get
	{
		return hoverImage;
	}
	/// <summary>
	/// Setting a state image does not change the image on show; it takes effect on the next mouse
	/// or enabled change.
	/// </summary>
	set
	{
		hoverImage = value;
	}
	}

	// <summary>
	// Checked or pressed image
	// </summary>
	public Image CheckedImage { get
	{
		return checkedImage;
	}
	set
	{
		checkedImage = value;
	}
	}

	// <summary>
	// Disabled image
	// </summary>
	public Image DisabledImage { get
	{
		return disabledImage;
	}
	set
	{
		disabledImage = value;
	}
	}

	// <summary>
	// Normal image
	// </summary>
	public Image NormalImage { get
	{
		return normalImage;
	}
	set
	{
		normalImage = value;
	}
	}

	// <summary>
	// Image text
	// </summary>
	[Browsable(true), Category("Appearance"), Description("Text to draw over the control")]
	public override string Text {
		get { return text; }
		set {
			text = value;
			// Autosize changes only the width, measured with the current font; changing the font
			// later does not resize again.
			if (isAutoSize) {
				// Resize image
				ResizeToText();
			}
			// Redraw image
			this.Invalidate();
		}
	}

	// <summary>
	// Determines if the width of the image follows its text
	// </summary>
	public bool IsAutoSize { get
	{
		return isAutoSize;
	}
	set
	{
		isAutoSize = value;
		if (isAutoSize) {
			// Resize image
			ResizeToText();
		}
		// Redraw image
		this.Invalidate();
	}
	}

	// <summary>
	// Text font
	// </summary>
	public Font TextFont { get
	{
		return textFont;
	}
	set
	{
		textFont = value;
		// Redraw image
		this.Invalidate();
	}
	}

	// <summary>
	// Text image color
	// </summary>
	public Color TextColor { get
	{
		return textColor;
	}
	set
	{
		textColor = value;
		// Redraw image
		this.Invalidate();
	}
	}

	// <summary>
	// Text image color when checked or pressed
	// </summary>
	public Color CheckedTextColor { get
	{
		return checkedTextColor;
	}
	set
	{
		checkedTextColor = value;
		// Redraw image
		this.Invalidate();
	}
	}

	// <summary>
	// Disable text color
	// </summary>
	public Color DisabledTextColor { get
	{
		return disabledTextColor;
	}
	set
	{
		disabledTextColor = value;
		// Redraw image
		this.Invalidate();
	}
	}

	// <summary>
	// Image text alignment
	// </summary>
	public ContentAlignment TextAlignment { get
	{
		return textAlignment;
	}
	set
	{
		textAlignment = value;
		// Redraw image
		this.Invalidate();
	}
	}

	// <summary>
	// Determines if the image support text change on hover and others states
	// </summary>
	public bool HoverColorEnabled { get
	{
		return hoverColorEnabled;
	}
	set
	{
		hoverColorEnabled = value;
	}
	}

	// <summary>
	// Determines if the image can be checked
	// </summary>
	public bool IsToggle { get
	{
		return isToggle;
	}
	set
	{
		isToggle = value;
	}
	}

	// <summary>
	// Determines if the image is checked
	// </summary>
	public bool IsChecked { get
	{
		return isChecked;
	}
	set
	{
		// If the state does not change exits the function
		if (isChecked == value) {
			// Skipping an unchanged state avoids replacing a hover image with the normal one.
			return;
		}
		// Set its new state
		this.isChecked = value;
		// Change the image accordingly
		this.Image = isChecked ? CheckedImage : NormalImage;
		// Redraw the image
		this.Invalidate();
	}
	}

	#endregion

	#region " Events "

	/// <summary>
	/// Raises the MouseEnter event
	/// </summary>
	protected override void OnMouseEnter(System.EventArgs e)
	{
		base.OnMouseEnter(e);
        // Without a hover image the image on show stays.
        if (this.Enabled && HoverImage != null) {
			this.Image = HoverImage;
		}
		isHovered = true;
	}

	/// <summary>
	/// Raises the MouseLeave event
	/// </summary>
	protected override void OnMouseLeave(System.EventArgs e)
	{
		base.OnMouseLeave(e);
        if (this.Enabled) {
			this.Image = isChecked ? CheckedImage : NormalImage;
		}
		isHovered = false;
	}

	/// <summary>
	/// Raises the MouseDown event
	/// </summary>
	protected override void OnMouseDown(MouseEventArgs e)
	{
		base.OnMouseDown(e);
		// The pressed image is the checked image, and it is set even when the control is disabled.
		this.Image = CheckedImage;
		isPressed = true;
		isHovered = false;
	}

	/// <summary>
	/// Raises the MouseUp event
	/// </summary>
	protected override void OnMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e);
		isPressed = false;
	}

	/// <summary>
	/// Raises the Click event
	/// </summary>
	protected override void OnClick(EventArgs e)
	{
		// The checked state is set first so a non-toggle button passes through the checked image
		// before reverting, and the flags reset after Click so handlers still see the pressed
		// state.
		this.IsChecked = true;
		// If the control is enabled and cannot stay checked, switch back to the not pressed state
		if (this.Enabled) {
			if (!this.IsToggle) {
				this.Image = NormalImage;
				isChecked = false;
			}
		}
		base.OnClick(e);
		isPressed = false;
		isHovered = false;
	}

	// <summary>
	// Handles the states switching depending on the enabled state
	// </summary>
	protected override void OnEnabledChanged(EventArgs e)
	{
		base.OnEnabledChanged(e);
        // A control with no image yet keeps none, so enabling or disabling does not show an image
        // before one is assigned.
        if (this.Image == null) {
			return;
		}
        if (this.Enabled) {
			this.Image = isChecked ? CheckedImage : NormalImage;
		} else {
            // Without a disabled image the normal image is used, so disabled state then shows only
            // through the text colour.
            this.Image = DisabledImage ?? NormalImage;
		}
	}

	// <summary>
	// Raises the paint event
	// </summary>
	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		// Text in the button does not exist do nothing
		if (string.IsNullOrEmpty(text)) {
			return;
		}
		// Text canvas
		RectangleF textBounds = new Rectangle(this.Margin.Left, this.Margin.Top, this.ClientRectangle.Width - this.Margin.Left - this.Margin.Right, this.ClientRectangle.Height - this.Margin.Top - this.Margin.Bottom);
		// Only hover the color
		if (this.HoverColorEnabled == false) {
			// This overwrites the stored checked colour for good; turning hover colours on later
			// does not bring the earlier value back.
			checkedTextColor = textColor;
		}
		// Text color
		Color color = textColor;
		// Switch color as per the state if has been selected and not hovering or it is being selected and releasing
		if (isChecked && isHovered == false || isPressed) {
			color = checkedTextColor;
		}
		// Switch to hover color if the text is expected to change
		if (isHovered && HoverColorEnabled) {
			color = hoverTextColor;
		}
		// Draw the text
        using (Brush brush = new SolidBrush(this.Enabled ? color : disabledTextColor)) {
			StringFormat sf = new StringFormat();
			try {
                sf.Alignment = Theme.ToHorizontalAlignment(textAlignment);
                sf.LineAlignment = Theme.ToVerticalAlignment(textAlignment);
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.DrawString(text, textFont, brush, textBounds, sf);
            } finally {
				sf.Dispose();
			}
		}
	}

	#endregion

	#region " Private Services "

	/// <summary>
	/// Resizes the image depending on the text (auto-format)
	/// </summary>
	private void ResizeToText()
	{
		// Get the text size of the text given to the image
        Size size = TextRenderer.MeasureText(text, textFont);
		// The width follows the text plus the margins
		this.Width = size.Width + this.Margin.Left + this.Margin.Right;
	}

	// <summary>
	// Determines if a font can be applied to the button without breaking the button text
	// </summary>
	public bool TextFits(Font font)
	{
		// Measures the length of the text with the given font
		return TextRenderer.MeasureText(text, font).Width < this.Width - this.Margin.Left - this.Margin.Right;
	}

	#endregion

}
