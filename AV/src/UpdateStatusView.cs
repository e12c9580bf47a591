/*
 * A WinForms status control shows two dark badge panels, one for definition updates and one for
 * protection, each with a hosted options button, plus a suggestions link and a product title line.
 * The constructor builds the controls, then replaces designer colors with theme colors, fills in
 * localized labels, and wires both buttons to the owner window's options dialog. RefreshContent
 * reads Global.Proxy, Global.Settings and Global.UpdateResult each time it is called, and writes
 * the results into labels and indicator images. Clicks do nothing until OwnerWindow is set,
 * because every call on it is null-conditional.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using AV.Screens;
using AV.Screens.Buttons;
using Helper;

public sealed class UpdateStatusView : UserControl, IContentPanel
{
    #region Properties

    public MainWindow OwnerWindow { get; set; }
    /// <summary>
    /// The explicit interface member reads and writes OwnerWindow, so both names share one value.
    /// </summary>
    MainWindow IContentPanel.MainWindow { get { return OwnerWindow; } set { OwnerWindow = value; } }
    #endregion

    #region Controls
    private System.ComponentModel.IContainer components;
    private Label lblTitle;
    private BadgePanel panelProductData;
    private BadgePanel panelProtection;
    private BadgePanel panelProductAction;
    private BadgePanel panelProtectionAction;
    /// <summary>
    /// ElementHost.Child takes a WPF element, so each RoundButton is a WPF control inside a
    /// WinForms host; this is why its colors come from System.Windows.Media.
    /// </summary>
    private ElementHost elementHostProductOptions;
    private RoundButton buttonProductOptions;
    private ElementHost elementHostProtectionOptions;
    private RoundButton buttonProtectionOptions;
    private PictureBox pictureBoxProductShield;
    private PictureBox pictureBoxProtectionShield;
    private TableLayoutPanel tableLayoutPanelSuggestions;
    private PictureBox pictureBoxSuggestions;
    private Label lblSuggestionsLink;
    private Label lblProductHeader;
    private PictureBox pictureBoxUpdateStatus;
    private Label lblProtectionHeader;
    private PictureBox pictureBoxConnection;
    /// <summary>
    /// Hidden by AssignTranslatedStrings under every culture, so it never shows.
    /// </summary>
    private ReadOnlyRichText richTextInfo;
    private TableLayoutPanel tableUpdateInterval;
    private Label lblUpdateIntervalValue;
    private Label lblUpdateInterval;
    private TableLayoutPanel tableLastUpdate;
    private Label lblLastUpdateValue;
    private Label lblLastUpdate;
    private TableLayoutPanel tableDefinitions;
    private Label lblProtectionVersionValue;
    private Label lblProtectionVersion;
    private TableLayoutPanel tableSecurityEvents;
    private Label lblSecurityEventsValue;
    private Label lblSecurityEvents;
    private TableLayoutPanel tableLocalProtection;
    private Label lblLocalProtectionValue;
    private Label lblLocalProtection;
    private Panel panelStatus;
    private PictureBox pictureBoxLogo;
    private Label lblProductNameValue;
    #endregion

    #region Constructor-------------------------------------------------------------------------
    public UpdateStatusView()
    {
        // This must run first, because every later call in the constructor dereferences controls
        // that it creates.
        InitializeComponent();
        // Replaces the designer's fixed background on both the control and its docked root panel
        // with the theme color.
        BackColor = panelStatus.BackColor = Theme.PanelBackground;
        AssignTranslatedStrings();
        SetButtonStyles();
        buttonProductOptions.SetClickAction(ShowProductOptions);
        buttonProtectionOptions.SetClickAction(ShowProtectionOptions);
        // Runs last so that its theme colors override the designer's white labels and the dark
        // (7,7,7) badge backgrounds.
        SetLabelColors();
    }
    #endregion

    #region Methods-----------------------------------------------------------------------------
    void SetLabelColors()
    {
        panelProductData.BackColor = panelProtection.BackColor = Theme.PanelBackground;
        Color color = Theme.DarkBase;
        lblProtectionVersion.ForeColor = lblProductHeader.ForeColor = color;
        lblProtectionVersionValue.ForeColor = lblLastUpdate.ForeColor = color;
        lblLastUpdateValue.ForeColor = lblUpdateInterval.ForeColor = color;
        lblProtectionHeader.ForeColor = lblLocalProtection.ForeColor = color;
        lblLocalProtectionValue.ForeColor = lblSecurityEvents.ForeColor = color;
        lblTitle.ForeColor = lblSecurityEventsValue.ForeColor = color;
        // The interval value is the only label that gets the accent color instead of DarkBase.
        lblUpdateIntervalValue.ForeColor = Theme.PanelAccent;
        lblSuggestionsLink.ForeColor = lblProductNameValue.ForeColor = Theme.DarkBase;
    }

    void AssignTranslatedStrings()
    {
        string culture = Helper.Helper.MyCultureInfo();
        richTextInfo.Visible = false;
        // For Arabic, the fonts shrink to 7 pt, or 6 pt for the local protection value. Row tables
        // and headers move from x=20 to x=5, and the action panels move from x=425 to x=435. Y
        // positions keep their designer values.
        if (culture == CultureInformation.lang_ar)
        {
            lblProtectionVersion.Font = new Font(FontType.Arial, 7, FontStyle.Regular, GraphicsUnit.Point);
            lblProtectionVersionValue.Font = new Font(FontType.Arial, 7, FontStyle.Bold, GraphicsUnit.Point);
            lblLastUpdate.Font = new Font(FontType.Arial, 7, FontStyle.Regular, GraphicsUnit.Point);
            lblLastUpdateValue.Font = new Font(FontType.Arial, 7, FontStyle.Bold, GraphicsUnit.Point);
            lblUpdateInterval.Font = new Font(FontType.Arial, 7, FontStyle.Regular, GraphicsUnit.Point);
            lblUpdateIntervalValue.Font = new Font(FontType.Arial, 7, FontStyle.Bold, GraphicsUnit.Point);
            lblLocalProtection.Font = new Font(FontType.Arial, 7, FontStyle.Regular, GraphicsUnit.Point);
            lblLocalProtectionValue.Font = new Font(FontType.Arial, 6, FontStyle.Bold, GraphicsUnit.Point);
            lblSecurityEvents.Font = new Font(FontType.Arial, 7, FontStyle.Regular, GraphicsUnit.Point);
            lblSecurityEventsValue.Font = new Font(FontType.Arial, 7, FontStyle.Bold, GraphicsUnit.Point);
            lblProductHeader.Location = new System.Drawing.Point(5, 51);
            tableDefinitions.Location = new System.Drawing.Point(5, 75);
            tableLastUpdate.Location = new System.Drawing.Point(5, 99);
            tableUpdateInterval.Location = new System.Drawing.Point(5, 123);
            lblProtectionHeader.Location = new System.Drawing.Point(5, 63);
            tableLocalProtection.Location = new System.Drawing.Point(5, 87);
            tableSecurityEvents.Location = new System.Drawing.Point(5, 111);
            panelProductAction.Location = new System.Drawing.Point(435, 15);
            panelProtectionAction.Location = new System.Drawing.Point(435, 15);
        }
        lblSuggestionsLink.Text = StringResources.GetLocalizedString017();
        lblProtectionHeader.Text = string.Format(StringResources.GetLocalizedString151(), AppConstants.AppFolderName);
        lblProductHeader.Text = StringResources.GetLocalizedString156();
        lblLastUpdate.Text = StringResources.GetLocalizedString154();
        lblProtectionVersion.Text = StringResources.GetLocalizedString140();
        lblLocalProtection.Text = string.Format(StringResources.GetLocalizedString152(), AppConstants.AppFolderName);
        lblUpdateInterval.Text = StringResources.GetLocalizedString157();
        lblSecurityEvents.Text = StringResources.GetLocalizedString158();
    }

    void SetButtonStyles()
    {
        // The 100 and 34 match the 100x34 ElementHost that holds each button. Both buttons get
        // identical red styling and text.
        buttonProtectionOptions.Configure(100, 34, 12, StringResources.GetLocalizedString431(), System.Windows.Media.Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);
        buttonProductOptions.Configure(100, 34, 12, StringResources.GetLocalizedString431(), System.Windows.Media.Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);
    }
    /// <summary>
    /// On click event of the product options button
    /// </summary>
    private void ShowProductOptions()
    {
        OwnerWindow?.ShowOptionsDialog(true);
    }

    /// <summary>
    /// On click event of the protection options button
    /// </summary>
    private void ShowProtectionOptions()
    {
        OwnerWindow?.ShowOptionsDialog(false);
    }
    #endregion

    #region  Event Handlers
    void OnSuggestionsClick(object sender, System.EventArgs e)
    {
        // The table, the icon and the label all subscribe to this handler, so a click anywhere in
        // the link area navigates.
        OwnerWindow?.NavigateToPanel(MainWindow.PanelId.Suggestions, null, false);
    }
    #endregion

    #region IContentPanel

    public void RefreshContent()
    {
        lblProductNameValue.Text = AppInfo.BuildTitle();
        // Shows an empty string when there is no proxy or when the version is null or whitespace.
        lblProtectionVersionValue.Text = (null != Global.Proxy && !string.IsNullOrWhiteSpace(Global.Proxy.DefinitionsVersion)) ? Global.Proxy.DefinitionsVersion : string.Empty;

        // Update time
        var time = Global.Settings.UpdateDate != DateTime.MinValue ? Global.Settings.UpdateDate : DateTime.Today;

        // Get last update date
        var lastDay = DateTime.Now.Subtract(time);

        // Whole units are counted: 14 hours is 0 days and 14 hours.
        int hours = (int)lastDay.TotalHours;
        // An unset date (MinValue) falls back to today's midnight, so the elapsed time is measured
        // from the start of today. Example: 2 days 3 hours gives hours=51, days=2, mins=3060.
        int days = (int)lastDay.TotalDays;
        int mins = (int)lastDay.TotalMinutes;

        // Counts of 0 or 1 take the singular unit string; only counts above 1 take the plural.
        string daysText = string.Format(Strings.w04, days, days > 1 ? StringResources.GetLocalizedString160() : StringResources.GetLocalizedString159());
        string hoursText = string.Format(Strings.w04, hours, hours > 1 ? StringResources.GetLocalizedString162() : StringResources.GetLocalizedString161());
        string minutesText = string.Format(Strings.w04, mins, mins > 1 ? StringResources.GetLocalizedString164() : StringResources.GetLocalizedString163());

        // Shows the largest unit whose count is non-zero, so 51 hours displays the days text with
        // 2. A date in the future gives counts of zero or below and reaches the minutes branch.
        if (days > 0)
            lblLastUpdateValue.Text = daysText;
        else if (hours > 0)
            lblLastUpdateValue.Text = hoursText;
        else
            lblLastUpdateValue.Text = minutesText;


        // Update interval string
        int updateInterval = Global.Settings.DefinitionsUpdateInterval;
        // When the service-start check is on, a suffix is appended after the Strings.w05
        // separator.
        lblUpdateIntervalValue.Text = FormatUpdateInterval(updateInterval);
        if (Global.Settings.CheckForUpdatesOnServiceStart)
            lblUpdateIntervalValue.Text += Strings.w05 + StringResources.GetLocalizedString457();


        
        lblLocalProtectionValue.Text = AppInfo.BuildAboutText();
        lblSecurityEventsValue.Text = StringResources.GetLocalizedString153();

        // The buttons are disabled only when the engine state is StateRed. With no proxy, they
        // keep whatever state they already had.
        if (null != Global.Proxy)
            buttonProductOptions.IsEnabled = buttonProtectionOptions.IsEnabled = Global.Proxy.AvState != AvSrvEngine.SavapiHelper.SavapiState.StateRed;

        // Both indicators use the same pair of bitmaps. The connection indicator follows
        // Connectivity.IsUiRunningStatus, and the update indicator follows whether the last update
        // result is DefinitionsUpdated.
        pictureBoxConnection.Image = Connectivity.IsUiRunningStatus() ? ImageResources.GetBitmapResource77() : ImageResources.GetBitmapResource78();
        pictureBoxUpdateStatus.Image = Global.UpdateResult == SavapiNET.UpdateResult.DefinitionsUpdated ? ImageResources.GetBitmapResource77() : ImageResources.GetBitmapResource78();
    }

    /// <summary>
    /// Maps the stored update interval to display text. -1, 360, 720 and 1440 have their own
    /// strings. Any other value is shown as a number with the unit strings that RefreshContent uses for
    /// minutes, singular only for exactly 1.
    /// </summary>
    public string FormatUpdateInterval(int updateInterval)
    {
        switch (updateInterval)
        {
            case -1:
                {
                    return StringResources.GetLocalizedString165();
                }
            case 360:
                {
                    return StringResources.GetLocalizedString261();
                }
            case 720:
                {
                    return StringResources.GetLocalizedString264();
                }
            case 1440:
                {
                    return StringResources.GetLocalizedString257();
                }
            default:
               {
                   // Example: 30 gives the number 30 with the plural minutes unit. 0 and negatives
                   // other than -1 also take the plural.
                   return string.Format(Strings.w04, updateInterval, updateInterval == 1 ? StringResources.GetLocalizedString163() : StringResources.GetLocalizedString164());
               }
        }
    }
    #endregion

    #region Component Designer generated code
    protected override void Dispose(bool disposing)
    {
        // The components container is released only on the explicit dispose path; base.Dispose
        // then handles the child controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree: panelStatus fills the control and holds the two badge panels, each
    /// holding its row tables and an action panel. Layout is suspended while properties are set and
    /// resumed at the end. Many fonts, colors and positions set here are overwritten by the
    /// constructor afterwards.
    /// </summary>
    private void InitializeComponent()
    {
        lblTitle = new Label();
        lblProductNameValue = new Label();
        tableLayoutPanelSuggestions = new TableLayoutPanel();
        pictureBoxSuggestions = new PictureBox();
        lblSuggestionsLink = new Label();
        panelStatus = new Panel();
        pictureBoxLogo = new PictureBox();
        richTextInfo = new ReadOnlyRichText();
        panelProtection = new BadgePanel();
        panelProtectionAction = new BadgePanel();
        pictureBoxConnection = new PictureBox();
        pictureBoxProtectionShield = new PictureBox();
        elementHostProtectionOptions = new ElementHost();
        buttonProtectionOptions = new RoundButton();
        tableSecurityEvents = new TableLayoutPanel();
        lblSecurityEventsValue = new Label();
        lblSecurityEvents = new Label();
        tableLocalProtection = new TableLayoutPanel();
        lblLocalProtectionValue = new Label();
        lblLocalProtection = new Label();
        lblProtectionHeader = new Label();
        panelProductData = new BadgePanel();
        panelProductAction = new BadgePanel();
        pictureBoxUpdateStatus = new PictureBox();
        pictureBoxProductShield = new PictureBox();
        elementHostProductOptions = new ElementHost();
        buttonProductOptions = new RoundButton();
        tableUpdateInterval = new TableLayoutPanel();
        lblUpdateIntervalValue = new Label();
        lblUpdateInterval = new Label();
        tableLastUpdate = new TableLayoutPanel();
        lblLastUpdateValue = new Label();
        lblLastUpdate = new Label();
        tableDefinitions = new TableLayoutPanel();
        lblProtectionVersionValue = new Label();
        lblProtectionVersion = new Label();
        lblProductHeader = new Label();
        tableLayoutPanelSuggestions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxSuggestions)).BeginInit();
        panelStatus.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxLogo)).BeginInit();
        panelProtection.SuspendLayout();
        panelProtectionAction.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxConnection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxProtectionShield)).BeginInit();
        tableSecurityEvents.SuspendLayout();
        tableLocalProtection.SuspendLayout();
        panelProductData.SuspendLayout();
        panelProductAction.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxUpdateStatus)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxProductShield)).BeginInit();
        tableUpdateInterval.SuspendLayout();
        tableLastUpdate.SuspendLayout();
        tableDefinitions.SuspendLayout();
        SuspendLayout();
        // 
        // lblTitle
        // 
        lblTitle.Anchor = AnchorStyles.None;
        lblTitle.AutoSize = true;
        lblTitle.BackColor = Color.Transparent;
        lblTitle.Font = new Font(FontType.Arial, 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblTitle.ForeColor = Color.FromArgb(32, 44, 57);
        lblTitle.Location = new System.Drawing.Point(35, 27);
        lblTitle.Margin = new Padding(0);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new Size(175, 25);
        lblTitle.TabIndex = 6;
        lblTitle.Text = string.Empty;
        lblTitle.Visible = false;
        // 
        // lblProductNameValue
        // 
        lblProductNameValue.Anchor = AnchorStyles.None;
        lblProductNameValue.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblProductNameValue.Location = new System.Drawing.Point(1, 553);
        lblProductNameValue.Margin = new Padding(0);
        lblProductNameValue.Name = "lblProductNameValue";
        lblProductNameValue.Size = new Size(720, 15);
        lblProductNameValue.TabIndex = 7;
        lblProductNameValue.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tableLayoutPanelSuggestions
        // 
        tableLayoutPanelSuggestions.Anchor = AnchorStyles.None;
        tableLayoutPanelSuggestions.AutoSize = true;
        tableLayoutPanelSuggestions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanelSuggestions.ColumnCount = 2;
        tableLayoutPanelSuggestions.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanelSuggestions.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanelSuggestions.Controls.Add(pictureBoxSuggestions, 0, 0);
        tableLayoutPanelSuggestions.Controls.Add(lblSuggestionsLink, 1, 0);
        tableLayoutPanelSuggestions.Cursor = Cursors.Hand;
        tableLayoutPanelSuggestions.Location = new System.Drawing.Point(17, 486);
        tableLayoutPanelSuggestions.Margin = new Padding(0);
        tableLayoutPanelSuggestions.MinimumSize = new Size(0, 34);
        tableLayoutPanelSuggestions.Name = "tableLayoutPanelSuggestions";
        tableLayoutPanelSuggestions.RowCount = 1;
        tableLayoutPanelSuggestions.RowStyles.Add(new RowStyle());
        tableLayoutPanelSuggestions.Size = new Size(61, 34);
        tableLayoutPanelSuggestions.TabIndex = 10;
        tableLayoutPanelSuggestions.Click += new EventHandler(OnSuggestionsClick);
        // 
        // pictureBoxSuggestions
        // 
        pictureBoxSuggestions.Anchor = AnchorStyles.None;
        pictureBoxSuggestions.BackColor = Color.Transparent;
        pictureBoxSuggestions.Cursor = Cursors.Hand;
        pictureBoxSuggestions.Image = ImageResources.GetBitmapResource27();
        pictureBoxSuggestions.Location = new System.Drawing.Point(0, 5);
        pictureBoxSuggestions.Margin = new Padding(0);
        pictureBoxSuggestions.Name = "pictureBoxSuggestions";
        pictureBoxSuggestions.Size = new Size(24, 24);
        pictureBoxSuggestions.SizeMode = PictureBoxSizeMode.AutoSize;
        pictureBoxSuggestions.TabIndex = 0;
        pictureBoxSuggestions.TabStop = false;
        pictureBoxSuggestions.Click += new EventHandler(OnSuggestionsClick);
        // 
        // lblSuggestionsLink
        // 
        lblSuggestionsLink.AutoSize = true;
        lblSuggestionsLink.BackColor = Color.Transparent;
        lblSuggestionsLink.Cursor = Cursors.Hand;
        lblSuggestionsLink.Dock = DockStyle.Fill;
        lblSuggestionsLink.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblSuggestionsLink.Location = new System.Drawing.Point(24, 0);
        lblSuggestionsLink.Margin = new Padding(0);
        lblSuggestionsLink.Name = "lblSuggestionsLink";
        lblSuggestionsLink.Size = new Size(37, 34);
        lblSuggestionsLink.TabIndex = 1;
        lblSuggestionsLink.Text = string.Empty;
        lblSuggestionsLink.TextAlign = ContentAlignment.MiddleLeft;
        lblSuggestionsLink.Click += new EventHandler(OnSuggestionsClick);
        // 
        // panelStatus
        // 
        panelStatus.BackColor = Color.FromArgb(240, 242, 245);
        panelStatus.Controls.Add(pictureBoxLogo);
        panelStatus.Controls.Add(richTextInfo);
        panelStatus.Controls.Add(tableLayoutPanelSuggestions);
        panelStatus.Controls.Add(panelProtection);
        panelStatus.Controls.Add(panelProductData);
        panelStatus.Controls.Add(lblProductNameValue);
        panelStatus.Controls.Add(lblTitle);
        panelStatus.Dock = DockStyle.Fill;
        panelStatus.Font = new Font(FontType.Arial, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        panelStatus.Location = new System.Drawing.Point(0, 0);
        panelStatus.Margin = new Padding(0);
        panelStatus.Name = "panelStatus";
        panelStatus.Size = new Size(720, 600);
        panelStatus.TabIndex = 12;
        // 
        // pictureBoxLogo
        // 
        pictureBoxLogo.BackColor = Color.Transparent;
        pictureBoxLogo.Image = ImageResources.GetBitmapResource79();
        pictureBoxLogo.Location = new System.Drawing.Point(35, 30);
        pictureBoxLogo.Margin = new Padding(0);
        pictureBoxLogo.Name = "pictureBoxLogo";
        pictureBoxLogo.Size = new Size(116, 51);
        pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBoxLogo.TabIndex = 18;
        pictureBoxLogo.TabStop = false;
        // 
        // richTextInfo
        // 
        richTextInfo.Anchor = AnchorStyles.None;
        richTextInfo.BackColor = Color.White;
        richTextInfo.BorderStyle = BorderStyle.None;
        richTextInfo.Cursor = Cursors.Arrow;
        richTextInfo.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        richTextInfo.Location = new System.Drawing.Point(180, 50);
        richTextInfo.Margin = new Padding(0);
        richTextInfo.Name = "richTextInfo";
        richTextInfo.ReadOnly = true;
        richTextInfo.Size = new Size(520, 30);
        richTextInfo.TabIndex = 11;
        richTextInfo.Text = string.Empty;
        // 
        // panelProtection
        // 
        panelProtection.Anchor = AnchorStyles.None;
        panelProtection.BackColor = Color.FromArgb(7, 7, 7);
        panelProtection.BorderColor = Color.Empty;
        panelProtection.Controls.Add(panelProtectionAction);
        panelProtection.Controls.Add(tableSecurityEvents);
        panelProtection.Controls.Add(tableLocalProtection);
        panelProtection.Controls.Add(lblProtectionHeader);
        panelProtection.DrawBorder = false;
        panelProtection.Location = new System.Drawing.Point(35, 284);
        panelProtection.Margin = new Padding(0);
        panelProtection.MinimumSize = new Size(0, 34);
        panelProtection.Name = "panelProtection";
        panelProtection.Size = new Size(652, 187);
        panelProtection.TabIndex = 9;
        // 
        // panelProtectionAction
        // 
        panelProtectionAction.Anchor = AnchorStyles.None;
        panelProtectionAction.BackColor = Color.Transparent;
        panelProtectionAction.BorderColor = Color.Empty;
        panelProtectionAction.Controls.Add(pictureBoxConnection);
        panelProtectionAction.Controls.Add(pictureBoxProtectionShield);
        panelProtectionAction.Controls.Add(elementHostProtectionOptions);
        panelProtectionAction.DrawBorder = false;
        panelProtectionAction.Location = new System.Drawing.Point(425, 15);
        panelProtectionAction.Margin = new Padding(0);
        panelProtectionAction.Name = "panelProtectionAction";
        panelProtectionAction.Size = new Size(205, 157);
        panelProtectionAction.TabIndex = 1;
        // 
        // pictureBoxConnection
        // 
        pictureBoxConnection.Anchor = AnchorStyles.None;
        pictureBoxConnection.BackColor = Color.Transparent;
        pictureBoxConnection.Image = ImageResources.GetBitmapResource77();
        pictureBoxConnection.Location = new System.Drawing.Point(118, 35);
        pictureBoxConnection.Margin = new Padding(0);
        pictureBoxConnection.Name = "pictureBoxConnection";
        pictureBoxConnection.Size = new Size(10, 10);
        pictureBoxConnection.SizeMode = PictureBoxSizeMode.AutoSize;
        pictureBoxConnection.TabIndex = 15;
        pictureBoxConnection.TabStop = false;
        // 
        // pictureBoxProtectionShield
        // 
        pictureBoxProtectionShield.Anchor = AnchorStyles.None;
        pictureBoxProtectionShield.BackColor = Color.Transparent;
        pictureBoxProtectionShield.Image = ImageResources.GetBitmapResource76();
        pictureBoxProtectionShield.Location = new System.Drawing.Point(80, 37);
        pictureBoxProtectionShield.Margin = new Padding(0);
        pictureBoxProtectionShield.Name = "pictureBoxProtectionShield";
        pictureBoxProtectionShield.Size = new Size(48, 48);
        pictureBoxProtectionShield.SizeMode = PictureBoxSizeMode.AutoSize;
        pictureBoxProtectionShield.TabIndex = 14;
        pictureBoxProtectionShield.TabStop = false;
        // 
        // elementHostProtectionOptions
        // 
        elementHostProtectionOptions.Anchor = AnchorStyles.None;
        elementHostProtectionOptions.Cursor = Cursors.Hand;
        elementHostProtectionOptions.Location = new System.Drawing.Point(52, 93);
        elementHostProtectionOptions.Margin = new Padding(0);
        elementHostProtectionOptions.Name = "elementHostProtectionOptions";
        elementHostProtectionOptions.Size = new Size(100, 34);
        elementHostProtectionOptions.TabIndex = 13;
        elementHostProtectionOptions.Text = "elementHostProtectionOptions";
        elementHostProtectionOptions.Child = buttonProtectionOptions;
        // 
        // tableSecurityEvents
        // 
        tableSecurityEvents.Anchor = AnchorStyles.None;
        tableSecurityEvents.AutoSize = true;
        tableSecurityEvents.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableSecurityEvents.BackColor = Color.Transparent;
        tableSecurityEvents.ColumnCount = 2;
        tableSecurityEvents.ColumnStyles.Add(new ColumnStyle());
        tableSecurityEvents.ColumnStyles.Add(new ColumnStyle());
        tableSecurityEvents.Controls.Add(lblSecurityEventsValue, 1, 0);
        tableSecurityEvents.Controls.Add(lblSecurityEvents, 0, 0);
        tableSecurityEvents.Location = new System.Drawing.Point(20, 111);
        tableSecurityEvents.Margin = new Padding(0);
        tableSecurityEvents.Name = "tableSecurityEvents";
        tableSecurityEvents.RowCount = 1;
        tableSecurityEvents.RowStyles.Add(new RowStyle());
        tableSecurityEvents.Size = new Size(225, 15);
        tableSecurityEvents.TabIndex = 4;
        // 
        // lblSecurityEventsValue
        // 
        lblSecurityEventsValue.AutoSize = true;
        lblSecurityEventsValue.BackColor = Color.Transparent;
        lblSecurityEventsValue.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblSecurityEventsValue.ForeColor = Color.White;
        lblSecurityEventsValue.Location = new System.Drawing.Point(85, 0);
        lblSecurityEventsValue.Margin = new Padding(0);
        lblSecurityEventsValue.Name = "lblSecurityEventsValue";
        lblSecurityEventsValue.Size = new Size(140, 15);
        lblSecurityEventsValue.TabIndex = 6;
        lblSecurityEventsValue.Text = string.Empty;
        lblSecurityEventsValue.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblSecurityEvents
        // 
        lblSecurityEvents.AutoSize = true;
        lblSecurityEvents.BackColor = Color.Transparent;
        lblSecurityEvents.Dock = DockStyle.Fill;
        lblSecurityEvents.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblSecurityEvents.ForeColor = Color.White;
        lblSecurityEvents.Location = new System.Drawing.Point(0, 0);
        lblSecurityEvents.Margin = new Padding(0);
        lblSecurityEvents.Name = "lblSecurityEvents";
        lblSecurityEvents.Size = new Size(85, 15);
        lblSecurityEvents.TabIndex = 5;
        lblSecurityEvents.Text = string.Empty;
        lblSecurityEvents.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // tableLocalProtection
        // 
        tableLocalProtection.Anchor = AnchorStyles.None;
        tableLocalProtection.AutoSize = true;
        tableLocalProtection.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLocalProtection.BackColor = Color.Transparent;
        tableLocalProtection.ColumnCount = 2;
        tableLocalProtection.ColumnStyles.Add(new ColumnStyle());
        tableLocalProtection.ColumnStyles.Add(new ColumnStyle());
        tableLocalProtection.Controls.Add(lblLocalProtectionValue, 1, 0);
        tableLocalProtection.Controls.Add(lblLocalProtection, 0, 0);
        tableLocalProtection.Location = new System.Drawing.Point(20, 87);
        tableLocalProtection.Margin = new Padding(0);
        tableLocalProtection.Name = "tableLocalProtection";
        tableLocalProtection.RowCount = 1;
        tableLocalProtection.RowStyles.Add(new RowStyle());
        tableLocalProtection.Size = new Size(249, 15);
        tableLocalProtection.TabIndex = 3;
        // 
        // lblLocalProtectionValue
        // 
        lblLocalProtectionValue.AutoSize = true;
        lblLocalProtectionValue.BackColor = Color.Transparent;
        lblLocalProtectionValue.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblLocalProtectionValue.ForeColor = Color.White;
        lblLocalProtectionValue.Location = new System.Drawing.Point(210, 0);
        lblLocalProtectionValue.Margin = new Padding(0);
        lblLocalProtectionValue.Name = "lblLocalProtectionValue";
        lblLocalProtectionValue.Size = new Size(39, 15);
        lblLocalProtectionValue.TabIndex = 5;
        lblLocalProtectionValue.Text = string.Empty;
        lblLocalProtectionValue.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblLocalProtection
        // 
        lblLocalProtection.AutoSize = true;
        lblLocalProtection.BackColor = Color.Transparent;
        lblLocalProtection.Dock = DockStyle.Fill;
        lblLocalProtection.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblLocalProtection.ForeColor = Color.White;
        lblLocalProtection.Location = new System.Drawing.Point(0, 0);
        lblLocalProtection.Margin = new Padding(0);
        lblLocalProtection.Name = "lblLocalProtection";
        lblLocalProtection.Size = new Size(210, 15);
        lblLocalProtection.TabIndex = 4;
        lblLocalProtection.Text = string.Empty;
        lblLocalProtection.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblProtectionHeader
        // 
        lblProtectionHeader.Anchor = AnchorStyles.None;
        lblProtectionHeader.AutoSize = true;
        lblProtectionHeader.BackColor = Color.Transparent;
        lblProtectionHeader.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblProtectionHeader.ForeColor = Color.White;
        lblProtectionHeader.Location = new System.Drawing.Point(20, 63);
        lblProtectionHeader.Margin = new Padding(0);
        lblProtectionHeader.Name = "lblProtectionHeader";
        lblProtectionHeader.Size = new Size(170, 15);
        lblProtectionHeader.TabIndex = 2;
        lblProtectionHeader.Text = string.Empty;
        lblProtectionHeader.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // panelProductData
        // 
        panelProductData.Anchor = AnchorStyles.None;
        panelProductData.BackColor = Color.FromArgb(7, 7, 7);
        panelProductData.BorderColor = Color.Empty;
        panelProductData.Controls.Add(panelProductAction);
        panelProductData.Controls.Add(tableUpdateInterval);
        panelProductData.Controls.Add(tableLastUpdate);
        panelProductData.Controls.Add(tableDefinitions);
        panelProductData.Controls.Add(lblProductHeader);
        panelProductData.DrawBorder = false;
        panelProductData.Location = new System.Drawing.Point(35, 82);
        panelProductData.Margin = new Padding(0);
        panelProductData.Name = "panelProductData";
        panelProductData.Size = new Size(652, 187);
        panelProductData.TabIndex = 8;
        // 
        // panelProductAction
        // 
        panelProductAction.Anchor = AnchorStyles.None;
        panelProductAction.BackColor = Color.Transparent;
        panelProductAction.BorderColor = Color.Empty;
        panelProductAction.Controls.Add(pictureBoxUpdateStatus);
        panelProductAction.Controls.Add(pictureBoxProductShield);
        panelProductAction.Controls.Add(elementHostProductOptions);
        panelProductAction.DrawBorder = false;
        panelProductAction.Location = new System.Drawing.Point(425, 15);
        panelProductAction.Margin = new Padding(0);
        panelProductAction.Name = "panelProductAction";
        panelProductAction.Size = new Size(205, 157);
        panelProductAction.TabIndex = 0;
        // 
        // pictureBoxUpdateStatus
        // 
        pictureBoxUpdateStatus.Anchor = AnchorStyles.None;
        pictureBoxUpdateStatus.BackColor = Color.Transparent;
        pictureBoxUpdateStatus.Image = ImageResources.GetBitmapResource78();
        pictureBoxUpdateStatus.Location = new System.Drawing.Point(118, 35);
        pictureBoxUpdateStatus.Margin = new Padding(0);
        pictureBoxUpdateStatus.Name = "pictureBoxUpdateStatus";
        pictureBoxUpdateStatus.Size = new Size(10, 10);
        pictureBoxUpdateStatus.SizeMode = PictureBoxSizeMode.AutoSize;
        pictureBoxUpdateStatus.TabIndex = 14;
        pictureBoxUpdateStatus.TabStop = false;
        // 
        // pictureBoxProductShield
        // 
        pictureBoxProductShield.Anchor = AnchorStyles.None;
        pictureBoxProductShield.BackColor = Color.Transparent;
        pictureBoxProductShield.Image = ImageResources.GetBitmapResource76();
        pictureBoxProductShield.Location = new System.Drawing.Point(80, 37);
        pictureBoxProductShield.Margin = new Padding(0);
        pictureBoxProductShield.Name = "pictureBoxProductShield";
        pictureBoxProductShield.Size = new Size(48, 48);
        pictureBoxProductShield.SizeMode = PictureBoxSizeMode.AutoSize;
        pictureBoxProductShield.TabIndex = 13;
        pictureBoxProductShield.TabStop = false;
        // 
        // elementHostProductOptions
        // 
        elementHostProductOptions.Anchor = AnchorStyles.None;
        elementHostProductOptions.Cursor = Cursors.Hand;
        elementHostProductOptions.Location = new System.Drawing.Point(52, 93);
        elementHostProductOptions.Margin = new Padding(0);
        elementHostProductOptions.Name = "elementHostProductOptions";
        elementHostProductOptions.Size = new Size(100, 34);
        elementHostProductOptions.TabIndex = 12;
        elementHostProductOptions.Text = "elementHostProductOptions";
        elementHostProductOptions.Child = buttonProductOptions;
        // 
        // tableUpdateInterval
        // 
        tableUpdateInterval.Anchor = AnchorStyles.None;
        tableUpdateInterval.AutoSize = true;
        tableUpdateInterval.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableUpdateInterval.BackColor = Color.Transparent;
        tableUpdateInterval.ColumnCount = 2;
        tableUpdateInterval.ColumnStyles.Add(new ColumnStyle());
        tableUpdateInterval.ColumnStyles.Add(new ColumnStyle());
        tableUpdateInterval.Controls.Add(lblUpdateIntervalValue, 1, 0);
        tableUpdateInterval.Controls.Add(lblUpdateInterval, 0, 0);
        tableUpdateInterval.Location = new System.Drawing.Point(20, 123);
        tableUpdateInterval.Margin = new Padding(0);
        tableUpdateInterval.Name = "tableUpdateInterval";
        tableUpdateInterval.RowCount = 1;
        tableUpdateInterval.RowStyles.Add(new RowStyle());
        tableUpdateInterval.Size = new Size(183, 15);
        tableUpdateInterval.TabIndex = 4;
        // 
        // lblUpdateIntervalValue
        // 
        lblUpdateIntervalValue.AutoSize = true;
        lblUpdateIntervalValue.BackColor = Color.Transparent;
        lblUpdateIntervalValue.Dock = DockStyle.Fill;
        lblUpdateIntervalValue.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblUpdateIntervalValue.ForeColor = Color.FromArgb(245, 130, 32);
        lblUpdateIntervalValue.Location = new System.Drawing.Point(101, 0);
        lblUpdateIntervalValue.Margin = new Padding(0);
        lblUpdateIntervalValue.Name = "lblUpdateIntervalValue";
        lblUpdateIntervalValue.Size = new Size(82, 15);
        lblUpdateIntervalValue.TabIndex = 6;
        lblUpdateIntervalValue.Text = string.Empty;
        lblUpdateIntervalValue.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblUpdateInterval
        // 
        lblUpdateInterval.AutoSize = true;
        lblUpdateInterval.BackColor = Color.Transparent;
        lblUpdateInterval.Dock = DockStyle.Fill;
        lblUpdateInterval.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblUpdateInterval.ForeColor = Color.White;
        lblUpdateInterval.Location = new System.Drawing.Point(0, 0);
        lblUpdateInterval.Margin = new Padding(0);
        lblUpdateInterval.Name = "lblUpdateInterval";
        lblUpdateInterval.Size = new Size(101, 15);
        lblUpdateInterval.TabIndex = 5;
        lblUpdateInterval.Text = string.Empty;
        lblUpdateInterval.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // tableLastUpdate
        // 
        tableLastUpdate.Anchor = AnchorStyles.None;
        tableLastUpdate.AutoSize = true;
        tableLastUpdate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLastUpdate.BackColor = Color.Transparent;
        tableLastUpdate.ColumnCount = 2;
        tableLastUpdate.ColumnStyles.Add(new ColumnStyle());
        tableLastUpdate.ColumnStyles.Add(new ColumnStyle());
        tableLastUpdate.Controls.Add(lblLastUpdateValue, 1, 0);
        tableLastUpdate.Controls.Add(lblLastUpdate, 0, 0);
        tableLastUpdate.Location = new System.Drawing.Point(20, 99);
        tableLastUpdate.Margin = new Padding(0);
        tableLastUpdate.Name = "tableLastUpdate";
        tableLastUpdate.RowCount = 1;
        tableLastUpdate.RowStyles.Add(new RowStyle());
        tableLastUpdate.Size = new Size(195, 15);
        tableLastUpdate.TabIndex = 3;
        // 
        // lblLastUpdateValue
        // 
        lblLastUpdateValue.AutoSize = true;
        lblLastUpdateValue.BackColor = Color.Transparent;
        lblLastUpdateValue.Dock = DockStyle.Fill;
        lblLastUpdateValue.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblLastUpdateValue.ForeColor = Color.White;
        lblLastUpdateValue.Location = new System.Drawing.Point(125, 0);
        lblLastUpdateValue.Margin = new Padding(0);
        lblLastUpdateValue.Name = "lblLastUpdateValue";
        lblLastUpdateValue.Size = new Size(70, 15);
        lblLastUpdateValue.TabIndex = 5;
        lblLastUpdateValue.Text = string.Empty;
        lblLastUpdateValue.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblLastUpdate
        // 
        lblLastUpdate.AutoSize = true;
        lblLastUpdate.BackColor = Color.Transparent;
        lblLastUpdate.Dock = DockStyle.Fill;
        lblLastUpdate.ForeColor = Color.White;
        lblLastUpdate.Location = new System.Drawing.Point(0, 0);
        lblLastUpdate.Margin = new Padding(0);
        lblLastUpdate.Name = "lblLastUpdate";
        lblLastUpdate.Size = new Size(125, 15);
        lblLastUpdate.TabIndex = 4;
        lblLastUpdate.Text = string.Empty;
        lblLastUpdate.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // tableDefinitions
        // 
        tableDefinitions.Anchor = AnchorStyles.None;
        tableDefinitions.AutoSize = true;
        tableDefinitions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableDefinitions.BackColor = Color.Transparent;
        tableDefinitions.ColumnCount = 2;
        tableDefinitions.ColumnStyles.Add(new ColumnStyle());
        tableDefinitions.ColumnStyles.Add(new ColumnStyle());
        tableDefinitions.Controls.Add(lblProtectionVersionValue, 1, 0);
        tableDefinitions.Controls.Add(lblProtectionVersion, 0, 0);
        tableDefinitions.Location = new System.Drawing.Point(20, 75);
        tableDefinitions.Margin = new Padding(0);
        tableDefinitions.Name = "tableDefinitions";
        tableDefinitions.RowCount = 1;
        tableDefinitions.RowStyles.Add(new RowStyle());
        tableDefinitions.Size = new Size(168, 15);
        tableDefinitions.TabIndex = 2;
        // 
        // lblProtectionVersionValue
        // 
        lblProtectionVersionValue.AutoSize = true;
        lblProtectionVersionValue.BackColor = Color.Transparent;
        lblProtectionVersionValue.Dock = DockStyle.Fill;
        lblProtectionVersionValue.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblProtectionVersionValue.ForeColor = Color.White;
        lblProtectionVersionValue.Location = new System.Drawing.Point(105, 0);
        lblProtectionVersionValue.Margin = new Padding(0);
        lblProtectionVersionValue.Name = "lblProtectionVersionValue";
        lblProtectionVersionValue.Size = new Size(63, 15);
        lblProtectionVersionValue.TabIndex = 4;
        lblProtectionVersionValue.Text = string.Empty;
        lblProtectionVersionValue.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblProtectionVersion
        // 
        lblProtectionVersion.AutoSize = true;
        lblProtectionVersion.BackColor = Color.Transparent;
        lblProtectionVersion.Dock = DockStyle.Fill;
        lblProtectionVersion.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblProtectionVersion.ForeColor = Color.White;
        lblProtectionVersion.Location = new System.Drawing.Point(0, 0);
        lblProtectionVersion.Margin = new Padding(0);
        lblProtectionVersion.Name = "lblProtectionVersion";
        lblProtectionVersion.Size = new Size(105, 15);
        lblProtectionVersion.TabIndex = 3;
        lblProtectionVersion.Text = string.Empty;
        lblProtectionVersion.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblProductHeader
        // 
        lblProductHeader.Anchor = AnchorStyles.None;
        lblProductHeader.AutoSize = true;
        lblProductHeader.BackColor = Color.Transparent;
        lblProductHeader.Font = new Font(FontType.Arial, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblProductHeader.ForeColor = Color.White;
        lblProductHeader.Location = new System.Drawing.Point(20, 51);
        lblProductHeader.Margin = new Padding(0);
        lblProductHeader.Name = "lblProductHeader";
        lblProductHeader.Size = new Size(146, 15);
        lblProductHeader.TabIndex = 1;
        lblProductHeader.Text = string.Empty;
        lblProductHeader.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // UpdateStatusView
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = Color.FromArgb(240, 242, 245);
        Controls.Add(panelStatus);
        DoubleBuffered = true;
        Font = new Font(FontType.Arial, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ForeColor = Color.FromArgb(32, 44, 57);
        Margin = new Padding(0);
        Name = "UpdateStatusView";
        Size = new Size(720, 600);
        tableLayoutPanelSuggestions.ResumeLayout(false);
        tableLayoutPanelSuggestions.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxSuggestions)).EndInit();
        panelStatus.ResumeLayout(false);
        panelStatus.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxLogo)).EndInit();
        panelProtection.ResumeLayout(false);
        panelProtection.PerformLayout();
        panelProtectionAction.ResumeLayout(false);
        panelProtectionAction.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxConnection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxProtectionShield)).EndInit();
        tableSecurityEvents.ResumeLayout(false);
        tableSecurityEvents.PerformLayout();
        tableLocalProtection.ResumeLayout(false);
        tableLocalProtection.PerformLayout();
        panelProductData.ResumeLayout(false);
        panelProductData.PerformLayout();
        panelProductAction.ResumeLayout(false);
        panelProductAction.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxUpdateStatus)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pictureBoxProductShield)).EndInit();
        tableUpdateInterval.ResumeLayout(false);
        tableUpdateInterval.PerformLayout();
        tableLastUpdate.ResumeLayout(false);
        tableLastUpdate.PerformLayout();
        tableDefinitions.ResumeLayout(false);
        tableDefinitions.PerformLayout();
        ResumeLayout(false);
    }
    #endregion
}
