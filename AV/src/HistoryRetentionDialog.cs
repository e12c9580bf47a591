/*
 * Edits how many days scan history is kept, reading the current setting once in the constructor to
 * choose one of two check options and to seed a day counter. The options keep each other exclusive
 * through their click handlers, which also enable or disable the counter. Saving wraps the write
 * in a settings update and then asks the proxy to reload options. Cancel and the close image only
 * set a Cancel result.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using AV.Screens.Buttons;
using Helper;


/// <summary>
/// Dialog that either deletes scan history completely (stored as 0 days) or keeps it for a chosen
/// 1–365 days, then pushes the settings file to the protection service.
/// </summary>
public sealed class HistoryRetentionDialog : Form
{
    [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
    static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

    private System.ComponentModel.IContainer components = null;
    private Label label2;
    /// <summary>
    /// Delete-everything option; saving with it checked stores 0.
    /// </summary>
    private CheckOption rbDeleteDown;
    /// <summary>
    /// Keep-for-days option; saving with it checked stores the counter value.
    /// </summary>
    private CheckOption rbDeleteDown1;
    private ElementHost elementHostYes;
    private RoundButton btnyes;
    private ElementHost elementHostNo;
    private RoundButton btnno;
    private ElementHost elementHostCounter;
    /// <summary>
    /// Day count, capped at 365 in the constructor; its value is ignored while rbDeleteDown is
    /// checked.
    /// </summary>
    private CustomCounter counter;
    private Label lblDays;
    private ImageTextButton btnClose;
    private Panel panel1;
    private TableLayoutPanel tableLayoutPanel1;
    private TableLayoutPanel tableLayoutPanel2;

    public HistoryRetentionDialog()
    {
        InitializeComponent();
        BackColor = panel1.BackColor = Theme.PanelBackground;

        // Replaces the placeholder texts from InitializeComponent with localized strings and
        // styles both buttons.
        LoadLanguage();

        // Zero days means "delete completely", so exactly one of the two options starts checked.
        rbDeleteDown.Checked = Global.Settings.DaysToKeepHistoryItems == 0;
        // For example, a stored 14 checks this option, shows 14 and enables the counter, while a
        // stored 0 checks the other option, shows 30 and leaves the counter disabled.
        rbDeleteDown1.Checked = Global.Settings.DaysToKeepHistoryItems != 0;
        counter.SetMaximum(365);
        // With the delete-all option stored, the counter still shows 30 so switching options
        // offers a usable default instead of 0.
        counter.SetValue(Global.Settings.DaysToKeepHistoryItems == 0 ? 30 : Global.Settings.DaysToKeepHistoryItems);
        // The counter is only editable while the keep-for-days option is checked.
        counter.IsEnabled = rbDeleteDown1.Checked;

        // Clips the borderless window to rounded corners of radius 20; it uses the size after
        // InitializeComponent, so resizing later would leave the old shape.
        IntPtr region = CreateRoundRectRgn(0, 0, this.Width, this.Height, 20, 20);
        this.Region = Region.FromHrgn(region);
        // The native handle is deleted once Region has taken its own copy.
        RoundRegionNative.DeleteObject(region);

        //Save
        btnyes.SetClickAction(btnSave_Click);
        // Cancel
        btnno.SetClickAction(btnCancel_Click);

        // Theme colours override the fixed colours from InitializeComponent, so this must run
        // after it.
        SetThemeColor();
    }

    /// <summary>
    /// Set the ThemeColor
    /// </summary>
    private void SetThemeColor()
    {
        label2.ForeColor = lblDays.ForeColor = rbDeleteDown.ForeColor = rbDeleteDown1.ForeColor = Theme.DarkBase;
        rbDeleteDown.CheckColor = rbDeleteDown1.CheckColor = Theme.PanelAccent;
        rbDeleteDown.BorderColor(Theme.PanelBorder); rbDeleteDown1.BorderColor(Theme.PanelBorder);
    }

    private void LoadLanguage()
    {
        label2.Text = StringResources.GetLocalizedString099();

        rbDeleteDown.Text = StringResources.GetLocalizedString098();
        rbDeleteDown1.Text = StringResources.GetLocalizedString097();
        btnyes.Configure(100, 34, 12, StringResources.GetLocalizedString026(), System.Windows.Media.Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);
        btnno.Configure(100, 34, 12, StringResources.GetLocalizedString047(), Theme.MediaRedDisabled, Theme.MediaWhite, Theme.MediaRedBorder, 1, Theme.MediaRedBorder, Theme.MediaBlushBackground, Theme.MediaPinkBorder, Theme.MediaRedBorder);
        lblDays.Text = StringResources.GetLocalizedString064();
    }

    /// <summary>
    /// 保存修改确定更改到设置
    /// </summary>
    private void btnSave_Click()
    {
        try
        {
            // Both settings changes are grouped between BeginUpdate and EndUpdate so they are
            // applied as one update.
            Global.Settings.BeginUpdate();
            //如果彻底删除，值为0，否则取Counter值
            var days = rbDeleteDown.Checked ? 0 : counter.GetValue();
            // For example, keep-for-days checked with the counter at 90 stores 90, while
            // delete-all checked stores 0 whatever the counter shows.
            Global.Settings.DaysToKeepHistoryItems = days;

            Global.Settings.EndUpdate();

            // The service reads the options from the settings file path, so it is told only after
            // EndUpdate has finished.
            if(Helper.Global.Proxy!=null && Helper.Global.Settings!=null)
                Helper.Global.Proxy.SetOptions(Helper.Global.Settings.Path);  
            
        }
        catch (System.Exception ex)
        {
            // Any exception from the settings update or from the proxy call is logged with its
            // full text.
            Helper.Logger.AppendLine(ex.ToString(), "MainWindow_ex.cs(476) ", true);
            // Not saved: the dialog stays open, so no caller takes it for saved.
            return;
        }
        // Reached only after a save without exception; setting Yes closes the dialog when it was
        // shown modally.
        DialogResult = DialogResult.Yes;
    }

    /// <summary>
    /// 取消按钮
    /// </summary>
    private void btnCancel_Click()
    {
        // The stored setting is untouched, so changes to the options or the counter are discarded.
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// 删除全部
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeleteAll_Click(object sender, EventArgs e)
    {
        // The two CheckOptions act as one radio group by clearing each other by hand.
        rbDeleteDown1.Checked = false;
        // The counter keeps its value while disabled, so switching back shows the same number.
        counter.IsEnabled = false;
    }

    /// <summary>
    /// 根据日期删除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeleteAccordingToDay_Click(object sender, EventArgs e)
    {
        // Mirror of DeleteAll_Click: clears the other option and makes the counter editable.
        rbDeleteDown.Checked = false;
        counter.IsEnabled = true;
    }

    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _CloseClick(object sender, EventArgs e)
    {
        // Same result as the Cancel button; nothing is saved.
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so only the base disposal runs.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out 400 by 250 with DPI scaling. A two-row table puts the delete-all option across both
    /// columns in row 0, and in row 1 the keep-for-days option sits beside a nested table holding
    /// the counter and the days label.
    /// </summary>
    private void InitializeComponent()
    {
        label2 = new Label();
        lblDays = new Label();
        panel1 = new Panel();
        btnClose = new ImageTextButton();
        elementHostNo = new ElementHost();
        btnno = new RoundButton();
        elementHostYes = new ElementHost();
        btnyes = new RoundButton();
        tableLayoutPanel1 = new TableLayoutPanel();
        rbDeleteDown = new CheckOption();
        rbDeleteDown1 = new CheckOption();
        tableLayoutPanel2 = new TableLayoutPanel();
        elementHostCounter = new ElementHost();
        counter = new CustomCounter();
        panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(btnClose)).BeginInit();
        tableLayoutPanel1.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // label2
        // 
        label2.BackColor = Color.Transparent;
        label2.Font = new Font(StringTable.GetString(600583979), 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        label2.Location = new Point(20, 32);
        label2.Margin = new Padding(0);
        label2.Name = StringTable.GetString(600577273);
        label2.Size = new Size(360, 50);
        label2.TabIndex = 0;
        label2.Text = StringTable.GetString(600577241);
        label2.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblDays
        // 
        lblDays.Anchor = AnchorStyles.None;
        lblDays.AutoSize = true;
        lblDays.BackColor = Color.Transparent;
        lblDays.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblDays.Location = new Point(54, 9);
        lblDays.Margin = new Padding(0);
        lblDays.Name = StringTable.GetString(600577054);
        lblDays.Size = new Size(37, 15);
        lblDays.TabIndex = 32;
        lblDays.Text = StringTable.GetString(600577128);
        lblDays.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // panel1
        // 
        panel1.BackgroundImage = ImageResources.GetBitmapResource37();
        panel1.BackgroundImageLayout = ImageLayout.Zoom;
        panel1.Controls.Add(btnClose);
        panel1.Controls.Add(elementHostNo);
        panel1.Controls.Add(elementHostYes);
        panel1.Controls.Add(label2);
        panel1.Controls.Add(tableLayoutPanel1);
        panel1.Dock = DockStyle.Fill;
        panel1.Font = new Font(StringTable.GetString(600583979), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        panel1.Location = new Point(0, 0);
        panel1.Margin = new Padding(0);
        panel1.Name = StringTable.GetString(600582483);
        panel1.Size = new Size(400, 250);
        panel1.TabIndex = 34;
        // 
        // btnClose
        // 
        btnClose.BackColor = Color.Transparent;
        btnClose.Cursor = Cursors.Hand;
        btnClose.HoverColorEnabled = false;
        btnClose.Image = ImageResources.GetBitmapResource31();
        btnClose.DisabledImage = null;
        btnClose.NormalImage = ImageResources.GetBitmapResource31();
        btnClose.CheckedImage = ImageResources.GetBitmapResource32();
        btnClose.HoverImage = ImageResources.GetBitmapResource30();
        btnClose.IsChecked = false;
        btnClose.Location = new Point(371, 5);
        btnClose.Margin = new Padding(0);
        btnClose.Name = StringTable.GetString(600573764);
        btnClose.Size = new Size(24, 24);
        btnClose.SizeMode = PictureBoxSizeMode.AutoSize;
        btnClose.TabIndex = 33;
        btnClose.TabStop = false;
        btnClose.Text = null;
        btnClose.TextAlignment = ContentAlignment.MiddleCenter;
        btnClose.CheckedTextColor = Color.White;
        btnClose.TextColor = Color.White;
        btnClose.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
        btnClose.TextFont = new Font(StringTable.GetString(600583979), 9F);
        btnClose.Click += new EventHandler(_CloseClick);
        // 
        // elementHostNo
        // 
        elementHostNo.Anchor = AnchorStyles.None;
        elementHostNo.BackColor = Color.Transparent;
        elementHostNo.Cursor = Cursors.Hand;
        elementHostNo.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        elementHostNo.Location = new Point(213, 201);
        elementHostNo.Margin = new Padding(0);
        elementHostNo.Name = StringTable.GetString(600582621);
        elementHostNo.Size = new Size(100, 34);
        elementHostNo.TabIndex = 30;
        elementHostNo.Text = StringTable.GetString(600582621);
        elementHostNo.Child = btnno;
        // 
        // elementHostYes
        // 
        elementHostYes.Anchor = AnchorStyles.None;
        elementHostYes.BackColor = Color.Transparent;
        elementHostYes.Cursor = Cursors.Hand;
        elementHostYes.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        elementHostYes.Location = new Point(98, 201);
        elementHostYes.Margin = new Padding(0);
        elementHostYes.Name = StringTable.GetString(600582448);
        elementHostYes.Size = new Size(100, 34);
        elementHostYes.TabIndex = 12;
        elementHostYes.Text = StringTable.GetString(600582448);
        elementHostYes.Child = btnyes;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.BackColor = Color.Transparent;
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 72F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28F));
        tableLayoutPanel1.Controls.Add(rbDeleteDown, 0, 0);
        tableLayoutPanel1.Controls.Add(rbDeleteDown1, 0, 1);
        tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 1);
        tableLayoutPanel1.Location = new Point(0, 82);
        tableLayoutPanel1.Margin = new Padding(0);
        tableLayoutPanel1.Name = StringTable.GetString(600572229);
        tableLayoutPanel1.RowCount = 2;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
        tableLayoutPanel1.Size = new Size(400, 101);
        tableLayoutPanel1.TabIndex = 34;
        // 
        // rbDeleteDown
        // 
        rbDeleteDown.Anchor = AnchorStyles.Left;
        rbDeleteDown.AutoSize = true;
        rbDeleteDown.BackColor = Color.Transparent;
        rbDeleteDown.CheckColor = Color.FromArgb(245, 130, 32);
        tableLayoutPanel1.SetColumnSpan(rbDeleteDown, 2);
        rbDeleteDown.Cursor = Cursors.Hand;
        rbDeleteDown.FlatStyle = FlatStyle.Flat;
        rbDeleteDown.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        rbDeleteDown.Location = new Point(20, 10);
        rbDeleteDown.Margin = new Padding(20, 0, 0, 0);
        rbDeleteDown.MinimumSize = new Size(0, 15);
        rbDeleteDown.Name = StringTable.GetString(600577140);
        rbDeleteDown.Padding = new Padding(10, 0, 0, 0);
        rbDeleteDown.Size = new Size(279, 19);
        rbDeleteDown.TabIndex = 1;
        rbDeleteDown.TabStop = true;
        rbDeleteDown.Text = StringTable.GetString(600577094);
        rbDeleteDown.BorderColor(Color.FromArgb(176, 199, 213));
        rbDeleteDown.UseVisualStyleBackColor = false;
        rbDeleteDown.Click += new EventHandler(DeleteAll_Click);
        // 
        // rbDeleteDown1
        // 
        rbDeleteDown1.Anchor = AnchorStyles.Left;
        rbDeleteDown1.AutoSize = true;
        rbDeleteDown1.BackColor = Color.Transparent;
        rbDeleteDown1.CheckColor = Color.FromArgb(245, 130, 32);
        rbDeleteDown1.Cursor = Cursors.Hand;
        rbDeleteDown1.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        rbDeleteDown1.Location = new Point(20, 61);
        rbDeleteDown1.Margin = new Padding(20, 0, 0, 0);
        rbDeleteDown1.MinimumSize = new Size(0, 15);
        rbDeleteDown1.Name = StringTable.GetString(600577466);
        rbDeleteDown1.Padding = new Padding(10, 0, 0, 0);
        rbDeleteDown1.Size = new Size(245, 19);
        rbDeleteDown1.TabIndex = 2;
        rbDeleteDown1.TabStop = true;
        rbDeleteDown1.Text = StringTable.GetString(600577413);
        rbDeleteDown1.BorderColor(Color.FromArgb(176, 199, 213));
        rbDeleteDown1.UseVisualStyleBackColor = false;
        rbDeleteDown1.Click += new EventHandler(DeleteAccordingToDay_Click);
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.Anchor = AnchorStyles.Left;
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel2.ColumnCount = 2;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.Controls.Add(lblDays, 1, 0);
        tableLayoutPanel2.Controls.Add(elementHostCounter, 0, 0);
        tableLayoutPanel2.Location = new Point(288, 53);
        tableLayoutPanel2.Margin = new Padding(0);
        tableLayoutPanel2.Name = StringTable.GetString(600582542);
        tableLayoutPanel2.RowCount = 1;
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.Size = new Size(91, 34);
        tableLayoutPanel2.TabIndex = 35;
        // 
        // elementHostCounter
        // 
        elementHostCounter.Anchor = AnchorStyles.None;
        elementHostCounter.Cursor = Cursors.Hand;
        elementHostCounter.Location = new Point(0, 0);
        elementHostCounter.Margin = new Padding(0);
        elementHostCounter.Name = StringTable.GetString(600577524);
        elementHostCounter.Size = new Size(54, 34);
        elementHostCounter.TabIndex = 31;
        elementHostCounter.Text = StringTable.GetString(600577524);
        elementHostCounter.Child = counter;
        // 
        // HistoryRetentionDialog
        // 
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = Color.FromArgb(240, 242, 245);
        this.BackgroundImageLayout = ImageLayout.None;
        this.ClientSize = new Size(400, 250);
        this.ControlBox = false;
        this.Controls.Add(panel1);
        this.DoubleBuffered = true;
        this.Font = new Font(StringTable.GetString(600583979), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = Color.FromArgb(32, 44, 57);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Margin = new Padding(0);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.GetString(600577480);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.GetString(600593288);
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(btnClose)).EndInit();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        this.ResumeLayout(false);
    }
}
