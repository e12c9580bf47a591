/*
 * Rounded WPF button that colours itself by state and runs the delegate given to SetClickAction on
 * a click. Pressed colours win over hover colours, which win over the normal ones. The pressed
 * flag is set by a left-button press. It is cleared by the release, by the mouse leaving, and by
 * an enable or disable. So a release is a click only when the press began on the button and the
 * mouse never left in between. Every state change ends in ApplyColors, which reads the six colours
 * stored by Configure; until Configure runs they are all default, transparent colours.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AV.Screens.Buttons
{
    /// <summary>
    /// Rounded WPF button hosted in an ElementHost: Configure sets its style, SetClickAction what a
    /// click runs.
    /// </summary>
    public class RoundButton : Border
    {
        public delegate void ButtonClickDelegate();

        private readonly TextBlock label = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        private Color background, border, hoverBorder, hoverBackground, pressedBackground, pressedBorder;
        private bool pressed;

        public RoundButton()
        {
            Child = label;
            Cursor = Cursors.Hand;
            // Half opacity marks a disabled button; clearing pressed keeps a press made before the
            // change from turning into a click later.
            IsEnabledChanged += (s, e) => { Opacity = IsEnabled ? 1 : 0.5; pressed = false; ApplyColors(); };
        }

        /// <summary>Runs when the button is clicked.</summary>
        public ButtonClickDelegate ButtonClickFunction { get; set; }

        public void SetClickAction(ButtonClickDelegate handler) { ButtonClickFunction = handler; }

        /// <summary>
        /// Sets size, text and colours: the normal ones, those while the mouse is over the button
        /// and those while it is pressed.
        /// </summary>
        public void Configure(int width, int height, int fontSize, string text, Color foreground, Color background, Color border, int borderThickness, Color hoverBorder, Color hoverBackground, Color pressedBackground, Color pressedBorder)
        {
            Width = width;
            Height = height;
            // Half the height as radius rounds the ends fully, e.g. height 30 gives radius 15.
            CornerRadius = new CornerRadius(height / 2.0);
            BorderThickness = new Thickness(borderThickness);
            label.FontSize = fontSize;
            label.Text = text;
            label.Foreground = new SolidColorBrush(foreground);
            this.background = background;
            this.border = border;
            this.hoverBorder = hoverBorder;
            this.hoverBackground = hoverBackground;
            this.pressedBackground = pressedBackground;
            this.pressedBorder = pressedBorder;
            // Applied at once, so a button configured while under the mouse shows its hover
            // colours straight away.
            ApplyColors();
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            ApplyColors();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            pressed = false;
            ApplyColors();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            pressed = true;
            ApplyColors();
        }

        /// <summary>A press and release both on the button is a click.</summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (!pressed) return;
            pressed = false;
            ApplyColors();
            // Colours are reset before the action runs, so an action that disables or hides the
            // button leaves it in its normal look.
            ButtonClickFunction?.Invoke();
        }

        private void ApplyColors()
        {
            // Hover counts only while enabled, so a disabled button keeps its normal colours even
            // under the mouse.
            bool hover = IsEnabled && IsMouseOver;
            Background = new SolidColorBrush(pressed ? pressedBackground : hover ? hoverBackground : background);
            BorderBrush = new SolidColorBrush(pressed ? pressedBorder : hover ? hoverBorder : border);
        }
    }
}
