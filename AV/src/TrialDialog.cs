/*
 * Shows a borderless window with three choices: open the purchase link, keep the trial, or defer.
 * The constructor builds the controls, sets the culture, fills in localized texts, then wires each
 * round button's click action and applies theme colors. Every choice first hides the main window
 * if it is in the tray. Buy and later also send the main window to the update-search panel before
 * the dialog closes, while the close image button just closes it.
 */
using AV.Screens;
using AV.Screens.Buttons;
using AvSrvEngine;
using Helper;
using Setup;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using UrlOpener;

public sealed class TrialDialog : Form
{
	private System.ComponentModel.IContainer components = null;
	private Label lblTitle;
	private ElementHost hostTrial;
	private RoundButton btnTrial;
	private ImageTextButton btnClose;
	private PictureBox picLogo;
	private TableLayoutPanel tlpLogo;
	private Label lblUpgrade;
	private ElementHost hostBuy;
	private RoundButton btnBuy;
	private ElementHost hostLater;
	private RoundButton btnLater;
	private TableLayoutPanel tlpBuy;
	private TableLayoutPanel tlpButtons;
	private BadgePanel pnlBadge;
	private Label lblTitleTop;
	private TableLayoutPanel tlpBadge;
	private Panel pnlMain;

	public TrialDialog(MainWindow main)
	{
		InitializeComponent();
		this.main = main;
		// The culture must be set before SetTexts so the localized strings load in the user's
		// language.
		StringResources.SetResourceCulture(new CultureInfo(Helper.Helper.MyCultureInfo()));
		Icon = ImageResources.GetIconResource22();
		BackColor = pnlMain.BackColor = Theme.PanelBackground;
		SetTexts();
		// A failure to create History is only logged, so the dialog still opens.
		try
		{
			new History(Helper.Global.Settings.HistoryDirectory);
		}
		catch (Exception ex)
		{
			Logger.AppendLine("History creation failed during upgrade. This is not a critical error and may be ignored. " + ex.StackTrace, string.Empty, false);
		}
		// Round buttons take a plain delegate through SetClickAction rather than a WinForms Click
		// handler.
		btnLater.SetClickAction(btnLater_Click);
		btnTrial.SetClickAction(btnTrial_Click);
		btnBuy.SetClickAction(btnBuy_Click);
		SetColors();
	}

	private MainWindow _main;
	MainWindow main
	{
		get
		{
			return _main;
		}
		set
		{
			_main = value;
		}
	}

	/// <summary>
	/// Theme colors replace the fixed colors set in InitializeComponent, such as the badge's
	/// Color.Red and the labels' RGB 32,44,57.
	/// </summary>
	private void SetColors()
	{
		pnlBadge.BackColor = Theme.PanelAccent;
		lblTitleTop.ForeColor = Color.White;
		lblUpgrade.ForeColor = lblTitle.ForeColor = Theme.DarkBase;
	}

	private void SetTexts()
	{
		lblUpgrade.Text = StringResources.GetLocalizedString226();
		// The title has two lines: a localized heading, then a localized format string with the
		// label name filled in as argument {0}.
		lblTitle.Text = StringResources.GetLocalizedString227() + Environment.NewLine + string.Format(StringResources.GetLocalizedString224(), LabelSetup.LabelName);
		lblTitleTop.Text = (StringResources.GetLocalizedString228() + " " + LabelSetup.LabelName).ToUpper();
		// Button sizes match their hosts: 240x50 for hostBuy and 100x34 for hostLater and
		// hostTrial.
		btnBuy.Configure(240, 50, 18, StringResources.GetLocalizedString028(),
			System.Windows.Media.Colors.White, Theme.MediaRed, Theme.MediaRed,
			1, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);
		btnLater.Configure(100, 34, 12, StringResources.GetLocalizedString036(),
			Theme.MediaOrange, Theme.MediaWhite, Theme.MediaOrange,
			1, Theme.MediaOrange, Theme.MediaWhite, Theme.MediaWhite, Theme.MediaOrangeHover);
		btnTrial.Configure(100, 34, 12, StringResources.GetLocalizedString032(),
			Theme.MediaOrange, Theme.MediaWhite, Theme.MediaOrange,
			1, Theme.MediaOrange, Theme.MediaWhite, Theme.MediaWhite, Theme.MediaOrangeHover);
	}

	/// <summary>
	/// Keeping the trial does no navigation; it only hides a tray window and closes.
	/// </summary>
	private void btnTrial_Click()
	{
		if (main.isInTray)
		{
			main.SetMainWindowVisible(false, false);
		}
		Close();
	}

	private void btnBuy_Click()
	{
		// The purchase link opens before any window change, tagged as a trial-only promotion
		// click.
		Reviver.OpenReviverUrl(ReviverType.PromotionClick_TrialOnly, Helper.Global.BuyLink);
		if (main.isInTray)
		{
			main.SetMainWindowVisible(false, false);
		}
		if (null != main)
		{
			main.NavigateToPanel(MainWindow.PanelId.SearchForUpdate, null, false);
		}
		Close();
	}

	private void btnLater_Click()
	{
		if (main.isInTray)
		{
			main.SetMainWindowVisible(false, false);
		}
		if (null != main)
		{
			main.NavigateToPanel(MainWindow.PanelId.SearchForUpdate, null, false);
		}
		Close();
	}

	private void ChooseWindow_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void OnMouseDownMove(object sender, MouseEventArgs e)
	{
		WindowMover.Move(this.Handle, e.X, e.Y);
	}

	private void OnShown(object sender, EventArgs e)
	{
		// Turning TopMost on and then off raises the dialog above other windows once without
		// pinning it there; Sleep holds the UI thread 100 ms in between.
		this.TopMost = true;
		System.Threading.Thread.Sleep(100);
		this.TopMost = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Layout stays suspended until every property is set, so one layout pass runs at the end.
	/// Sections stack in pnlMain at y 0, 65, 125, 189, 273 and 342 within the 550x400 client area.
	/// </summary>
	private void InitializeComponent()
	{
		lblTitle = new Label();
		picLogo = new PictureBox();
		tlpLogo = new TableLayoutPanel();
		lblUpgrade = new Label();
		tlpBadge = new TableLayoutPanel();
		pnlBadge = new BadgePanel();
		lblTitleTop = new Label();
		tlpButtons = new TableLayoutPanel();
		hostLater = new ElementHost();
		btnLater = new RoundButton();
		hostTrial = new ElementHost();
		btnTrial = new RoundButton();
		tlpBuy = new TableLayoutPanel();
		hostBuy = new ElementHost();
		btnBuy = new RoundButton();
		btnClose = new ImageTextButton();
		pnlMain = new Panel();
		((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
		tlpLogo.SuspendLayout();
		tlpBadge.SuspendLayout();
		pnlBadge.SuspendLayout();
		tlpButtons.SuspendLayout();
		tlpBuy.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)btnClose).BeginInit();
		pnlMain.SuspendLayout();
		this.SuspendLayout();
		// lblTitle
		lblTitle.Anchor = AnchorStyles.None;
		lblTitle.BackColor = Color.Transparent;
		lblTitle.Font = new Font(StringTable.GetString(600583979), 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblTitle.ForeColor = Color.FromArgb(32, 44, 57);
		lblTitle.Location = new Point(100, 189);
		lblTitle.Margin = new Padding(0);
		lblTitle.Name = StringTable.GetString(600572480);
		lblTitle.Size = new Size(350, 84);
		lblTitle.TabIndex = 10;
		lblTitle.Text = StringTable.GetString(600572507);
		lblTitle.TextAlign = ContentAlignment.MiddleCenter;
		// picLogo
		picLogo.Anchor = AnchorStyles.None;
		picLogo.Image = ImageResources.GetBitmapResource79();
		picLogo.Location = new Point(217, 7);
		picLogo.Margin = new Padding(0);
		picLogo.Name = StringTable.GetString(600582589);
		picLogo.Size = new Size(116, 51);
		picLogo.SizeMode = PictureBoxSizeMode.StretchImage;
		picLogo.TabIndex = 26;
		picLogo.TabStop = false;
		// tlpLogo
		tlpLogo.BackColor = Color.Transparent;
		tlpLogo.ColumnCount = 1;
		tlpLogo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tlpLogo.Controls.Add(picLogo, 0, 0);
		tlpLogo.Location = new Point(0, 0);
		tlpLogo.Margin = new Padding(0);
		tlpLogo.Name = StringTable.GetString(600582542);
		tlpLogo.RowCount = 1;
		tlpLogo.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
		tlpLogo.Size = new Size(550, 65);
		tlpLogo.TabIndex = 27;
		// lblUpgrade
		lblUpgrade.Anchor = AnchorStyles.None;
		lblUpgrade.BackColor = Color.Transparent;
		lblUpgrade.Font = new Font(StringTable.GetString(600587317), 29f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblUpgrade.ForeColor = Color.FromArgb(32, 44, 57);
		lblUpgrade.Location = new Point(0, 65);
		lblUpgrade.Margin = new Padding(0);
		lblUpgrade.Name = StringTable.GetString(600572633);
		lblUpgrade.Size = new Size(550, 60);
		lblUpgrade.TabIndex = 28;
		lblUpgrade.Text = StringTable.GetString(600572467);
		lblUpgrade.TextAlign = ContentAlignment.MiddleCenter;
		// tlpBadge
		tlpBadge.ColumnCount = 1;
		tlpBadge.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tlpBadge.Controls.Add(pnlBadge, 0, 0);
		tlpBadge.Location = new Point(0, 125);
		tlpBadge.Margin = new Padding(0);
		tlpBadge.Name = StringTable.GetString(600577887);
		tlpBadge.RowCount = 1;
		tlpBadge.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
		tlpBadge.Size = new Size(550, 64);
		tlpBadge.TabIndex = 34;
		// pnlBadge
		pnlBadge.Anchor = AnchorStyles.None;
		pnlBadge.BackColor = Color.Red;
		pnlBadge.BorderColor = Color.Empty;
		pnlBadge.Controls.Add(lblTitleTop);
		pnlBadge.DrawBorder = false;
		pnlBadge.Location = new Point(120, 2);
		pnlBadge.Margin = new Padding(0);
		pnlBadge.Name = StringTable.GetString(600576178);
		pnlBadge.Size = new Size(310, 60);
		pnlBadge.TabIndex = 33;
		// lblTitleTop
		lblTitleTop.Anchor = AnchorStyles.None;
		lblTitleTop.Font = new Font(StringTable.GetString(600583979), 15f);
		lblTitleTop.ForeColor = Color.White;
		lblTitleTop.Location = new Point(20, 0);
		lblTitleTop.Margin = new Padding(0);
		lblTitleTop.Name = StringTable.GetString(600576128);
		lblTitleTop.Size = new Size(267, 60);
		lblTitleTop.TabIndex = 0;
		lblTitleTop.Text = StringTable.GetString(600576154);
		lblTitleTop.TextAlign = ContentAlignment.MiddleCenter;
		// tlpButtons
		tlpButtons.BackColor = Color.Transparent;
		tlpButtons.ColumnCount = 3;
		tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
		tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tlpButtons.Controls.Add(hostLater, 0, 0);
		tlpButtons.Controls.Add(hostTrial, 2, 0);
		tlpButtons.Location = new Point(0, 342);
		tlpButtons.Margin = new Padding(0);
		tlpButtons.Name = StringTable.GetString(600576239);
		tlpButtons.RowCount = 1;
		tlpButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		tlpButtons.Size = new Size(550, 58);
		tlpButtons.TabIndex = 32;
		// hostLater
		hostLater.Anchor = AnchorStyles.Right;
		hostLater.BackColor = Color.Transparent;
		hostLater.Cursor = Cursors.Hand;
		hostLater.Font = new Font(StringTable.GetString(600583979), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		hostLater.Location = new Point(155, 12);
		hostLater.Margin = new Padding(0);
		hostLater.Name = StringTable.GetString(600582731);
		hostLater.Size = new Size(100, 34);
		hostLater.TabIndex = 30;
		hostLater.Text = StringTable.GetString(600582731);
		hostLater.Child = btnLater;
		// hostTrial
		hostTrial.Anchor = AnchorStyles.Left;
		hostTrial.BackColor = Color.Transparent;
		hostTrial.Cursor = Cursors.Hand;
		hostTrial.Font = new Font(StringTable.GetString(600583979), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		hostTrial.Location = new Point(295, 12);
		hostTrial.Margin = new Padding(0);
		hostTrial.Name = StringTable.GetString(600582448);
		hostTrial.Size = new Size(100, 34);
		hostTrial.TabIndex = 19;
		hostTrial.Text = StringTable.GetString(600582448);
		hostTrial.Child = btnTrial;
		// tlpBuy
		tlpBuy.BackColor = Color.Transparent;
		tlpBuy.ColumnCount = 1;
		tlpBuy.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tlpBuy.Controls.Add(hostBuy, 0, 0);
		tlpBuy.Location = new Point(0, 273);
		tlpBuy.Margin = new Padding(0);
		tlpBuy.Name = StringTable.GetString(600574777);
		tlpBuy.RowCount = 1;
		tlpBuy.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
		tlpBuy.Size = new Size(550, 68);
		tlpBuy.TabIndex = 31;
		// hostBuy
		hostBuy.Anchor = AnchorStyles.None;
		hostBuy.BackColor = Color.Transparent;
		hostBuy.Cursor = Cursors.Hand;
		hostBuy.Font = new Font(StringTable.GetString(600583979), 13f, FontStyle.Regular, GraphicsUnit.Point, 0);
		hostBuy.Location = new Point(155, 9);
		hostBuy.Margin = new Padding(0);
		hostBuy.Name = StringTable.GetString(600582621);
		hostBuy.Size = new Size(240, 50);
		hostBuy.TabIndex = 29;
		hostBuy.Text = StringTable.GetString(600582621);
		hostBuy.Child = btnBuy;
		// btnClose
		btnClose.BackColor = Color.Transparent;
		btnClose.HoverColorEnabled = false;
		btnClose.Image = ImageResources.GetBitmapResource31();
		btnClose.DisabledImage = null;
		btnClose.NormalImage = ImageResources.GetBitmapResource31();
		btnClose.CheckedImage = ImageResources.GetBitmapResource32();
		btnClose.HoverImage = ImageResources.GetBitmapResource30();
		btnClose.IsChecked = false;
		btnClose.Location = new Point(521, 5);
		btnClose.Margin = new Padding(0);
		btnClose.Name = StringTable.GetString(600573764);
		btnClose.Size = new Size(24, 24);
		btnClose.SizeMode = PictureBoxSizeMode.AutoSize;
		btnClose.TabIndex = 25;
		btnClose.TabStop = false;
		btnClose.Text = null;
		btnClose.TextAlignment = ContentAlignment.MiddleCenter;
		btnClose.CheckedTextColor = Color.White;
		btnClose.TextColor = Color.White;
		btnClose.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
		btnClose.TextFont = new Font(StringTable.GetString(600583979), 9f);
		btnClose.Click += new EventHandler(ChooseWindow_Click);
		// pnlMain
		pnlMain.BackColor = Color.FromArgb(240, 242, 245);
		pnlMain.BackgroundImage = ImageResources.GetBitmapResource37();
		pnlMain.BackgroundImageLayout = ImageLayout.Zoom;
		pnlMain.Controls.Add(tlpBadge);
		pnlMain.Controls.Add(tlpButtons);
		pnlMain.Controls.Add(tlpBuy);
		pnlMain.Controls.Add(lblUpgrade);
		pnlMain.Controls.Add(btnClose);
		pnlMain.Controls.Add(lblTitle);
		pnlMain.Controls.Add(tlpLogo);
		pnlMain.Dock = DockStyle.Fill;
		pnlMain.Location = new Point(0, 0);
		pnlMain.Margin = new Padding(0);
		pnlMain.Name = StringTable.GetString(600582483);
		pnlMain.Size = new Size(550, 400);
		pnlMain.TabIndex = 31;
		// TrialDialog
		this.AutoScaleDimensions = new SizeF(96f, 96f);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.BackColor = Color.FromArgb(240, 242, 245);
		this.BackgroundImageLayout = ImageLayout.Center;
		this.ClientSize = new Size(550, 400);
		this.Controls.Add(pnlMain);
		this.DoubleBuffered = true;
		this.Font = new Font(StringTable.GetString(600583979), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.FormBorderStyle = FormBorderStyle.None;
		this.Margin = new Padding(0);
		this.Name = StringTable.GetString(600576210);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Shown += new EventHandler(OnShown);
		this.MouseMove += new MouseEventHandler(OnMouseDownMove);
		((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
		tlpLogo.ResumeLayout(false);
		tlpBadge.ResumeLayout(false);
		pnlBadge.ResumeLayout(false);
		tlpButtons.ResumeLayout(false);
		tlpBuy.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)btnClose).EndInit();
		pnlMain.ResumeLayout(false);
		pnlMain.PerformLayout();
		this.ResumeLayout(false);
	}
}
