using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AV.Screens
{
	/// <summary>
	/// Brings the service's messages to the main window's thread. The proxy's engine-message
	/// callback calls Post from its own thread; Post queues the text and posts WM_ENGINE to the
	/// window, whose WndProc calls ProcessMessage, which hands the queue to the registered
	/// callback. Without user32 (Mono) the queue is drained through BeginInvoke instead.
	/// </summary>
	public sealed class MessageHook
	{
		private const int WM_ENGINE = 0x8000 + 1; // WM_APP + 1

		private static readonly ConcurrentQueue<string> Queue = new ConcurrentQueue<string>();

		private static MessageHook current;

		private readonly Control window;

		private IntPtr handle;

		private EngineCallback callback;

		[DllImport("user32.dll")]
		private static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		public MessageHook(Control window)
		{
			this.window = window;
			if (window.IsHandleCreated)
			{
				this.handle = window.Handle;
			}
			window.HandleCreated += (sender, e) => this.handle = window.Handle;
			current = this;
		}

		public void Register(EngineCallback callback)
		{
			this.callback = callback;
		}

		/// <summary>
		/// Called from any thread; messages sent before the window has a hook are dropped.
		/// </summary>
		public static void Post(string message)
		{
			MessageHook hook = current;
			if (hook == null)
			{
				return;
			}
			Queue.Enqueue(message);
			try
			{
				if (PostMessage(hook.handle, WM_ENGINE, IntPtr.Zero, IntPtr.Zero))
				{
					return;
				}
			}
			catch (Exception)
			{
				// No user32 here.
			}
			try
			{
				hook.window.BeginInvoke(new Action(hook.Drain));
			}
			catch (InvalidOperationException)
			{
				// The window is closing or has no handle: the message is dropped with it.
			}
		}

		public void ProcessMessage(ref Message m)
		{
			if (m.Msg == WM_ENGINE)
			{
				this.Drain();
			}
		}

		private void Drain()
		{
			string message;
			while (Queue.TryDequeue(out message))
			{
				this.callback?.Invoke(message);
			}
		}
	}
}
