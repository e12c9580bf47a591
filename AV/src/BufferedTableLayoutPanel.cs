/*
 * TableLayoutPanel that paints itself with double buffering and drawing done only in WM_PAINT to
 * reduce flicker on redraw and resize, and has zero outer margin.
 */
using System.Windows.Forms;

public sealed class BufferedTableLayoutPanel : TableLayoutPanel {
    public BufferedTableLayoutPanel() {
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
            ControlStyles.Selectable | ControlStyles.UserMouse |
            ControlStyles.SupportsTransparentBackColor |
            ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
    }
}
