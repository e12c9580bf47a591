using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AvSrvEngine;
using Helper;

namespace AV.Screens
{
	/// <summary>
	/// Single instance: a second start sends its command (SendCommand) to the running program, whose
	/// Notifier receives it and runs it. The link is a loopback socket; address and port come from
	/// the settings file (keys ServiceAddress, as the service link, and NotifierPort).
	/// </summary>
	public sealed class Notifier : IDisposable
	{
		public const string PortKey = "NotifierPort";

		public const string DefaultPort = "47813";

		private readonly TcpListener listener;

		/// <summary>
		/// The command runs on the window's thread when onWindowThread is set, else on the
		/// listener's thread.
		/// </summary>
		public Notifier(Control window, Action<string> execute, bool onWindowThread)
		{
			this.listener = new TcpListener(Endpoint());
			try
			{
				this.listener.Start();
			}
			catch (SocketException ex)
			{
				Logger.AppendLine("Notifier: " + ex.Message, ex.StackTrace);
				return;
			}
			new Thread(() => this.Listen(window, execute, onWindowThread)) { IsBackground = true }.Start();
		}

		/// <summary>
		/// Sends a command to the running program; with wait set it returns only once the
		/// receiver has read it.
		/// </summary>
		public static void SendCommand(string command, bool wait)
		{
			try
			{
				using (TcpClient client = new TcpClient())
				{
					IPEndPoint endpoint = Endpoint();
					client.Connect(endpoint.Address, endpoint.Port);
					NetworkStream stream = client.GetStream();
					byte[] data = Encoding.UTF8.GetBytes(command);
					stream.Write(data, 0, data.Length);
					client.Client.Shutdown(SocketShutdown.Send);
					if (wait)
					{
						stream.Read(new byte[1], 0, 1);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.AppendLine("Notifier: " + ex.Message, ex.StackTrace);
			}
		}

		public void Dispose()
		{
			this.listener.Stop();
		}

		private static IPEndPoint Endpoint()
		{
			AvSrvEngine.Settings settings = new AvSrvEngine.Settings(SavapiHelper.SettingsPath);
			settings.Load();
			return new IPEndPoint(IPAddress.Parse(settings.Get(EngineHost.AddressKey, EngineHost.DefaultAddress)), int.Parse(settings.Get(PortKey, DefaultPort)));
		}

		private void Listen(Control window, Action<string> execute, bool onWindowThread)
		{
			try
			{
				while (true)
				{
					using (TcpClient client = this.listener.AcceptTcpClient())
					using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8))
					{
						// The sender shuts its side after the command, which may span lines.
						string command = reader.ReadToEnd();
						if (onWindowThread)
						{
							window.BeginInvoke(execute, command);
						}
						else
						{
							execute(command);
						}
					}
				}
			}
			catch (Exception)
			{
				// Dispose stopped the listener, or the window is gone.
			}
		}
	}
}
