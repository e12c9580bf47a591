using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Setup;

namespace Helper
{
    /// <summary>The start-up window a user's start shows until the main window is built.</summary>
    public static class Startup
    {
        private static readonly ManualResetEvent Initialized = new ManualResetEvent(false);

        /// <summary>Shows the start-up window until <see cref="Initialize"/> (runs on its own thread).</summary>
        public static void ShowWindow()
        {
            using (var form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, Size = new Size(320, 120), ShowInTaskbar = false, TopMost = true, BackColor = Theme.PanelBackground })
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                form.Controls.Add(new Label { Text = LabelSetup.LabelName, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(StringTable.GetString(600583979), 16f), ForeColor = Theme.DarkBase });
                timer.Tick += (sender, e) =>
                {
                    if (Initialized.WaitOne(0))
                    {
                        form.Close();
                    }
                };
                timer.Start();
                Application.Run(form);
            }
        }

        /// <summary>The main window is built: the start-up window closes.</summary>
        public static void Initialize()
        {
            Initialized.Set();
        }
    }
}
