using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AV.Screens.Buttons
{
    /// <summary>
    /// Rounded WPF text box hosted in an ElementHost.
    /// </summary>
    public class CustomTextBox : Border
    {
        public delegate void TextChangedEventHandler();

        /// <summary>Raised whenever the text changes, by typing or by SetText.</summary>
        public event TextChangedEventHandler TextChanged;

        private readonly TextBox box = new TextBox { BorderThickness = new Thickness(0), Background = Brushes.Transparent, VerticalContentAlignment = VerticalAlignment.Center };

        public CustomTextBox()
        {
            Child = box;
            Background = Brushes.White;
            BorderBrush = new SolidColorBrush(Color.FromRgb(209, 217, 224));
            BorderThickness = new Thickness(1);
            box.TextChanged += (s, e) => TextChanged?.Invoke();
        }

        /// <summary>
        /// Sets size, corner radius and text. No caller's code shows what the three flags do
        /// (both screens pass false for the first and last), so they are not used.
        /// </summary>
        public void Configure(int width, int height, int cornerRadius, bool flag1, bool flag2, string text, bool flag3)
        {
            Width = width;
            Height = height;
            CornerRadius = new CornerRadius(cornerRadius);
            Padding = new Thickness(cornerRadius, 0, cornerRadius, 0);
            SetText(text);
        }

        public string GetText() { return box.Text; }

        public void SetText(string text) { box.Text = text; }

        public void SetTextMaxLength(int length) { box.MaxLength = length; }

        /// <summary>Focuses the box with the caret after the last character, where typing goes on.</summary>
        public void SetFocus()
        {
            box.Focus();
            box.CaretIndex = box.Text.Length;
        }
    }
}
