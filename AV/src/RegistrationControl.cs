/*
 * Runs the licence activation screen: it lays out localized text, a key box and Buy/Activate
 * buttons, then checks and activates an entered key. A click on Activate checks the key length,
 * puts dashes into a 25-character key and passes it to a background worker for an online check,
 * while the UI thread pumps messages until the worker ends. On online success the completion
 * handler stores the key and a hash of it in the registry and AppData files, enables the key
 * offline, then turns on protection and refreshes the main window. Each failure shows a
 * KeyResultDialog built with false, wrapped in ShowFloatingBar/HideFloatingBar.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Microsoft.Win32;
using AV.Screens;
using AV.Screens.Buttons;
using UrlOpener;
using Helper;
using Setup;

public sealed partial class RegistrationControl : UserControl, IContentPanel
{
	private MainWindow mainWindow;
	/// <summary>
	/// Runs the online key check off the UI thread; its IsBusy flag also stops OnActivateClick from
	/// starting a second activation while one is running.
	/// </summary>
	private System.ComponentModel.BackgroundWorker bkActivate = null;
	private System.ComponentModel.IContainer components = null;
	private PictureBox pbLogo;
	private TableLayoutPanel tlLogo;
	private ReadOnlyRichText rbLicenceInfo;
	private ElementHost ehBuy;
	private RoundButton btnBuy;
	private ReadOnlyRichText rbInput;
	private Label lblHint;
	private ElementHost ehActivate;
	private RoundButton btnActivate;
	private Label lblSelectFile;
	private ElementHost tbPass;
	private Panel panel1;
	private TableLayoutPanel tlInput;
	private CustomTextBox tbInput;
	/// <summary>
	/// These user32 imports back TranslateKeyToChar, which turns a key press into the character the
	/// current keyboard layout would type.
	/// </summary>
	[DllImport("user32.dll")]
	public static extern int ToUnicode(uint virtualKeyCode, uint scanCode, byte[] keyboardState, [Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder receivingBuffer, int bufferSize, uint flags);
	[DllImport("user32.dll")]
	public static extern bool GetKeyboardState(byte[] lpKeyState);
	[DllImport("user32.dll")]
	public static extern uint MapVirtualKey(uint uCode, MapType uMapType);
	public RegistrationControl()
	{
		InitializeComponent();
		this.BackColor = this.panel1.BackColor = Theme.PanelBackground;
		this.SetTexts();
		this.bkActivate = new BackgroundWorker();
		this.bkActivate.DoWork += new DoWorkEventHandler(OnActivationDoWork);
		this.bkActivate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnActivationCompleted);
		this.btnActivate.ButtonClickFunction = new RoundButton.ButtonClickDelegate(OnActivateClick);
		this.btnBuy.ButtonClickFunction = new RoundButton.ButtonClickDelegate(OnBuyClick);
		this.tbInput.TextChanged += new CustomTextBox.TextChangedEventHandler(OnInputTextChanged);
		this.tbInput.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(OnInputPreviewKeyDown);
		// 29 is the dashed key form: 25 key characters plus four dashes, as built in
		// OnActivateClick.
		this.tbInput.SetTextMaxLength(29);
		this.SetColor();
	}

	public MainWindow MainWindow
	{
		get
		{
			return this.mainWindow;
		}
		set
		{
			this.mainWindow = value;
		}
	}

	/// <summary>
	/// The chained assignment gives lblSelectFile, rbInput and lblHint the same Theme.DarkBase
	/// color.
	/// </summary>
	private void SetColor()
	{
		Label colorlabel = this.lblHint;
		Color color;
		this.lblSelectFile.ForeColor = color = this.rbInput.ForeColor = Theme.DarkBase;
		colorlabel.ForeColor = color;
	}

	/// <summary>
	/// Each run is added by setting selection color, alignment and font, then SelectedText, which
	/// inserts at the caret with that formatting; the three runs must stay in this order because
	/// each one lands after the one before it.
	/// </summary>
	private void RegistrationControl_Load(object sender, EventArgs e)
	{
		this.rbLicenceInfo.Clear();
		this.rbLicenceInfo.SelectionColor = Theme.DarkBase;
		this.rbLicenceInfo.SelectionAlignment = HorizontalAlignment.Center;
		this.rbLicenceInfo.SelectionFont = new Font("Segoe UI", 11, FontStyle.Regular, GraphicsUnit.Point);
		this.rbLicenceInfo.SelectedText = string.Format(StringResources.GetLocalizedString378(), AppConstants.AppFolderName);
		this.rbLicenceInfo.SelectionColor = Theme.OrangeHover;
		this.rbLicenceInfo.SelectionAlignment = HorizontalAlignment.Center;
		this.rbLicenceInfo.SelectionFont = new Font("Segoe UI", 9, FontStyle.Bold, GraphicsUnit.Point);
		this.rbLicenceInfo.SelectedText = StringResources.GetLocalizedString028().ToUpper();
		this.rbLicenceInfo.SelectionColor = Theme.DarkBase;
		this.rbLicenceInfo.SelectionAlignment = HorizontalAlignment.Center;
		this.rbLicenceInfo.SelectionFont = new Font("Segoe UI", 11, FontStyle.Regular, GraphicsUnit.Point);
		this.rbLicenceInfo.SelectedText = StringResources.GetLocalizedString046();
		string thirdtext = string.Format(StringResources.GetLocalizedString245(), AppConstants.AppFolderName);
		// Outside sq-AL the text from the first comma on is re-selected and set in 9pt bold;
		// selecting thirdtext.Length characters from the comma covers the rest of the text. For
		// sq-AL the whole text stays 11pt regular.
		if (Helper.Helper.MyCultureInfo() != "sq-AL")
		{
			this.rbInput.Clear();
			this.rbInput.SelectionColor = Theme.DarkBase;
			this.rbInput.SelectionAlignment = HorizontalAlignment.Center;
			this.rbInput.SelectionFont = new Font("Segoe UI", 11, FontStyle.Regular, GraphicsUnit.Point);
			this.rbInput.Text = thirdtext;
			this.rbInput.Select(thirdtext.IndexOf(','), thirdtext.Length);
			this.rbInput.SelectionColor = Theme.DarkBase;
			this.rbInput.SelectionAlignment = HorizontalAlignment.Center;
			this.rbInput.SelectionFont = new Font("Segoe UI", 9, FontStyle.Bold, GraphicsUnit.Point);
		}
		else
		{
			this.rbInput.Clear();
			this.rbInput.SelectionColor = Theme.DarkBase;
			this.rbInput.SelectionAlignment = HorizontalAlignment.Center;
			this.rbInput.SelectionFont = new Font("Segoe UI", 11, FontStyle.Regular, GraphicsUnit.Point);
			this.rbInput.Text = thirdtext;
		}
	}

	private void SetTexts()
	{
		this.lblHint.Text = StringResources.GetLocalizedString246() + ":";
		this.lblSelectFile.Text = StringResources.GetLocalizedString247();
		this.btnBuy.Configure(120, 34, 14, StringResources.GetLocalizedString296(), System.Windows.Media.Colors.White, ColorConverter.ToMediaColor(Theme.OrangeHover), ColorConverter.ToMediaColor(Theme.OrangeHover), 0, ColorConverter.ToMediaColor(Theme.OrangeLight), ColorConverter.ToMediaColor(Theme.OrangeLight), ColorConverter.ToMediaColor(Theme.OrangePressed), ColorConverter.ToMediaColor(Theme.OrangePressed));
		this.btnActivate.Configure(120, 34, 14, StringResources.GetLocalizedString024(), ColorConverter.ToMediaColor(Theme.OrangeHover), Theme.MediaWhite, ColorConverter.ToMediaColor(Theme.OrangeHover), 1, ColorConverter.ToMediaColor(Theme.OrangeLight), Theme.MediaWhite, Theme.MediaWhite, ColorConverter.ToMediaColor(Theme.OrangePressed));
		// 433x34 matches the size of the tbPass host that holds this box.
		this.tbInput.Configure(433, 34, 7, false, false, string.Empty, false);
	}

	/// <summary>
	/// Space is swallowed both while it is held down and when it is the pressed key, so no space
	/// reaches the key text.
	/// </summary>
	private void OnInputPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
	{
		if (Keyboard.IsKeyDown(Key.Space))
		{
			e.Handled = true;
			return;
		}
		else if (e.Key == Key.Space)
		{
			e.Handled = true;
			return;
		}
		else
		{
			// At the 29-character limit, an alphanumeric key drops the last character first, so the
			// new keystroke replaces it instead of being rejected by the length limit. Backspace is
			// left to the text box.
			if (this.tbInput.GetText().Length == 29)
			{
				// Example: the text is 29 characters long and 'A' is pressed, so the last
				// character is cut to leave 28 and the 'A' then brings it back to 29. A key that
				// yields no letter or digit returns without marking the event handled.
				if (Regex.IsMatch(TranslateKeyToChar(e.Key).ToString(), @"[0-9a-zA-Z]"))
				{
					this.tbInput.SetText(this.tbInput.GetText().Remove(this.tbInput.GetText().Length - 1, 1));
					this.tbInput.SetFocus();
				}
				else
				{
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// Maps the WPF key to a virtual key and scan code and reads the whole keyboard state, so Shift
	/// and Caps Lock count, then asks ToUnicode for the character. Results of 0 (no character) and
	/// -1 (dead key) leave a space, which fails the alphanumeric test in the caller; a result of 2
	/// or more returns only the first character.
	/// </summary>
	public static char TranslateKeyToChar(Key theKey)
	{
		char vChar = ' ';
		int vKKey = KeyInterop.VirtualKeyFromKey(theKey);
		byte[] vState = new byte[256];
		RegistrationControl.GetKeyboardState(vState);
		uint scanCode = RegistrationControl.MapVirtualKey((uint)vKKey, MapType.MAPVK_VK_TO_VSC);
		StringBuilder vKeys = new StringBuilder(2);
		switch (RegistrationControl.ToUnicode((uint)vKKey, scanCode, vState, vKeys, vKeys.Capacity, 0))
		{
			case 1:
				{
					vChar = vKeys[0];
					break;
				}
			case -1:
				break;
			case 0:
				break;

			default:
				{
					vChar = vKeys[0];
					break;
				}
		}
		return vChar;
	}

	private void OnInputTextChanged()
	{
		checkActivationButtonStatus();
	}

	/// <summary>
	/// Lengths other than 25 or 29 show the failure dialog at once, without an online check.
	/// </summary>
	private void OnActivateClick()
	{
		if (bkActivate.IsBusy)
		{
			return;
		}
		try
		{
			if (tbInput.GetText().Length != 25 && tbInput.GetText().Length != 29)
			{
				MainWindow avform = this.MainWindow;
				if (avform != null)
				{
					avform.ShowFloatingBar();
				}
				KeyResultDialog resultDialog = new KeyResultDialog(false)
				{
					Owner = this.MainWindow,
					StartPosition = FormStartPosition.CenterParent,
				};
				resultDialog.BringToFront();
				resultDialog.ShowDialog();
				this.MainWindow?.HideFloatingBar();
				Focus();
				return;
			}
			string tbText = string.Empty;
			// Puts a dash before every sixth character. groupLength resets to 1, not 0, because d
			// already opens the new group: "ABCDEFGHIJKLMNOPQRSTUVWXY" becomes
			// "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY". A 29-character entry is passed on as typed.
			if (tbInput.GetText().Length == 25)
			{
				int groupLength = 0;
				foreach (char d in tbInput.GetText())
				{
					if (groupLength == 5)
					{
						tbText += @"-";
						tbText += d.ToString();
						groupLength = 1;
					}
					else
					{
						tbText += d.ToString();
						groupLength++;
					}
				}
			}
			else
			{
				tbText = tbInput.GetText();
			}
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			bkActivate.RunWorkerAsync(tbText);
			// RunWorkerCompleted is posted to the UI thread, and IsBusy stays true until it runs,
			// so the completion handler and its dialogs run inside one of these DoEvents calls.
			// The finally block resets the cursor only after that.
			while (bkActivate.IsBusy)
			{
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void OnBuyClick()
	{
		UrlOpener.Reviver.OpenReviverUrl(ReviverType.RenewNew, Global.BuyLink);
	}

	private void OnBuyLabelClick(object sender, EventArgs e)
	{
		UrlOpener.Reviver.OpenReviverUrl(ReviverType.RenewNew, Global.BuyLink);
	}

	public void ClearKeyEntry()
	{
		this.tbInput.SetText(string.Empty);
		this.checkActivationButtonStatus();
	}

	/// <summary>
	/// Any non-empty text enables Activate; the length check happens on click.
	/// </summary>
	private void checkActivationButtonStatus()
	{
		this.btnActivate.IsEnabled = this.tbInput.GetText() != string.Empty;
	}

	/// <summary>
	/// Runs on a worker thread. An empty or missing argument leaves the default (null, -1), which
	/// the completion handler treats as failure because Item1 is not "success".
	/// </summary>
	private void OnActivationDoWork(object sender, DoWorkEventArgs e)
	{
		Tuple<string, double> returndata = new Tuple<string, double>(null, -1);
		string regname = e.Argument as string;
		if (!string.IsNullOrEmpty(regname))
		{
			returndata = UrlOpener.Registration.OnlineCheckKey(regname);
		}
		e.Result = returndata;
	}

	private void OnActivationCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// Only an exact "success" from the online check goes on to local activation.
		if (((Tuple<string, double>)e.Result).Item1 != "success")
		{
			MainWindow avform = this.MainWindow;
			if (avform != null)
			{
				avform.ShowFloatingBar();
			}
			KeyResultDialog resultDialog = new KeyResultDialog(false)
			{
				Owner = this.MainWindow,
				StartPosition = FormStartPosition.CenterParent,
			};
			resultDialog.BringToFront();
			resultDialog.ShowDialog();
			this.MainWindow?.HideFloatingBar();
			Focus();
			return;
		}
		// The raw text box text is used here, not the dashed form sent online, so a 25-character
		// key is stored without dashes.
		bool activationresult = this.ActivateKey(tbInput.GetText());
		// Set before the popup task below reads it. Only the success path gets that far, so the
		// task's last argument is always false there.
		Global.IsRegistered = activationresult;
		if (activationresult)
		{
			MainWindow avform = this.MainWindow;
			if (avform != null)
			{
				avform.ShowFloatingBar();
			}
			KeyResultDialog resultDialog = new KeyResultDialog(true)
			{
				Owner = this.MainWindow,
				StartPosition = FormStartPosition.CenterParent,
			};
			resultDialog.BringToFront();
			resultDialog.ShowDialog();
			this.MainWindow?.HideFloatingBar();
			Focus();
		}
		else
		{
			MainWindow avform = this.MainWindow;
			if (avform != null)
			{
				avform.ShowFloatingBar();
			}
			KeyResultDialog resultDialog = new KeyResultDialog(false)
			{
				Owner = this.MainWindow,
				StartPosition = FormStartPosition.CenterParent,
			};
			resultDialog.BringToFront();
			resultDialog.ShowDialog();
			this.MainWindow?.HideFloatingBar();
			Focus();
			return;
		}
		// After success the steps run in order: dashboard and Buy button update, Reviver config
		// refresh, protection on in settings, status monitor and proxy, popup task rebuild, then
		// navigation to the home page.
		this.MainWindow?.dashboardPanel.SetRegistered(activationresult);
		this.MainWindow?.UpdateBuyButtonVisibility();
		Reviver.GetReviverConfig();
		Global.Settings.ApEnabled = true;
		this.MainWindow.GetStatusMonitor().SetProtectionState(true);
		Global.Proxy.SetApEnable(true);
		//change the sceduled task for the new splash popup time
		ScheduledTasks.CreatePopupTask(Global.SplashPopupTime, null, !Global.IsRegistered && Global.Settings.ExpNotification);
		this.MainWindow?.NavigateToPanel(MainWindow.PanelId.Homepage, null, false);
	}

	/// <summary>
	/// Hashes the key with this machine's id, stores the key and the hash, marks the machine as
	/// registered offline, then returns EnableKey's result with the online check turned off.
	/// </summary>
	private bool ActivateKey(string key)
	{
		string id = Helper.Helper.ComputerId;
		byte[] bkey = UrlOpener.Registration.CreateHash(key, id);
		SaveLabelRegOffline(key);
		SaveAVRegOffline(UrlOpener.Registration.ByteArrToString(bkey));
		Helper.Helper.SaveRegistrationOffline(true);
		return UrlOpener.Registration.EnableKey(key, useOnlineCheck: false);
	}

	/// <summary>
	/// Writes the value to RegData under HKCU\Software\&lt;LabelNameNoSpace&gt; and overwrites
	/// AppData\regdata.info. Any exception is logged and not rethrown, so ActivateKey carries on
	/// even if saving fails.
	/// </summary>
	private static void SaveAVRegOffline(string encryptedRegData)
	{
		try
		{
			//saving in reg
			RegistryKey softwarekey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(string.Format(@"Software\{0}", LabelSetup.LabelNameNoSpace));
			if (softwarekey != null)
			{
				softwarekey.SetValue("RegData", encryptedRegData);
				softwarekey.Close();
			}
			//saving in file
			using (StreamWriter outfile = new StreamWriter(Path.Combine(Helper.Helper.AppData, "regdata.info")))
			{
				outfile.Write(encryptedRegData);
			}
		}
		catch (Exception ex)
		{
			Logger.AppendLine(@"[Exception: AppData save failed]" + ex, string.Empty);
		}
	}

	/// <summary>
	/// Same as SaveAVRegOffline, but stores the plain key in the Key value and key.info.
	/// </summary>
	private static void SaveLabelRegOffline(string key)
	{
		try
		{
			//saving in reg
			RegistryKey softwarekey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(string.Format(@"Software\{0}", LabelSetup.LabelNameNoSpace));
			if (softwarekey != null)
			{
				softwarekey.SetValue("Key", key);
				softwarekey.Close();
			}
			//saving in file
			using (StreamWriter outfile = new StreamWriter(Path.Combine(Helper.Helper.AppData, "key.info")))
			{
				outfile.Write(key);
			}
		}
		catch (Exception ex)
		{
			Logger.AppendLine(@"[Exception: AppData save Label failed]" + ex, string.Empty);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The ElementHost controls host WPF content: ehBuy and ehActivate wrap the RoundButtons and
	/// tbPass wraps the CustomTextBox key box. Load is wired here, so RegistrationControl_Load
	/// fills in the rich text when the control loads.
	/// </summary>
	private void InitializeComponent()
	{
		this.pbLogo = new System.Windows.Forms.PictureBox();
		this.tlLogo = new System.Windows.Forms.TableLayoutPanel();
		this.lblHint = new System.Windows.Forms.Label();
		this.lblSelectFile = new System.Windows.Forms.Label();
		this.panel1 = new System.Windows.Forms.Panel();
		this.rbLicenceInfo = new ReadOnlyRichText();
		this.ehActivate = new System.Windows.Forms.Integration.ElementHost();
		this.btnActivate = new AV.Screens.Buttons.RoundButton();
		this.rbInput = new ReadOnlyRichText();
		this.ehBuy = new System.Windows.Forms.Integration.ElementHost();
		this.btnBuy = new AV.Screens.Buttons.RoundButton();
		this.tlInput = new System.Windows.Forms.TableLayoutPanel();
		this.tbPass = new System.Windows.Forms.Integration.ElementHost();
		this.tbInput = new AV.Screens.Buttons.CustomTextBox();
		((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
		this.tlLogo.SuspendLayout();
		this.panel1.SuspendLayout();
		this.tlInput.SuspendLayout();
		this.SuspendLayout();
		// 
		// pbLogo
		// 
		this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
		this.pbLogo.Image = ImageResources.GetBitmapResource80();
		this.pbLogo.Location = new System.Drawing.Point(0, 0);
		this.pbLogo.Margin = new System.Windows.Forms.Padding(0);
		this.pbLogo.Name = "label1";
		this.pbLogo.Size = new System.Drawing.Size(224, 64);
		this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pbLogo.TabIndex = 0;
		this.pbLogo.TabStop = false;
		// 
		// tlLogo
		// 
		this.tlLogo.AutoSize = true;
		this.tlLogo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.tlLogo.ColumnCount = 3;
		this.tlLogo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tlLogo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tlLogo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tlLogo.Controls.Add(this.pbLogo, 0, 0);
		this.tlLogo.Location = new System.Drawing.Point(248, 50);
		this.tlLogo.Margin = new System.Windows.Forms.Padding(0);
		this.tlLogo.Name = "tlLogo";
		this.tlLogo.RowCount = 1;
		this.tlLogo.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tlLogo.Size = new System.Drawing.Size(224, 64);
		this.tlLogo.TabIndex = 5;
		// 
		// lblHint
		// 
		this.lblHint.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblHint.BackColor = System.Drawing.Color.Transparent;
		this.lblHint.ForeColor = System.Drawing.Color.FromArgb(32, 44, 57);
		this.lblHint.Location = new System.Drawing.Point(48, 9);
		this.lblHint.Margin = new System.Windows.Forms.Padding(0);
		this.lblHint.Name = "label2";
		this.lblHint.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.lblHint.Size = new System.Drawing.Size(152, 15);
		this.lblHint.TabIndex = 17;
		this.lblHint.Text = "License";
		this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// lblSelectFile
		// 
		this.lblSelectFile.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.lblSelectFile.BackColor = System.Drawing.Color.Transparent;
		this.lblSelectFile.Cursor = System.Windows.Forms.Cursors.Hand;
		this.lblSelectFile.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblSelectFile.ForeColor = System.Drawing.Color.FromArgb(32, 44, 57);
		this.lblSelectFile.Location = new System.Drawing.Point(0, 410);
		this.lblSelectFile.Margin = new System.Windows.Forms.Padding(0);
		this.lblSelectFile.Name = "buylabel";
		this.lblSelectFile.Size = new System.Drawing.Size(720, 15);
		this.lblSelectFile.TabIndex = 20;
		this.lblSelectFile.Text = "No subscription key? Buy a full license.";
		this.lblSelectFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblSelectFile.Click += new System.EventHandler(this.OnBuyLabelClick);
		// 
		// panel1
		// 
		this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
		this.panel1.BackgroundImage = ImageResources.GetBitmapResource37();
		this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.panel1.Controls.Add(this.tlLogo);
		this.panel1.Controls.Add(this.rbLicenceInfo);
		this.panel1.Controls.Add(this.lblSelectFile);
		this.panel1.Controls.Add(this.ehActivate);
		this.panel1.Controls.Add(this.rbInput);
		this.panel1.Controls.Add(this.ehBuy);
		this.panel1.Controls.Add(this.tlInput);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Margin = new System.Windows.Forms.Padding(0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(720, 600);
		this.panel1.TabIndex = 4;
		// 
		// rbLicenceInfo
		// 
		this.rbLicenceInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.rbLicenceInfo.BackColor = System.Drawing.Color.Transparent;
		this.rbLicenceInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.rbLicenceInfo.Cursor = System.Windows.Forms.Cursors.Arrow;
		this.rbLicenceInfo.DetectUrls = false;
		this.rbLicenceInfo.Location = new System.Drawing.Point(10, 160);
		this.rbLicenceInfo.Margin = new System.Windows.Forms.Padding(0);
		this.rbLicenceInfo.Name = "longtext";
		this.rbLicenceInfo.ReadOnly = true;
		this.rbLicenceInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
		this.rbLicenceInfo.Size = new System.Drawing.Size(700, 64);
		this.rbLicenceInfo.TabIndex = 7;
		this.rbLicenceInfo.TabStop = false;
		this.rbLicenceInfo.Text = "";
		// 
		// ehActivate
		// 
		this.ehActivate.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.ehActivate.Cursor = System.Windows.Forms.Cursors.Hand;
		this.ehActivate.Location = new System.Drawing.Point(300, 450);
		this.ehActivate.Margin = new System.Windows.Forms.Padding(0);
		this.ehActivate.Name = "elementHost2";
		this.ehActivate.Size = new System.Drawing.Size(120, 34);
		this.ehActivate.TabIndex = 19;
		this.ehActivate.Text = "elementHost2";
		this.ehActivate.Child = this.btnActivate;
		// 
		// rbInput
		// 
		this.rbInput.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.rbInput.BackColor = System.Drawing.Color.Transparent;
		this.rbInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.rbInput.Cursor = System.Windows.Forms.Cursors.Arrow;
		this.rbInput.ForeColor = System.Drawing.Color.FromArgb(32, 44, 57);
		this.rbInput.Location = new System.Drawing.Point(0, 300);
		this.rbInput.Margin = new System.Windows.Forms.Padding(0);
		this.rbInput.Name = "lblInputInfo";
		this.rbInput.ReadOnly = true;
		this.rbInput.Size = new System.Drawing.Size(720, 25);
		this.rbInput.TabIndex = 13;
		this.rbInput.TabStop = false;
		this.rbInput.Text = "Please input your license. If you don't have one, go to license page for details" +
			"";
		// 
		// ehBuy
		// 
		this.ehBuy.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.ehBuy.Cursor = System.Windows.Forms.Cursors.Hand;
		this.ehBuy.Location = new System.Drawing.Point(300, 240);
		this.ehBuy.Margin = new System.Windows.Forms.Padding(0);
		this.ehBuy.Name = "btn";
		this.ehBuy.Size = new System.Drawing.Size(120, 34);
		this.ehBuy.TabIndex = 12;
		this.ehBuy.Text = "btn";
		this.ehBuy.Child = this.btnBuy;
		// 
		// tlInput
		// 
		this.tlInput.BackColor = System.Drawing.Color.Transparent;
		this.tlInput.ColumnCount = 2;
		this.tlInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
		this.tlInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tlInput.Controls.Add(this.tbPass, 1, 0);
		this.tlInput.Controls.Add(this.lblHint, 0, 0);
		this.tlInput.Location = new System.Drawing.Point(0, 360);
		this.tlInput.Margin = new System.Windows.Forms.Padding(0);
		this.tlInput.Name = "panel5";
		this.tlInput.RowCount = 1;
		this.tlInput.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tlInput.Size = new System.Drawing.Size(710, 34);
		this.tlInput.TabIndex = 3;
		this.tlInput.TabStop = true;
		// 
		// tbPass
		// 
		this.tbPass.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.tbPass.BackColor = System.Drawing.Color.Transparent;
		this.tbPass.Location = new System.Drawing.Point(200, 0);
		this.tbPass.Margin = new System.Windows.Forms.Padding(0);
		this.tbPass.Name = "elementHost1";
		this.tbPass.Size = new System.Drawing.Size(433, 34);
		this.tbPass.TabIndex = 3;
		this.tbPass.Text = "elementHost1";
		this.tbPass.Child = this.tbInput;
		// 
		// RegistrationControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.Controls.Add(this.panel1);
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Margin = new System.Windows.Forms.Padding(0);
		this.Name = "RegistrationSubPage";
		this.Size = new System.Drawing.Size(720, 600);
		this.Load += new System.EventHandler(this.RegistrationControl_Load);
		((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
		this.tlLogo.ResumeLayout(false);
		this.tlLogo.PerformLayout();
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.tlInput.ResumeLayout(false);
		this.ResumeLayout(false);

	}
}
