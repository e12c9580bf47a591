/*
 * Borderless, round-cornered dialog that asks whether to scan one folder and, on confirmation,
 * hands a custom scan of that folder to the main window. The constructor builds the controls,
 * clips the shape, fills in the message text and wires the buttons. The caller then supplies the
 * main window and the folder path through the setters before showing it, because the Shown handler
 * centres on the main window and the confirm button scans the stored path. The path given to the
 * constructor only feeds the message text. Each of the three exits sets a DialogResult, hides the
 * form and disposes it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using AV.Screens;
using AV.Screens.Buttons;
using AvSrvEngine;
using Helper;

/// <summary>
/// Asks whether to scan one folder and, if confirmed, starts a custom scan through the main window.
/// </summary>
public sealed class FolderScanDialog : Form
{
    //圆角
    [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
    private static extern IntPtr CreateRoundRectRgn(
        int p_x1,
        int p_y1,
        int p_x2,
        int p_y2,
        int p_x3,
        int p_y3
        );

    /// <summary>
    /// Set only through SetMainWindow; besides centring, it receives the scan type, run type and
    /// navigation request, so it must be set before confirming.
    /// </summary>
    private MainWindow m_MainWindow;
    /// <summary>
    /// Kept apart from the constructor argument: the confirm button scans this value, not the text
    /// that was displayed.
    /// </summary>
    private string m_Path;
    private System.ComponentModel.IContainer components = null;
    private ImageTextButton CloseBox;
    private ElementHost elementHost1;
    private RoundButton button1;
    private ElementHost elementHost2;
    private RoundButton btnCancel;
    private Label content;
    private Label label3;
    private Panel panel1;
    private TableLayoutPanel tableLayoutPanel1;

    public FolderScanDialog(string path)
    {
        InitializeComponent();

        // The theme colour replaces the fixed grey from InitializeComponent on both the form and
        // the panel that fills it.
        this.BackColor = panel1.BackColor = Theme.PanelBackground;
        // Rounded-corner clipping is based on the size that InitializeComponent sets.
        IntPtr region = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
        this.Region = Region.FromHrgn(region);
        // Region.FromHrgn copies the native region, so the handle is released at once.
        RoundRegionNative.DeleteObject(region);
        
        //Blacklabel 全局变量
        label3.Text = Setup.LabelSetup.LabelName;

        // An empty or null path shows a message without the folder; otherwise the path is put into
        // the text.
        content.Text = string.IsNullOrEmpty(path) ? string.Format(StringResources.GetLocalizedString505())
            : string.Format(StringResources.GetLocalizedString506(), path);
        button1.Configure(100, 34, 12, StringResources.GetLocalizedString513(), Theme.MediaRed, Theme.MediaWhite, Theme.MediaRed, 1, Theme.MediaRedHover, Theme.MediaWhite, Theme.MediaWhite, Theme.MediaRedActive);
        btnCancel.Configure(100, 34, 12, StringResources.GetLocalizedString047(), Theme.MediaRedDisabled, Theme.MediaWhite, Theme.MediaRedBorder, 1, Theme.MediaRedBorder, Theme.MediaBlushBackground, Theme.MediaPinkBorder, Theme.MediaRedBorder);

        // Upgrade-Button Upgrade Cancel
        this.button1.SetClickAction(button1_Click);
        this.btnCancel.SetClickAction(btnCancel_Click);
        this.Shown += new EventHandler(this.FolderScanDialog_Shown);
        // MoveForm
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FolderScanDialog_MouseMove);
        //设置全局颜色
        SetThemeColor();
        
    }

    public MainWindow GetMainWindow()
    {
        return m_MainWindow;
    }

    public void SetMainWindow(MainWindow mainWindow)
    {
        m_MainWindow = mainWindow;
    }

    public string GetFolderPath()
    {
        return m_Path;
    }

    /// <summary>
    /// Stores the folder path that the scan will use.
    /// </summary>
    public void SetFolderPath(string path)
    {
        m_Path = path;
    }

    private void SetThemeColor()
    {
        label3.ForeColor = content.ForeColor = Theme.DarkBase;  
    }

    /// <summary>
    /// The dialog is centred on the main window once shown, so SetMainWindow must be called before
    /// Show. For example, a main window at X 100 and 800 wide with this dialog 350 wide puts the
    /// dialog at 100 + (800 - 350) / 2 = 325.
    /// </summary>
    private void FolderScanDialog_Shown(object sender, EventArgs e)
    {
        StartPosition = FormStartPosition.Manual;
        // Each axis adds half the size difference with integer division. If the dialog is larger
        // than the main window, the difference is negative and the dialog sits left of or above
        // it.
        DesktopLocation = new Point(GetMainWindow().DesktopLocation.X + (GetMainWindow().Width - Width) / 2, GetMainWindow().DesktopLocation.Y + (GetMainWindow().Height - Height) / 2);
    }

    //关闭按钮
    private void btnCancel_Click()
    {
        this.DialogResult = DialogResult.Cancel;
        this.Hide();
        // Every way of closing disposes the form, so it cannot be shown again.
        Dispose();
    }

    private void button1_Click()
    {
        // The scan starts before the dialog hides, using the path set through SetFolderPath.
        StartCustomScan(GetFolderPath());
        DialogResult = DialogResult.Yes;
        this.Hide();
        Dispose();
    }

    //这一步骤隐藏按钮
    private void CloseBox_Click(object sender, EventArgs e)
    {
        // The close image in the corner behaves exactly like Cancel.
        this.DialogResult = DialogResult.Cancel;
        this.Hide();
        Dispose();
    }

    private void FolderScanDialog_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // With no border, dragging with the mouse moves the window.
        WindowMover.Move(this.Handle, e.X, e.Y);
    }

    #region Operation

    /// <summary>
    /// 自定义扫描
    /// </summary>
    /// <param name="path"></param>
    private void StartCustomScan(string path)
    {
        // In safe mode no scan is started, yet the dialog still closes with Yes.
        if (Global.Proxy.AvState == AvSrvEngine.SavapiHelper.SavapiState.SafeMode) { return; }

        ScanType st = new ScanType(AvSrvEngine.ScanTypes.Custom);
        // The folder list is cleared first so the scan covers only this single path.
        st.Folders.Clear();
        st.Folders.Add(path);
        // The main window is brought back if it is hidden or minimized, so the scan panel can be
        // seen.
        if (!GetMainWindow().Visible || GetMainWindow().WindowState == FormWindowState.Minimized)
        {
            GetMainWindow().SetMainWindowVisible(false, true);
        }
        // The main window gets the scan type and run type before it is told to navigate to the
        // scanning panel.
        GetMainWindow().SetScanType(st);
        GetMainWindow().SetRunType(AvSrvEngine.RunTypes.Scan);
        GetMainWindow().NavigateToPanel(MainWindow.PanelId.Scaning, null, false);
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never creates components, so it stays null and only the base
        // disposal runs.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a 350 by 200 client area with DPI scaling. The two RoundButtons live inside
    /// ElementHost controls at y 150, and the message label sits in a one-cell table at y 87, below
    /// the title label.
    /// </summary>
    private void InitializeComponent()
    {
        CloseBox = new ImageTextButton();
        elementHost1 = new ElementHost();
        button1 = new RoundButton();
        elementHost2 = new ElementHost();
        btnCancel = new RoundButton();
        content = new Label();
        label3 = new Label();
        panel1 = new Panel();
        tableLayoutPanel1 = new TableLayoutPanel();
        ((System.ComponentModel.ISupportInitialize)(CloseBox)).BeginInit();
        panel1.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // CloseBox
        // 
        CloseBox.Anchor = AnchorStyles.None;
        CloseBox.BackColor = Color.Transparent;
        CloseBox.Cursor = Cursors.Hand;
        CloseBox.HoverColorEnabled = false;
        CloseBox.Image = ImageResources.GetBitmapResource31();
        CloseBox.DisabledImage = null;
        CloseBox.NormalImage = ImageResources.GetBitmapResource31();
        CloseBox.CheckedImage = ImageResources.GetBitmapResource32();
        CloseBox.HoverImage = ImageResources.GetBitmapResource30();
        CloseBox.IsChecked = false;
        CloseBox.Location = new Point(321, 5);
        CloseBox.Margin = new Padding(0);
        CloseBox.Name = StringTable.GetString(600573764);
        CloseBox.Size = new Size(24, 24);
        CloseBox.SizeMode = PictureBoxSizeMode.AutoSize;
        CloseBox.TabIndex = 5;
        CloseBox.TabStop = false;
        CloseBox.Text = null;
        CloseBox.TextAlignment = ContentAlignment.MiddleCenter;
        CloseBox.CheckedTextColor = Color.White;
        CloseBox.TextColor = Color.White;
        CloseBox.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
        CloseBox.TextFont = new Font(StringTable.GetString(600574920), 10F);
        CloseBox.Click += new EventHandler(this.CloseBox_Click);
        // 
        // elementHost1
        // 
        elementHost1.Anchor = AnchorStyles.None;
        elementHost1.BackColor = Color.Transparent;
        elementHost1.Cursor = Cursors.Hand;
        elementHost1.Location = new Point(20, 150);
        elementHost1.Margin = new Padding(0);
        elementHost1.Name = StringTable.GetString(600582621);
        elementHost1.Size = new Size(100, 34);
        elementHost1.TabIndex = 14;
        elementHost1.Text = StringTable.GetString(600582621);
        elementHost1.Child = button1;
        // 
        // elementHost2
        // 
        elementHost2.Anchor = AnchorStyles.None;
        elementHost2.BackColor = Color.Transparent;
        elementHost2.Cursor = Cursors.Hand;
        elementHost2.Location = new Point(231, 150);
        elementHost2.Margin = new Padding(0);
        elementHost2.Name = StringTable.GetString(600582731);
        elementHost2.Size = new Size(100, 34);
        elementHost2.TabIndex = 15;
        elementHost2.Text = StringTable.GetString(600582731);
        elementHost2.Child = btnCancel;
        // 
        // content
        // 
        content.Anchor = AnchorStyles.None;
        content.BackColor = Color.Transparent;
        content.Location = new Point(0, 0);
        content.Margin = new Padding(0);
        content.Name = StringTable.GetString(600577775);
        content.Size = new Size(350, 40);
        content.TabIndex = 18;
        content.Text = StringTable.GetString(600579337);
        content.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label3
        // 
        label3.Anchor = AnchorStyles.None;
        label3.BackColor = Color.Transparent;
        label3.Font = new Font(StringTable.GetString(600583979), 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        label3.Location = new Point(0, 40);
        label3.Margin = new Padding(0);
        label3.Name = StringTable.GetString(600582814);
        label3.Size = new Size(350, 25);
        label3.TabIndex = 69;
        label3.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // panel1
        // 
        panel1.BackColor = Color.FromArgb(240, 242, 245);
        panel1.BackgroundImage = ImageResources.GetBitmapResource37();
        panel1.BackgroundImageLayout = ImageLayout.Zoom;
        panel1.Controls.Add(label3);
        panel1.Controls.Add(elementHost2);
        panel1.Controls.Add(elementHost1);
        panel1.Controls.Add(CloseBox);
        panel1.Controls.Add(tableLayoutPanel1);
        panel1.Dock = DockStyle.Fill;
        panel1.Location = new Point(0, 0);
        panel1.Margin = new Padding(0);
        panel1.Name = StringTable.GetString(600582483);
        panel1.Size = new Size(350, 200);
        panel1.TabIndex = 70;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.BackColor = Color.Transparent;
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.Controls.Add(content, 0, 0);
        tableLayoutPanel1.Location = new Point(0, 87);
        tableLayoutPanel1.Margin = new Padding(0);
        tableLayoutPanel1.Name = StringTable.GetString(600582542);
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.Size = new Size(350, 40);
        tableLayoutPanel1.TabIndex = 70;
        // 
        // FolderScanDialog
        // 
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = Color.FromArgb(240, 242, 245);
        this.BackgroundImageLayout = ImageLayout.None;
        this.ClientSize = new Size(350, 200);
        this.Controls.Add(panel1);
        this.DoubleBuffered = true;
        this.Font = new Font(StringTable.GetString(600583979), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = Color.FromArgb(32, 44, 57);
        this.FormBorderStyle = FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.GetString(600579411);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = StringTable.GetString(600593288);
        ((System.ComponentModel.ISupportInitialize)(CloseBox)).EndInit();
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
