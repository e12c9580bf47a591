using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AV.Screens;
using AV.Screens.Buttons;
using AvSrvEngine;

/// <summary>
/// Provides a class that handles the screen for adding an exclusion
/// </summary>
public sealed class ExclusionsView : System.Windows.Forms.UserControl, IContentPanel
{

	#region " Constructors "

	public ExclusionsView() : base()
	{

		// This call is required by the Windows Form Designer.
		InitializeComponent();

		// Background of the screen and of its panel
		this.BackColor = contentPanel.BackColor = Theme.PanelBackground;

		// The texts of the different controls
		InitializeTexts();

		// The click events of the add, cancel and folder browse buttons
		addButton.SetClickAction(AddExclusion);
		// The handlers are attached once here, so creating this screen again would attach a second
		// set to its own new buttons only.
		cancelButton.SetClickAction(CancelExclusion);
		folderBrowseButton.SetClickAction(BrowseFolder);

		// The click event of the file browse button
		fileBrowseButton.SetClickAction(BrowseFile);

		// The click event of the file name browse button
		fileNameBrowseButton.SetClickAction(BrowseFileName);
		// Colors of the options
		InitializeColors();
	}

	#endregion

	#region " Public Properties "

	/// <summary>
	/// Null until the host assigns it; AddExclusion calls it without a null check when an option
	/// passes validation, while the navigation calls use the null-conditional form.
	/// </summary>
	private MainWindow owner;

	// <summary>
	// Main window that hosts the screen
	// </summary>
	public MainWindow Owner
	{
		// Plain field access with no change notification, so the host must set it before any
		// button on this screen can be clicked.
		get { return owner; }
		set { owner = value; }
	}
	MainWindow IContentPanel.MainWindow { get { return owner; } set { owner = value; } }

	// <summary>
	// Applies the colors of the options
	// </summary>
	private void InitializeColors()
	{
		// Accent colors of the options
		fileNameOption.CheckColor = Theme.PanelAccent;
		// The option colours are applied after the designer values, so the theme overrides the
		// fixed orange and blue set in InitializeComponent.
		fileOption.CheckColor = Theme.PanelAccent;
		folderOption.CheckColor = Theme.PanelAccent;

		// Secondary colors of the options
		fileNameOption.BorderColor(Theme.PanelBorder);
		fileOption.BorderColor(Theme.PanelBorder);
		folderOption.BorderColor(Theme.PanelBorder);

		// Option texts
		fileOption.ForeColor = Theme.DarkBase;
		fileNameOption.ForeColor = Theme.DarkBase;
		folderOption.ForeColor = Theme.DarkBase;
	}

	// <summary>
	// Sets the texts of the controls
	// </summary>
	private void InitializeTexts()
	{
		// Buttons texts

		// Button that adds the exclusion
		addButton.Configure(100, 34, 12, StringResources.GetLocalizedString026(), System.Windows.Media.Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);

		// Button that cancels the exclusion
		cancelButton.Configure(100, 34, 12, StringResources.GetLocalizedString047(), Theme.MediaRedDisabled, Theme.MediaWhite, Theme.MediaRedBorder, 1, Theme.MediaRedBorder, Theme.MediaBlushBackground, Theme.MediaPinkBorder, Theme.MediaRedBorder);

		// The browse option for excluding a folder
		folderBrowseButton.Configure(100, 34, 12, StringResources.GetLocalizedString023(), System.Windows.Media.Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);
		// The browse option for excluding a file
		fileBrowseButton.Configure(100, 34, 12, StringResources.GetLocalizedString023(), System.Windows.Media.Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);
		// The browse option for excluding a file name
		fileNameBrowseButton.Configure(100, 34, 12, StringResources.GetLocalizedString023(), System.Windows.Media.Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);

		// Option texts
		folderOption.Text = StringResources.GetLocalizedString204();
		// The browse buttons share one localized text while each option gets its own, so the
		// options are what tell the three rows apart.
		fileOption.Text = StringResources.GetLocalizedString205();
		fileNameOption.Text = StringResources.GetLocalizedString206();

		// Custom fields settings

		// The folder path based
		folderPathBox.Configure(330, 34, 7, false, true, String.Empty, false);
		// The file path based
		filePathBox.Configure(330, 34, 7, false, true, String.Empty, false);
		// The file name based
		fileNameBox.Configure(330, 34, 7, false, true, String.Empty, false);
	}

	#endregion

	#region " Services "

	// <summary>
	// Event that is triggered when the folder based is checked
	// </summary>
	private void OnFolderOptionClick(System.Object sender, System.EventArgs e)
	{
		// Unchecking rest of boxes
		fileOption.Checked = false;
		// The three option handlers keep the rule that exactly one option is checked and only its
		// box and browse button are enabled; a new option type needs the same three blocks of
		// changes in every handler and in RefreshContent.
		fileNameOption.Checked = false;
		// Enabling only the browse button of this option
		folderBrowseButton.IsEnabled = true;
		fileBrowseButton.IsEnabled = false;
		fileNameBrowseButton.IsEnabled = false;
		// Textfields for each kind of exception
		folderPathBox.IsEnabled = true;
		filePathBox.IsEnabled = false;
		fileNameBox.IsEnabled = false;
	}
	// <summary>
	// Event that is triggered when the file path based is checked
	// </summary>
	private void OnFileOptionClick(System.Object sender, System.EventArgs e)
	{
		// Unchecking rest of boxes
		folderOption.Checked = false;
		fileNameOption.Checked = false;
		// Enabling only the browse button of this option
		folderBrowseButton.IsEnabled = false;
		fileBrowseButton.IsEnabled = true;
		fileNameBrowseButton.IsEnabled = false;
		// Textfields for each kind of exception
		folderPathBox.IsEnabled = false;
		filePathBox.IsEnabled = true;
		fileNameBox.IsEnabled = false;
	}
	// <summary>
	// Event that is triggered when the file name based is checked
	// </summary>
	private void OnFileNameOptionClick(System.Object sender, System.EventArgs e)
	{
		// Unchecking rest of boxes
		folderOption.Checked = false;
		fileOption.Checked = false;
		// Enabling only the browse button of this option
		folderBrowseButton.IsEnabled = false;
		fileBrowseButton.IsEnabled = false;
		fileNameBrowseButton.IsEnabled = true;
		// Textfields for each kind of exception
		folderPathBox.IsEnabled = false;
		filePathBox.IsEnabled = false;
		fileNameBox.IsEnabled = true;
	}
	// <summary>
	// Adds the exclusion of the checked option
	// </summary>
	private void AddExclusion()
	{
		// Only the file name option is checked against these characters; a colon or a backslash
		// would make the value a path instead of a bare name.
		char[] deniedChars = {
			'<',
			'>',
			':',
			'/',
			'\\',
			'|'
		};
		// Validates first the checked options
		if (folderOption.Checked && System.IO.Directory.Exists(folderPathBox.GetText()) && !IsAlreadyExcluded(folderPathBox.GetText())) {
			// Exclusion in case of folder based focus and also the path exist and not included already
			Owner.SetExcludedItem(new ExcludedItem(folderPathBox.GetText(), AlwaysAllowedType.Folder));
		} else if (fileOption.Checked && filePathBox.GetText().Trim().Length > 0 && !IsAlreadyExcluded(filePathBox.GetText())) {
			// Exclusion in case of file path focus
			Owner.SetExcludedItem(new ExcludedItem(filePathBox.GetText(), AlwaysAllowedType.File));
		} else if (fileNameOption.Checked && fileNameBox.GetText().Trim().Length > 0 && fileNameBox.GetText().IndexOfAny(deniedChars) == -1 && !IsAlreadyExcluded(fileNameBox.GetText())) {
			// Exclusion the case of file name focus, only without denied characters
			Owner.SetExcludedItem(new ExcludedItem(fileNameBox.GetText(), AlwaysAllowedType.ClassId));
		}
		// Switching screen from exclusions to blocked threats screen
		Owner?.NavigateToPanel(MainWindow.PanelId.BlockedThreats, null, false);
	}
	// <summary>
	// Handles the cancel click event
	// </summary>
	private void CancelExclusion()
	{
		// Switching screen from exclusions to blocked threats screen
		Owner?.NavigateToPanel(MainWindow.PanelId.BlockedThreats, null, false);
	}
	// <summary>
	// Handles the folder browse click event
	// </summary>
	private void BrowseFolder()
	{
		// If the user cancels the dialog is being closed and nothing happens
		if (folderBrowserDialog.ShowDialog() != DialogResult.OK) {
			// Cancelling leaves the box with its previous text, so an earlier choice stays in
			// place.
			return;
		}
		// Avoiding excluding items that were already excluded
		if (IsAlreadyExcluded(folderBrowserDialog.SelectedPath)) {
			// An already excluded folder leaves the box unchanged and shows no message, so the
			// choice appears to do nothing.
			return;
		}
		// Shows the selected folder
		folderPathBox.Configure(330, 34, 7, false, true, folderBrowserDialog.SelectedPath, false);
	}
	// <summary>
	// Handles the file browse click event
	// </summary>
	private void BrowseFile()
	{
		// If the user cancels the dialog is being closed and nothing happens
		if (openFileDialog.ShowDialog() != DialogResult.OK) {
			return;
		}
		// Avoiding excluding items that were already excluded
		if (IsAlreadyExcluded(openFileDialog.FileName)) {
			return;
		}
		// Shows the selected file
		filePathBox.Configure(330, 34, 7, false, true, openFileDialog.FileName, false);
	}
	// <summary>
	// Handles the file name browse click event
	// </summary>
	private void BrowseFileName()
	{
		// If the user cancels the dialog is being closed and nothing happens
		if (openFileDialog.ShowDialog() != DialogResult.OK) {
			// The file name option reuses the file dialog, so its filter and last folder are
			// shared with the file path option.
			return;
		}
		// Avoiding excluding items that were already excluded
		if (IsAlreadyExcluded(System.IO.Path.GetFileName(openFileDialog.FileName))) {
			// Only the bare name is compared, matching how AddExclusion stores items of this type.
			return;
		}
		// Shows the name of the selected file
		fileNameBox.Configure(330, 34, 7, false, true, System.IO.Path.GetFileName(openFileDialog.FileName), false);
	}

	// <summary>
	// Resets the options and the fields to their initial state
	// </summary>
	public void RefreshContent()
	{
		// The text of the label
		footerLabel.Text = AppInfo.BuildTitle();
		// Checking only the folder option
		folderOption.Checked = true;
		// Resets to the same state as a folder option click, so the folder option is the default
		// each time the screen is shown.
		fileOption.Checked = false;
		fileNameOption.Checked = false;
		// Enabling only the folder browse button
		folderBrowseButton.IsEnabled = true;
		fileNameBrowseButton.IsEnabled = false;
		fileBrowseButton.IsEnabled = false;
		// Textfields for each kind of exception
		folderPathBox.IsEnabled = true;
		filePathBox.IsEnabled = false;
		fileNameBox.IsEnabled = false;
		// The boxes are cleared after their enabled states are set, so no value left from a
		// previous visit can be added by mistake.
		folderPathBox.SetText(String.Empty);
		fileNameBox.SetText(String.Empty);
		filePathBox.SetText(String.Empty);
	}

	// <summary>
	// Verifies if the value has been already excluded
	// </summary>
	private bool IsAlreadyExcluded(string value)
	{
		// The list is loaded again on each call, so every check sees exclusions added elsewhere,
		// at the cost of one load per call.
		AlwaysAllowed alwaysAllowed = AlwaysAllowed.Load(null);
		foreach (ExcludedItem item in alwaysAllowed.Items) {
			// Ordinal, case-sensitive comparison: the same path typed with different casing or a
			// trailing separator counts as a new item.
			if (item.Value == value) {
				return true;
			}
		}
		return false;
	}

	#endregion

	#region " Dispose "

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion

	#region " InitializeComponent "

	// <summary>
	// Required method for Designer support - do not modify
	// the contents of this method with the code editor.
	// </summary>
	private void InitializeComponent()
	{
		this.footerLabel = new System.Windows.Forms.Label();
		this.folderBrowseHost = new System.Windows.Forms.Integration.ElementHost();
		this.folderBrowseButton = new AV.Screens.Buttons.RoundButton();
		this.cancelHost = new System.Windows.Forms.Integration.ElementHost();
		this.cancelButton = new AV.Screens.Buttons.RoundButton();
		this.addHost = new System.Windows.Forms.Integration.ElementHost();
		this.addButton = new AV.Screens.Buttons.RoundButton();
		this.fileBrowseHost = new System.Windows.Forms.Integration.ElementHost();
		this.fileBrowseButton = new AV.Screens.Buttons.RoundButton();
		this.fileNameBrowseHost = new System.Windows.Forms.Integration.ElementHost();
		this.fileNameBrowseButton = new AV.Screens.Buttons.RoundButton();
		this.folderOption = new CheckOption();
		this.fileOption = new CheckOption();
		this.fileNameOption = new CheckOption();
		this.folderPathHost = new System.Windows.Forms.Integration.ElementHost();
		this.folderPathBox = new AV.Screens.Buttons.CustomTextBox();
		this.filePathHost = new System.Windows.Forms.Integration.ElementHost();
		this.filePathBox = new AV.Screens.Buttons.CustomTextBox();
		this.fileNameHost = new System.Windows.Forms.Integration.ElementHost();
		this.fileNameBox = new AV.Screens.Buttons.CustomTextBox();
		this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
		this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
		this.contentPanel = new System.Windows.Forms.Panel();
		this.logoPictureBox = new System.Windows.Forms.PictureBox();
		this.contentPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.logoPictureBox).BeginInit();
		this.SuspendLayout();
		//
		//footerLabel
		//
		this.footerLabel.Anchor = AnchorStyles.None;
		this.footerLabel.Font = new Font(StringTable.GetString(600583979), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.footerLabel.Location = new Point(260, 816);
		this.footerLabel.Margin = new Padding(0);
		this.footerLabel.Name = StringTable.GetString(600583994);
		this.footerLabel.Size = new Size(720, 15);
		this.footerLabel.TabIndex = (4);
		this.footerLabel.TextAlign = ContentAlignment.MiddleCenter;
		//
		//folderBrowseHost
		//
		this.folderBrowseHost.Anchor = AnchorStyles.None;
		this.folderBrowseHost.Cursor = Cursors.Hand;
		this.folderBrowseHost.Font = new Font(StringTable.GetString(600583979), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.folderBrowseHost.Location = new Point(479, 137);
		this.folderBrowseHost.Margin = new Padding(0);
		this.folderBrowseHost.Name = StringTable.GetString(600582448);
		this.folderBrowseHost.Size = new Size(100, 34);
		this.folderBrowseHost.TabIndex = (30);
		this.folderBrowseHost.Text = StringTable.GetString(600582448);
		this.folderBrowseHost.Child = folderBrowseButton;
		//
		//cancelHost
		//
		this.cancelHost.Anchor = AnchorStyles.None;
		this.cancelHost.Cursor = Cursors.Hand;
		this.cancelHost.Font = new Font(StringTable.GetString(600583979), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.cancelHost.Location = new Point(368, 499);
		this.cancelHost.Margin = new Padding(0);
		this.cancelHost.Name = StringTable.GetString(600582621);
		this.cancelHost.Size = new Size(100, 34);
		this.cancelHost.TabIndex = (31);
		this.cancelHost.Text = StringTable.GetString(600582621);
		this.cancelHost.Child = cancelButton;
		//
		//addHost
		//
		this.addHost.Anchor = AnchorStyles.None;
		this.addHost.Cursor = Cursors.Hand;
		this.addHost.Font = new Font(StringTable.GetString(600583979), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.addHost.Location = new Point(253, 499);
		this.addHost.Margin = new Padding(0);
		this.addHost.Name = StringTable.GetString(600582731);
		this.addHost.Size = new Size(100, 34);
		this.addHost.TabIndex = (32);
		this.addHost.Text = StringTable.GetString(600582731);
		this.addHost.Child = addButton;
		//
		//fileBrowseHost
		//
		this.fileBrowseHost.Anchor = AnchorStyles.None;
		this.fileBrowseHost.Cursor = Cursors.Hand;
		this.fileBrowseHost.Font = new Font(StringTable.GetString(600583979), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.fileBrowseHost.Location = new Point(479, 225);
		this.fileBrowseHost.Margin = new Padding(0);
		this.fileBrowseHost.Name = StringTable.GetString(600583143);
		this.fileBrowseHost.Size = new Size(100, 34);
		this.fileBrowseHost.TabIndex = (33);
		this.fileBrowseHost.Text = StringTable.GetString(600583143);
		this.fileBrowseHost.Child = fileBrowseButton;
		//
		//fileNameBrowseHost
		//
		this.fileNameBrowseHost.Anchor = AnchorStyles.None;
		this.fileNameBrowseHost.Cursor = Cursors.Hand;
		this.fileNameBrowseHost.Font = new Font(StringTable.GetString(600583979), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.fileNameBrowseHost.Location = new Point(479, 313);
		this.fileNameBrowseHost.Margin = new Padding(0);
		this.fileNameBrowseHost.Name = StringTable.GetString(600583162);
		this.fileNameBrowseHost.Size = new Size(100, 34);
		this.fileNameBrowseHost.TabIndex = (34);
		this.fileNameBrowseHost.Text = StringTable.GetString(600583162);
		this.fileNameBrowseHost.Child = fileNameBrowseButton;
		//
		//folderOption
		//
		this.folderOption.AutoSize = true;
		this.folderOption.BackColor = Color.Transparent;
		this.folderOption.CheckColor = Color.FromArgb(245, 130, 32);
		this.folderOption.Font = new Font(StringTable.GetString(600583979), 11.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.folderOption.Location = new Point(139, 103);
		this.folderOption.Margin = new Padding(0);
		this.folderOption.MinimumSize = new Size(0, 15);
		this.folderOption.Name = StringTable.GetString(600583113);
		this.folderOption.Padding = new Padding(10, 0, 0, 0);
		this.folderOption.Size = new Size(188, 24);
		this.folderOption.TabIndex = (35);
		this.folderOption.Text = StringTable.GetString(600582945);
		this.folderOption.BorderColor(Color.FromArgb(176, 199, 213));
		this.folderOption.UseVisualStyleBackColor = true;
		this.folderOption.Click += new System.EventHandler(this.OnFolderOptionClick);
		//
		//fileOption
		//
		this.fileOption.AutoSize = true;
		this.fileOption.BackColor = Color.Transparent;
		this.fileOption.CheckColor = Color.FromArgb(245, 130, 32);
		this.fileOption.Font = new Font(StringTable.GetString(600583979), 11.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.fileOption.Location = new Point(139, 191);
		this.fileOption.Margin = new Padding(0);
		this.fileOption.MinimumSize = new Size(0, 15);
		this.fileOption.Name = StringTable.GetString(600582915);
		this.fileOption.Padding = new Padding(10, 0, 0, 0);
		this.fileOption.Size = new Size(282, 24);
		this.fileOption.TabIndex = (36);
		this.fileOption.Text = StringTable.GetString(600582941);
		this.fileOption.BorderColor(Color.FromArgb(176, 199, 213));
		this.fileOption.UseVisualStyleBackColor = true;
		this.fileOption.Click += new System.EventHandler(this.OnFileOptionClick);
		//
		//fileNameOption
		//
		this.fileNameOption.AutoSize = true;
		this.fileNameOption.BackColor = Color.Transparent;
		this.fileNameOption.CheckColor = Color.FromArgb(245, 130, 32);
		this.fileNameOption.Font = new Font(StringTable.GetString(600583979), 11.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.fileNameOption.Location = new Point(139, 279);
		this.fileNameOption.Margin = new Padding(0);
		this.fileNameOption.MinimumSize = new Size(0, 15);
		this.fileNameOption.Name = StringTable.GetString(600582991);
		this.fileNameOption.Padding = new Padding(10, 0, 0, 0);
		this.fileNameOption.Size = new Size(296, 24);
		this.fileNameOption.TabIndex = (37);
		this.fileNameOption.Text = StringTable.GetString(600585385);
		this.fileNameOption.BorderColor(Color.FromArgb(176, 199, 213));
		this.fileNameOption.UseVisualStyleBackColor = true;
		this.fileNameOption.Click += new System.EventHandler(this.OnFileNameOptionClick);
		//
		//folderPathHost
		//
		this.folderPathHost.Font = new Font(StringTable.GetString(600583979), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.folderPathHost.Location = new Point(139, 137);
		this.folderPathHost.Margin = new Padding(0);
		this.folderPathHost.Name = StringTable.GetString(600585371);
		this.folderPathHost.Size = new Size(330, 34);
		this.folderPathHost.TabIndex = (39);
		this.folderPathHost.Text = StringTable.GetString(600585371);
		this.folderPathHost.Child = folderPathBox;
		//
		//filePathHost
		//
		this.filePathHost.Font = new Font(StringTable.GetString(600583979), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.filePathHost.Location = new Point(139, 225);
		this.filePathHost.Margin = new Padding(0);
		this.filePathHost.Name = StringTable.GetString(600585454);
		this.filePathHost.Size = new Size(330, 34);
		this.filePathHost.TabIndex = (40);
		this.filePathHost.Text = StringTable.GetString(600585454);
		this.filePathHost.Child = filePathBox;
		//
		//fileNameHost
		//
		this.fileNameHost.Font = new Font(StringTable.GetString(600583979), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.fileNameHost.Location = new Point(139, 313);
		this.fileNameHost.Margin = new Padding(0);
		this.fileNameHost.Name = StringTable.GetString(600585469);
		this.fileNameHost.Size = new Size(330, 34);
		this.fileNameHost.TabIndex = (41);
		this.fileNameHost.Text = StringTable.GetString(600585469);
		this.fileNameHost.Child = fileNameBox;
		//
		//contentPanel
		//
		this.contentPanel.BackColor = Color.FromArgb(240, 242, 245);
		this.contentPanel.Controls.Add(this.logoPictureBox);
		this.contentPanel.Controls.Add(this.fileNameHost);
		this.contentPanel.Controls.Add(this.filePathHost);
		this.contentPanel.Controls.Add(this.folderPathHost);
		this.contentPanel.Controls.Add(this.fileNameOption);
		this.contentPanel.Controls.Add(this.fileOption);
		this.contentPanel.Controls.Add(this.folderOption);
		this.contentPanel.Controls.Add(this.fileNameBrowseHost);
		this.contentPanel.Controls.Add(this.fileBrowseHost);
		this.contentPanel.Controls.Add(this.addHost);
		this.contentPanel.Controls.Add(this.cancelHost);
		this.contentPanel.Controls.Add(this.folderBrowseHost);
		this.contentPanel.Controls.Add(this.footerLabel);
		this.contentPanel.Dock = DockStyle.Fill;
		this.contentPanel.Font = new Font(StringTable.GetString(600583979), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.contentPanel.Location = new Point(0, 0);
		this.contentPanel.Margin = new Padding(0);
		this.contentPanel.Name = StringTable.GetString(600582483);
		this.contentPanel.Size = new Size(720, 600);
		this.contentPanel.TabIndex = (42);
		//
		//logoPictureBox
		//
		this.logoPictureBox.BackColor = Color.Transparent;
		this.logoPictureBox.Image = ((Image)(ImageResources.GetBitmapResource79()));
		this.logoPictureBox.Location = new Point(35, 30);
		this.logoPictureBox.Margin = new Padding(0);
		this.logoPictureBox.Name = StringTable.GetString(600582589);
		this.logoPictureBox.Size = new Size(116, 51);
		this.logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
		this.logoPictureBox.TabIndex = (42);
		this.logoPictureBox.TabStop = false;
		//
		//ExclusionsView
		//
		this.AutoScaleDimensions = new SizeF(96.0f, 96.0f);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.BackColor = Color.FromArgb(240, 242, 245);
		this.Controls.Add(this.contentPanel);
		this.DoubleBuffered = true;
		this.Font = new Font(StringTable.GetString(600583979), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		this.ForeColor = Color.FromArgb(32, 44, 57);
		this.Margin = new Padding(0);
		this.Name = StringTable.GetString(600585424);
		this.Size = new Size(720, 600);
		this.contentPanel.ResumeLayout(false);
		this.contentPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.logoPictureBox).EndInit();
		this.ResumeLayout(false);
	}

	#endregion

    private IContainer components;
    private Label footerLabel;
    private System.Windows.Forms.Integration.ElementHost folderBrowseHost;
    private RoundButton folderBrowseButton;
    private System.Windows.Forms.Integration.ElementHost cancelHost;
    private RoundButton cancelButton;
    private System.Windows.Forms.Integration.ElementHost addHost;
    private RoundButton addButton;
    private System.Windows.Forms.Integration.ElementHost fileBrowseHost;
    private RoundButton fileBrowseButton;
    private System.Windows.Forms.Integration.ElementHost fileNameBrowseHost;
    private RoundButton fileNameBrowseButton;
    private CheckOption folderOption;
    private CheckOption fileOption;
    private CheckOption fileNameOption;
    private System.Windows.Forms.Integration.ElementHost folderPathHost;
    private CustomTextBox folderPathBox;
    private System.Windows.Forms.Integration.ElementHost filePathHost;
    private CustomTextBox filePathBox;
    private System.Windows.Forms.Integration.ElementHost fileNameHost;
    private CustomTextBox fileNameBox;
    private OpenFileDialog openFileDialog;
    private FolderBrowserDialog folderBrowserDialog;
    private Panel contentPanel;
    private PictureBox logoPictureBox;
}
