using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace AV.Screens.Buttons
{
    /// <summary>
    /// WPF number box with up and down arrows, hosted in an ElementHost; it counts the days
    /// that history or quarantine items are kept.
    /// </summary>
    public class CustomCounter : Border
    {
        // Zero days is each dialog's other option ("delete/keep all"), so the counter starts at one.
        private const int Minimum = 1;

        private readonly TextBox box = new TextBox { BorderThickness = new Thickness(0), VerticalContentAlignment = VerticalAlignment.Center, HorizontalContentAlignment = HorizontalAlignment.Center };
        private int maximum = int.MaxValue;

        public CustomCounter()
        {
            var arrows = new UniformGrid { Rows = 2, Columns = 1 };
            arrows.Children.Add(Arrow("\u25B2", 1));
            arrows.Children.Add(Arrow("\u25BC", -1));
            DockPanel.SetDock(arrows, Dock.Right);
            var panel = new DockPanel();
            panel.Children.Add(arrows);
            panel.Children.Add(box);
            Child = panel;
            Background = Brushes.White;
            BorderBrush = new SolidColorBrush(Color.FromRgb(209, 217, 224));
            BorderThickness = new Thickness(1);
            // A typed value is shown within the limits once the box loses the focus.
            box.LostKeyboardFocus += (s, e) => SetValue(GetValue());
        }

        public void SetMaximum(int maximum) { this.maximum = maximum; }

        public void SetValue(int value) { box.Text = Limit(value).ToString(); }

        /// <summary>The number in the box, kept within the limits; text that is no number counts as the minimum.</summary>
        public int GetValue()
        {
            int value;
            int.TryParse(box.Text, out value);
            return Limit(value);
        }

        private int Limit(int value) { return Math.Max(Minimum, Math.Min(maximum, value)); }

        private RepeatButton Arrow(string glyph, int step)
        {
            var button = new RepeatButton { Content = glyph, FontSize = 7, Width = 16, Focusable = false };
            button.Click += (s, e) => SetValue(GetValue() + step);
            return button;
        }
    }
}
