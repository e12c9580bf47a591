using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using AV.Screens.Buttons;

public sealed partial class FolderListDialog {

    private System.ComponentModel.IContainer components;
    private ImageTextButton closeButton;
    private Label titleLabel;
    private ElementHost addButtonHost;
    private RoundButton addButton;
    private ElementHost removeButtonHost;
    private RoundButton removeButton;
    private ElementHost saveButtonHost;
    private RoundButton saveButton;
    private FolderBrowserDialog folderBrowserDialog;
    private Panel contentPanel;

    private void InitializeComponent() {
        closeButton = new ImageTextButton();
        titleLabel = new Label();
        addButtonHost = new ElementHost();
        addButton = new RoundButton();
        removeButtonHost = new ElementHost();
        removeButton = new RoundButton();
        saveButtonHost = new ElementHost();
        saveButton = new RoundButton();
        folderBrowserDialog = new FolderBrowserDialog();
        contentPanel = new Panel();
        ((System.ComponentModel.ISupportInitialize)closeButton).BeginInit();
        contentPanel.SuspendLayout();
        SuspendLayout();
        // 
        // closeButton
        // 
        closeButton.Anchor = AnchorStyles.None;
        closeButton.BackColor = Color.Transparent;
        closeButton.Cursor = Cursors.Hand;
        closeButton.HoverColorEnabled = false;
        closeButton.Image = (Image)ImageResources.GetBitmapResource31();
        closeButton.DisabledImage = (Image)null;
        closeButton.NormalImage = (Image)ImageResources.GetBitmapResource31();
        closeButton.CheckedImage = (Image)ImageResources.GetBitmapResource32();
        closeButton.HoverImage = (Image)ImageResources.GetBitmapResource30();
        closeButton.IsChecked = false;
        closeButton.Location = new Point(371, 5);
        closeButton.Margin = new Padding(0);
        closeButton.Name = StringTable.GetString(600573764);
        closeButton.Size = new Size(24, 24);
        closeButton.SizeMode = PictureBoxSizeMode.AutoSize;
        closeButton.TabIndex = 3;
        closeButton.TabStop = false;
        closeButton.Text = null;
        closeButton.TextAlignment = ContentAlignment.MiddleCenter;
        closeButton.CheckedTextColor = Color.White;
        closeButton.TextColor = Color.White;
        closeButton.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
        closeButton.TextFont = new Font(StringTable.GetString(600574920), 10F);
        closeButton.Click += OnCloseClick;
        // 
        // titleLabel
        // 
        titleLabel.Anchor = AnchorStyles.None;
        titleLabel.BackColor = Color.Transparent;
        titleLabel.Font = new Font(StringTable.GetString(600583979), 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        titleLabel.Location = new Point(0, 26);
        titleLabel.Margin = new Padding(0);
        titleLabel.Name = StringTable.GetString(600582814);
        titleLabel.Size = new Size(400, 25);
        titleLabel.TabIndex = 4;
        titleLabel.Text = StringTable.GetString(600576342);
        titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // addButtonHost
        // 
        addButtonHost.Anchor = AnchorStyles.None;
        addButtonHost.BackColor = Color.Transparent;
        addButtonHost.Cursor = Cursors.Hand;
        addButtonHost.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        addButtonHost.Location = new Point(15, 196);
        addButtonHost.Margin = new Padding(0);
        addButtonHost.Name = StringTable.GetString(600582448);
        addButtonHost.Size = new Size(120, 34);
        addButtonHost.TabIndex = 64;
        addButtonHost.Text = StringTable.GetString(600582448);
        addButtonHost.Child = addButton;
        // 
        // removeButtonHost
        // 
        removeButtonHost.Anchor = AnchorStyles.None;
        removeButtonHost.BackColor = Color.Transparent;
        removeButtonHost.Cursor = Cursors.Hand;
        removeButtonHost.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        removeButtonHost.Location = new Point(150, 196);
        removeButtonHost.Margin = new Padding(0);
        removeButtonHost.Name = StringTable.GetString(600582621);
        removeButtonHost.Size = new Size(110, 34);
        removeButtonHost.TabIndex = 65;
        removeButtonHost.Text = StringTable.GetString(600582621);
        removeButtonHost.Child = removeButton;
        // 
        // saveButtonHost
        // 
        saveButtonHost.Anchor = AnchorStyles.None;
        saveButtonHost.BackColor = Color.Transparent;
        saveButtonHost.Cursor = Cursors.Hand;
        saveButtonHost.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        saveButtonHost.Location = new Point(275, 196);
        saveButtonHost.Margin = new Padding(0);
        saveButtonHost.Name = StringTable.GetString(600582731);
        saveButtonHost.Size = new Size(110, 34);
        saveButtonHost.TabIndex = 66;
        saveButtonHost.Text = StringTable.GetString(600582731);
        saveButtonHost.Child = saveButton;
        // 
        // folderBrowserDialog
        // 
        folderBrowserDialog.ShowNewFolderButton = false;
        // 
        // contentPanel
        // 
        contentPanel.BackgroundImage = (Image)ImageResources.GetBitmapResource37();
        contentPanel.BackgroundImageLayout = ImageLayout.Zoom;
        contentPanel.Controls.Add(saveButtonHost);
        contentPanel.Controls.Add(removeButtonHost);
        contentPanel.Controls.Add(addButtonHost);
        contentPanel.Controls.Add(closeButton);
        contentPanel.Controls.Add(titleLabel);
        contentPanel.Dock = DockStyle.Fill;
        contentPanel.Location = new Point(0, 0);
        contentPanel.Margin = new Padding(0);
        contentPanel.Name = StringTable.GetString(600582483);
        contentPanel.Size = new Size(400, 250);
        contentPanel.TabIndex = 67;
        // 
        // FolderListDialog
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
        ClientSize = new Size(400, 250);
        ControlBox = false;
        Controls.Add(contentPanel);
        DoubleBuffered = true;
        Font = new Font(StringTable.GetString(600583979), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ForeColor = Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(44)))), ((int)(((byte)(57)))));
        FormBorderStyle = FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.GetString(600576690);
        ShowIcon = false;
        ShowInTaskbar = false;
        Text = StringTable.GetString(600593288);
        ((System.ComponentModel.ISupportInitialize)closeButton).EndInit();
        contentPanel.ResumeLayout(false);
        contentPanel.PerformLayout();
        ResumeLayout(false);

    }
}
