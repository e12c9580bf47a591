using System.Windows.Forms;

/// <summary>
///  Creates a flow layout panel w/ double buffering
/// </summary>
sealed class BufferedFlowPanel : FlowLayoutPanel {
    /// <summary>
    /// Painting everything in WM_PAINT into an off-screen buffer avoids flicker when children
    /// redraw or resize.
    /// </summary>
    public BufferedFlowPanel() {
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
            ControlStyles.Selectable | ControlStyles.UserMouse |
            ControlStyles.SupportsTransparentBackColor |
            ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        Margin = new Padding(0, 0, 0, 0);
    }
}
