/*
 * Runs an action on the thread pool while a modal dialog with a marquee bar blocks the caller,
 * closes the dialog once the action ends, then rethrows any exception on the caller's thread.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Setup;

namespace Helper
{
    public static class ServiceRunner
    {
        /// <summary>Runs <paramref name="action"/> in the background while a small window shows <paramref name="text"/>.</summary>
        public static void Run(string text, IWin32Window owner, Action action)
        {
            Exception error = null;
            using (var form = new Form { Text = LabelSetup.LabelName, FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(320, 90) })
            {
                form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                form.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom });
                // Started from Shown so the form's handle exists before the continuation calls
                // BeginInvoke to close it on the UI thread.
                form.Shown += (sender, e) => Task.Run(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                }).ContinueWith(done => form.BeginInvoke(new Action(form.Close)));
                // Blocks until the continuation closes the form.
                form.ShowDialog(owner);
            }
            if (error != null)
            {
                // Rethrows with the original stack trace kept.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
    }
}
