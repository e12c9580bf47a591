using System.Drawing;
using System.Windows.Forms;

namespace AV.Screens.Buttons
{
    /// <summary>
    /// Check box drawn with its own colours: a box in the border colour that is filled with the
    /// check colour while checked, and the text in ForeColor and the text font.
    /// </summary>
    public class CheckOption : CheckBox
    {
        private const int BoxSize = 13;
        private Color checkColor = SystemColors.Highlight;
        private Color borderColor = SystemColors.ControlDark;

        public Color CheckColor
        {
            get { return checkColor; }
            set { checkColor = value; Invalidate(); }
        }

        public void BorderColor(Color color)
        {
            borderColor = color;
            Invalidate();
        }

        /// <summary>A click checks the option and never unchecks it; the handlers clear the others.</summary>
        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            Checked = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e);
            var box = new Rectangle(Padding.Left, (Height - BoxSize) / 2, BoxSize - 1, BoxSize - 1);
            using (var pen = new Pen(borderColor))
                e.Graphics.DrawRectangle(pen, box);
            if (Checked)
                using (var brush = new SolidBrush(checkColor))
                    e.Graphics.FillRectangle(brush, box.X + 3, box.Y + 3, BoxSize - 6, BoxSize - 6);
            var textArea = new Rectangle(box.Right + 4, 0, Width - box.Right - 4, Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, textArea, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
