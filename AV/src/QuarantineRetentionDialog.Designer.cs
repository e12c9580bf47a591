using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Media;
using AV.Screens.Buttons;
using Helper;

partial class QuarantineRetentionDialog
{
	private IContainer components;
	private Label titleLabel;
	private CheckOption keepForeverOption;
	private CheckOption deleteAfterOption;
	private System.Windows.Forms.Integration.ElementHost okHost;
	private RoundButton okButton;
	private System.Windows.Forms.Integration.ElementHost cancelHost;
	private RoundButton cancelButton;
	private System.Windows.Forms.Integration.ElementHost counterHost;
	private CustomCounter daysCounter;
	private Label daysLabel;
	private Label keepForeverLabel;
	private TableLayoutPanel optionsTable;
	private Label deleteAfterLabel;
	private ImageTextButton closeButton;
	private Panel bodyPanel;
	private TableLayoutPanel counterTable;
	protected override void Dispose(bool e)
	{
		if (e && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(e);
	}

	private void InitializeComponent()
	{
		this.titleLabel = new System.Windows.Forms.Label();
		this.keepForeverOption = new CheckOption();
		this.deleteAfterOption = new CheckOption();
		this.daysLabel = new System.Windows.Forms.Label();
		this.keepForeverLabel = new System.Windows.Forms.Label();
		this.deleteAfterLabel = new System.Windows.Forms.Label();
		this.optionsTable = new System.Windows.Forms.TableLayoutPanel();
		this.counterTable = new System.Windows.Forms.TableLayoutPanel();
		this.counterHost = new System.Windows.Forms.Integration.ElementHost();
		this.daysCounter = new AV.Screens.Buttons.CustomCounter();
		this.cancelHost = new System.Windows.Forms.Integration.ElementHost();
		this.cancelButton = new AV.Screens.Buttons.RoundButton();
		this.okHost = new System.Windows.Forms.Integration.ElementHost();
		this.okButton = new AV.Screens.Buttons.RoundButton();
		this.closeButton = new ImageTextButton();
		this.bodyPanel = new System.Windows.Forms.Panel();
		this.optionsTable.SuspendLayout();
		this.counterTable.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
		this.bodyPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// titleLabel
		// 
		this.titleLabel.BackColor = System.Drawing.Color.Transparent;
		this.titleLabel.Font = new System.Drawing.Font(StringTable.GetString(600583979), 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.titleLabel.Location = new System.Drawing.Point(30, 20);
		this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
		this.titleLabel.Name = StringTable.GetString(600577273);
		this.titleLabel.Size = new System.Drawing.Size(340, 50);
		this.titleLabel.TabIndex = 0;
		this.titleLabel.Text = StringTable.GetString(600577241);
		this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// keepForeverOption
		// 
		this.keepForeverOption.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.keepForeverOption.AutoSize = true;
		this.keepForeverOption.BackColor = System.Drawing.Color.Transparent;
		this.keepForeverOption.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(130)))), ((int)(((byte)(32)))));
		this.keepForeverOption.Cursor = System.Windows.Forms.Cursors.Hand;
		this.keepForeverOption.Font = new System.Drawing.Font(StringTable.GetString(600583979), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.keepForeverOption.Location = new System.Drawing.Point(20, 9);
		this.keepForeverOption.Margin = new System.Windows.Forms.Padding(20, 0, 0, 2);
		this.keepForeverOption.MinimumSize = new System.Drawing.Size(0, 20);
		this.keepForeverOption.Name = StringTable.GetString(600577140);
		this.keepForeverOption.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
		this.keepForeverOption.Size = new System.Drawing.Size(24, 20);
		this.keepForeverOption.TabIndex = 1;
		this.keepForeverOption.TabStop = true;
		this.keepForeverOption.BorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(199)))), ((int)(((byte)(213))))));
		this.keepForeverOption.UseVisualStyleBackColor = false;
		this.keepForeverOption.Click += new System.EventHandler(this.KeepForever_Click);
		// 
		// deleteAfterOption
		// 
		this.deleteAfterOption.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.deleteAfterOption.AutoSize = true;
		this.deleteAfterOption.BackColor = System.Drawing.Color.Transparent;
		this.deleteAfterOption.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(130)))), ((int)(((byte)(32)))));
		this.deleteAfterOption.Cursor = System.Windows.Forms.Cursors.Hand;
		this.deleteAfterOption.Font = new System.Drawing.Font(StringTable.GetString(600583979), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.deleteAfterOption.Location = new System.Drawing.Point(20, 49);
		this.deleteAfterOption.Margin = new System.Windows.Forms.Padding(20, 0, 0, 2);
		this.deleteAfterOption.MinimumSize = new System.Drawing.Size(0, 20);
		this.deleteAfterOption.Name = StringTable.GetString(600577466);
		this.deleteAfterOption.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
		this.deleteAfterOption.Size = new System.Drawing.Size(24, 20);
		this.deleteAfterOption.TabIndex = 2;
		this.deleteAfterOption.TabStop = true;
		this.deleteAfterOption.BorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(199)))), ((int)(((byte)(213))))));
		this.deleteAfterOption.UseVisualStyleBackColor = false;
		this.deleteAfterOption.Click += new System.EventHandler(this.DeleteAfter_Click);
		// 
		// daysLabel
		// 
		this.daysLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.daysLabel.AutoSize = true;
		this.daysLabel.BackColor = System.Drawing.Color.Transparent;
		this.daysLabel.Font = new System.Drawing.Font(StringTable.GetString(600583979), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.daysLabel.Location = new System.Drawing.Point(54, 9);
		this.daysLabel.Margin = new System.Windows.Forms.Padding(0);
		this.daysLabel.Name = StringTable.GetString(600577054);
		this.daysLabel.Size = new System.Drawing.Size(37, 15);
		this.daysLabel.TabIndex = 32;
		this.daysLabel.Text = StringTable.GetString(600577128);
		this.daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// keepForeverLabel
		// 
		this.keepForeverLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.keepForeverLabel.BackColor = System.Drawing.Color.Transparent;
		this.keepForeverLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.keepForeverLabel.Font = new System.Drawing.Font(StringTable.GetString(600583979), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.keepForeverLabel.Location = new System.Drawing.Point(44, 5);
		this.keepForeverLabel.Margin = new System.Windows.Forms.Padding(0);
		this.keepForeverLabel.Name = StringTable.GetString(600577289);
		this.keepForeverLabel.Size = new System.Drawing.Size(350, 30);
		this.keepForeverLabel.TabIndex = 33;
		this.keepForeverLabel.Text = StringTable.GetString(600577094);
		this.keepForeverLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.keepForeverLabel.Click += new System.EventHandler(this.KeepForever_Click);
		// 
		// deleteAfterLabel
		// 
		this.deleteAfterLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.deleteAfterLabel.BackColor = System.Drawing.Color.Transparent;
		this.deleteAfterLabel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.deleteAfterLabel.Font = new System.Drawing.Font(StringTable.GetString(600583979), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.deleteAfterLabel.Location = new System.Drawing.Point(44, 45);
		this.deleteAfterLabel.Margin = new System.Windows.Forms.Padding(0);
		this.deleteAfterLabel.Name = StringTable.GetString(600577304);
		this.deleteAfterLabel.Size = new System.Drawing.Size(350, 30);
		this.deleteAfterLabel.TabIndex = 34;
		this.deleteAfterLabel.Text = StringTable.GetString(600577384);
		this.deleteAfterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.deleteAfterLabel.Click += new System.EventHandler(this.DeleteAfter_Click);
		// 
		// optionsTable
		// 
		this.optionsTable.BackColor = System.Drawing.Color.Transparent;
		this.optionsTable.ColumnCount = 2;
		this.optionsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.optionsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.optionsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.optionsTable.Controls.Add(this.counterTable, 1, 2);
		this.optionsTable.Controls.Add(this.keepForeverOption, 0, 0);
		this.optionsTable.Controls.Add(this.deleteAfterLabel, 1, 1);
		this.optionsTable.Controls.Add(this.keepForeverLabel, 1, 0);
		this.optionsTable.Controls.Add(this.deleteAfterOption, 0, 1);
		this.optionsTable.Location = new System.Drawing.Point(0, 75);
		this.optionsTable.Margin = new System.Windows.Forms.Padding(0);
		this.optionsTable.Name = StringTable.GetString(600582542);
		this.optionsTable.RowCount = 3;
		this.optionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
		this.optionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
		this.optionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
		this.optionsTable.Size = new System.Drawing.Size(400, 114);
		this.optionsTable.TabIndex = 35;
		// 
		// counterTable
		// 
		this.counterTable.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.counterTable.AutoSize = true;
		this.counterTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.counterTable.ColumnCount = 2;
		this.counterTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.counterTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.counterTable.Controls.Add(this.counterHost, 0, 0);
		this.counterTable.Controls.Add(this.daysLabel, 1, 0);
		this.counterTable.Location = new System.Drawing.Point(176, 80);
		this.counterTable.Margin = new System.Windows.Forms.Padding(0);
		this.counterTable.Name = StringTable.GetString(600582407);
		this.counterTable.RowCount = 1;
		this.counterTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.counterTable.Size = new System.Drawing.Size(91, 34);
		this.counterTable.TabIndex = 37;
		// 
		// counterHost
		// 
		this.counterHost.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.counterHost.Cursor = System.Windows.Forms.Cursors.Hand;
		this.counterHost.Location = new System.Drawing.Point(0, 0);
		this.counterHost.Margin = new System.Windows.Forms.Padding(0);
		this.counterHost.Name = StringTable.GetString(600577524);
		this.counterHost.Size = new System.Drawing.Size(54, 34);
		this.counterHost.TabIndex = 31;
		this.counterHost.Text = StringTable.GetString(600577524);
		this.counterHost.Child = this.daysCounter;
		// 
		// cancelHost
		// 
		this.cancelHost.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.cancelHost.BackColor = System.Drawing.Color.Transparent;
		this.cancelHost.Cursor = System.Windows.Forms.Cursors.Hand;
		this.cancelHost.Font = new System.Drawing.Font(StringTable.GetString(600583979), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.cancelHost.Location = new System.Drawing.Point(213, 201);
		this.cancelHost.Margin = new System.Windows.Forms.Padding(0);
		this.cancelHost.Name = StringTable.GetString(600582621);
		this.cancelHost.Size = new System.Drawing.Size(100, 34);
		this.cancelHost.TabIndex = 30;
		this.cancelHost.Text = StringTable.GetString(600582621);
		this.cancelHost.Child = this.cancelButton;
		// 
		// okHost
		// 
		this.okHost.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.okHost.BackColor = System.Drawing.Color.Transparent;
		this.okHost.Cursor = System.Windows.Forms.Cursors.Hand;
		this.okHost.Font = new System.Drawing.Font(StringTable.GetString(600583979), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.okHost.Location = new System.Drawing.Point(98, 201);
		this.okHost.Margin = new System.Windows.Forms.Padding(0);
		this.okHost.Name = StringTable.GetString(600582448);
		this.okHost.Size = new System.Drawing.Size(100, 34);
		this.okHost.TabIndex = 12;
		this.okHost.Text = StringTable.GetString(600582448);
		this.okHost.Child = this.okButton;
		// 
		// closeButton
		// 
		this.closeButton.BackColor = System.Drawing.Color.Transparent;
		this.closeButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.closeButton.HoverColorEnabled = false;
		this.closeButton.Image = ImageResources.GetBitmapResource31();
		this.closeButton.DisabledImage = null;
		this.closeButton.NormalImage = ImageResources.GetBitmapResource31();
		this.closeButton.CheckedImage = ImageResources.GetBitmapResource32();
		this.closeButton.HoverImage = ImageResources.GetBitmapResource30();
		this.closeButton.IsChecked = false;
		this.closeButton.Location = new System.Drawing.Point(371, 5);
		this.closeButton.Margin = new System.Windows.Forms.Padding(0);
		this.closeButton.Name = StringTable.GetString(600573764);
		this.closeButton.Size = new System.Drawing.Size(24, 24);
		this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.closeButton.TabIndex = 36;
		this.closeButton.TabStop = false;
		this.closeButton.Text = null;
		this.closeButton.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.closeButton.CheckedTextColor = System.Drawing.Color.White;
		this.closeButton.TextColor = System.Drawing.Color.White;
		this.closeButton.DisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
		this.closeButton.TextFont = new System.Drawing.Font(StringTable.GetString(600583979), 9F);
		this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
		// 
		// bodyPanel
		// 
		this.bodyPanel.BackgroundImage = ImageResources.GetBitmapResource37();
		this.bodyPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
		this.bodyPanel.Controls.Add(this.closeButton);
		this.bodyPanel.Controls.Add(this.optionsTable);
		this.bodyPanel.Controls.Add(this.cancelHost);
		this.bodyPanel.Controls.Add(this.okHost);
		this.bodyPanel.Controls.Add(this.titleLabel);
		this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.bodyPanel.Location = new System.Drawing.Point(0, 0);
		this.bodyPanel.Margin = new System.Windows.Forms.Padding(0);
		this.bodyPanel.Name = StringTable.GetString(600582483);
		this.bodyPanel.Size = new System.Drawing.Size(400, 250);
		this.bodyPanel.TabIndex = 37;
		// 
		// QuarantineRetentionDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.ClientSize = new System.Drawing.Size(400, 250);
		this.ControlBox = false;
		this.Controls.Add(this.bodyPanel);
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font(StringTable.GetString(600583979), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(44)))), ((int)(((byte)(57)))));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Margin = new System.Windows.Forms.Padding(0);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.GetString(600577707);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.GetString(600593288);
		this.TopMost = true;
		this.optionsTable.ResumeLayout(false);
		this.optionsTable.PerformLayout();
		this.counterTable.ResumeLayout(false);
		this.counterTable.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
		this.bodyPanel.ResumeLayout(false);
		this.bodyPanel.PerformLayout();
		this.ResumeLayout(false);
	}
}
