using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using AV.Screens.Buttons;

sealed partial class ScanDialog {

    private System.ComponentModel.IContainer components = null;

    private Label titleLabel;
    private ElementHost noButtonHost;
    private RoundButton noButton;
    private ElementHost yesButtonHost;
    private RoundButton yesButton;
    private Label messageLabel;
    private Panel contentPanel;

    private void InitializeComponent() {
        titleLabel = new Label();
        messageLabel = new Label();
        contentPanel = new Panel();
        yesButtonHost = new ElementHost();
        yesButton = new RoundButton();
        noButtonHost = new ElementHost();
        noButton = new RoundButton();
        contentPanel.SuspendLayout();
        SuspendLayout();
        // 
        // titleLabel
        // 
        titleLabel.Anchor = AnchorStyles.None;
        titleLabel.BackColor = Color.Transparent;
        titleLabel.Font = new Font(StringTable.GetString(600583979), 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        titleLabel.Location = new Point(15, 31);
        titleLabel.Margin = new Padding(0);
        titleLabel.Name = StringTable.GetString(600576408);
        titleLabel.Size = new Size(370, 50);
        titleLabel.TabIndex = 0;
        titleLabel.Text = StringTable.GetString(600576655);
        titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // messageLabel
        // 
        messageLabel.Anchor = AnchorStyles.None;
        messageLabel.BackColor = Color.Transparent;
        messageLabel.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        messageLabel.Location = new Point(15, 114);
        messageLabel.Margin = new Padding(0);
        messageLabel.Name = StringTable.GetString(600582905);
        messageLabel.Size = new Size(370, 50);
        messageLabel.TabIndex = 31;
        messageLabel.Text = StringTable.GetString(600576704);
        messageLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // contentPanel
        // 
        contentPanel.BackColor = Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
        contentPanel.BackgroundImage = (Image)ImageResources.GetBitmapResource37();
        contentPanel.BackgroundImageLayout = ImageLayout.Zoom;
        contentPanel.Controls.Add(messageLabel);
        contentPanel.Controls.Add(yesButtonHost);
        contentPanel.Controls.Add(noButtonHost);
        contentPanel.Controls.Add(titleLabel);
        contentPanel.Dock = DockStyle.Fill;
        contentPanel.Location = new Point(0, 0);
        contentPanel.Margin = new Padding(0);
        contentPanel.Name = StringTable.GetString(600582483);
        contentPanel.Size = new Size(400, 250);
        contentPanel.TabIndex = 32;
        // 
        // yesButtonHost
        // 
        yesButtonHost.Anchor = AnchorStyles.None;
        yesButtonHost.BackColor = Color.Transparent;
        yesButtonHost.Cursor = Cursors.Hand;
        yesButtonHost.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        yesButtonHost.Location = new Point(210, 200);
        yesButtonHost.Margin = new Padding(0);
        yesButtonHost.Name = StringTable.GetString(600582621);
        yesButtonHost.Size = new Size(140, 34);
        yesButtonHost.TabIndex = 30;
        yesButtonHost.Text = StringTable.GetString(600582621);
        yesButtonHost.Child = yesButton;
        // 
        // noButtonHost
        // 
        noButtonHost.Anchor = AnchorStyles.None;
        noButtonHost.BackColor = Color.Transparent;
        noButtonHost.Cursor = Cursors.Hand;
        noButtonHost.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        noButtonHost.Location = new Point(50, 200);
        noButtonHost.Margin = new Padding(0);
        noButtonHost.Name = StringTable.GetString(600582448);
        noButtonHost.Size = new Size(140, 34);
        noButtonHost.TabIndex = 12;
        noButtonHost.Text = StringTable.GetString(600582448);
        noButtonHost.Child = noButton;
        // 
        // ScanDialog
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
        BackgroundImageLayout = ImageLayout.None;
        ClientSize = new Size(400, 250);
        ControlBox = false;
        Controls.Add(contentPanel);
        DoubleBuffered = true;
        Font = new Font(StringTable.GetString(600583979), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ForeColor = Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(44)))), ((int)(((byte)(57)))));
        FormBorderStyle = FormBorderStyle.None;
        Margin = new Padding(0);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.GetString(600576533);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringTable.GetString(600593288);
        contentPanel.ResumeLayout(false);
        ResumeLayout(false);

    }
}
