using System.Drawing;
using System.Windows.Forms;

namespace AV.Screens.Buttons
{
    /// <summary>Panel that can draw a one-pixel border in its own colour.</summary>
    public class BadgePanel : Panel
    {
        public Color BorderColor { get; set; }
        public bool DrawBorder { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DrawBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }
    }
}
