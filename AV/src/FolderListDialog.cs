/*
 * Modal dialog for editing a list of folder paths stored in a text file keyed by a Guid. The
 * constructor loads the file into both the in-memory path list and a checkbox list control. Add
 * and Remove change the path list and then rebuild the control from it through RefreshList. Save
 * writes the control's item texts back to the file and closes the dialog with DialogResult.Yes,
 * while the close button returns Cancel without writing. Every change to the list or its check
 * marks goes through UpdateButtonStates, which keeps Remove and Save enabled only when they have
 * something to act on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AV.Screens.Buttons;
using AV.Screens;
using Helper;
using AV.GlacialListView;
using System.Runtime.InteropServices;
using System.Drawing;

public sealed partial class FolderListDialog : Form {
    [DllImport("Gdi32.dll")]
    private static extern IntPtr CreateRoundRectRgn(int LeftRect, int TopRect, int RightRect, int BottomRect, int WidthEllipse, int HeightEllipse);

    /// <summary>
    /// Built in code by CreateFolderList rather than by the designer, so it exists only after the
    /// constructor has called CreateFolderList.
    /// </summary>
    private GlacialList folderList;

    //Hold the list of paths
    private List<string> folderPaths;

    /// <summary>
    /// Set in the constructor and used only to build listFilePath, so changing it after
    /// construction does not move the file that is read or written.
    /// </summary>
    public System.Guid FolderListId;

    // Path of the file, which contains list of path to scan
    private string listFilePath;

    /// <summary>
    /// The order matters: InitializeComponent must create contentPanel before CreateFolderList adds
    /// the list to it, and folderPaths must be set to an empty list before the file is read into
    /// it.
    /// </summary>
    public FolderListDialog(System.Guid id) {
        InitializeComponent();
        BackColor = contentPanel.BackColor = Theme.PanelBackground;
        CreateFolderList();
        FolderListId = id;
        SetTexts();
        SetFolderPaths(new List<string>());
        // The Guid is appended in its default form, so a given id always maps to the same file,
        // and a new id starts with an empty list.
        listFilePath = Helper.Helper.ScanFolderListFileSchedulerPrefix + FolderListId;

        // Each line of the file becomes one path, with no trimming and no duplicate check; a
        // missing file leaves both the path list and the control empty.
        if (File.Exists(listFilePath)) {
            folderList.Items.Clear();
            using (TextReader tr = new StreamReader(listFilePath)) {
                string line;
                // while reading save them to array.
                while ((line = tr.ReadLine()) != null) {
                    GetFolderPaths().Add(line);
                    GLItem n = folderList.Items.Add(line);
                    n.Tag = line;
                }
            }
            UpdateButtonStates();
        }

        // The 20 by 20 ellipse rounds the corners of the borderless form. Region.FromHrgn builds
        // its own region, so the GDI handle can be deleted right after.
        IntPtr region = CreateRoundRectRgn(0, 0, Width,Height, 20, 20);
        Region = Region.FromHrgn(region);
        RoundRegionNative.DeleteObject(region);
        // RoundButton clicks are routed through SetClickAction, not WinForms Click events, because
        // the buttons are WPF content hosted in ElementHost controls.
        addButton.SetClickAction(AddFolder);
        saveButton.SetClickAction(SaveFolderList);
        removeButton.SetClickAction(RemoveSelectedFolders);
        ApplyColors();
    }

    public List<string> GetFolderPaths() {
        return folderPaths;
    }

    public void SetFolderPaths(List<string> e) {
        folderPaths = e;
    }

    private void ApplyColors() {
        titleLabel.ForeColor = Theme.DarkBase;
    }

    private void SetTexts() {
        titleLabel.Text = StringResources.GetLocalizedString062();
        // The three buttons share height and font size and differ in width and colors: Add is
        // filled, while Save and Remove are drawn with a 1-pixel border.
        addButton.Configure(120, 34, 12, StringResources.GetLocalizedString027(), System.Windows.Media.Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);
        saveButton.Configure(110, 34, 12, StringResources.GetLocalizedString026(), Theme.MediaRed, Theme.MediaWhite, Theme.MediaRed, 1, Theme.MediaRedHover, Theme.MediaWhite, Theme.MediaWhite, Theme.MediaRedActive);
        removeButton.Configure(110, 34, 12, StringResources.GetLocalizedString319(), System.Windows.Media.Colors.White, Theme.MediaRedDisabled, Theme.MediaRedDisabled, 1, Theme.MediaRedTextHover, Theme.MediaRedTextHover, Theme.MediaRedTextDisabled, Theme.MediaRedTextDisabled);
    }

    private void CreateFolderList() {
        folderList = new GlacialList();
        // Every size and position is multiplied by MainWindow.dpiScale. For example, at a scale of
        // 1.5 the 350 by 100 list becomes 525 by 150 and the item height 25 becomes 37.
        folderList.MaximumSize = new Size((int)(350f * MainWindow.dpiScale), (int)(100f * MainWindow.dpiScale));
        folderList.Columns.Add(string.Empty, (int)(330f * MainWindow.dpiScale));
        // The single column has checkboxes, and RemoveSelectedFolders acts on the checked items,
        // not on the highlighted row.
        folderList.Columns[0].CheckBoxes = true;
        folderList.AllowColumnResize = false;
        folderList.AllowMultiselect = false;
        folderList.AlternateBackground = Color.FromArgb(224, 224, 224);
        folderList.AlternatingColors = false;
        folderList.AutoHeight = false;
        folderList.BackColor = Color.White;
        folderList.BackgroundStretchToFit = false;
        folderList.BorderColor = Color.FromArgb(209, 217, 224);
        folderList.BorderStyle = FlatStyle.Flat;
        folderList.DrawRoundedCorners = true;
        folderList.BorderWidth = 1;
        folderList.CheckBoxChecked = ImageResources.GetBitmapResource13();
        folderList.CheckBoxUnchecked = ImageResources.GetBitmapResource14();
        folderList.CheckBoxPenOffsetHorizontal = 0;
        folderList.CheckBoxUncheckedDisabled = null;
        folderList.CheckBoxUncheckedPen = null;
        folderList.ControlStyle = GLControlStyles.SuperFlat;
        folderList.SuperFlatHeaderColor = Color.FromArgb(249, 251, 252);
        folderList.ForeColor = Theme.DarkSurface;
        folderList.FullRowSelect = true;
        folderList.GridColor = Color.FromArgb(209, 217, 224);
        folderList.GridLines = GLGridLines.gridBoth;
        folderList.GridLinesInHeader = true;
        folderList.GridLineStyle = GLGridLineStyles.gridSolid;
        folderList.GridLineWidth = 1;

        folderList.GridTypes = GLGridTypes.gridNormal;
        folderList.HeaderFont = new Font(StringTable.GetString(600583979), 9F, FontStyle.Bold, GraphicsUnit.Point);
        folderList.Font = new Font(StringTable.GetString(600583979), 9F, FontStyle.Regular, GraphicsUnit.Point);
        folderList.HeaderHeight = (int)(25f * MainWindow.dpiScale);
        folderList.HeaderVisible = false;
        folderList.HeaderWordWrap = false;
        folderList.HotColumnTracking = false;
        folderList.HotItemTracking = false;
        folderList.HotTrackingColor = Color.SlateGray;
        folderList.HoverEvents = false;
        folderList.HoverTime = 1;
        folderList.ImageList = null;
        folderList.ItemHeight = (int)(25f * MainWindow.dpiScale);
        folderList.ItemWordWrap = false;
        folderList.Location = new Point((int)(25f * MainWindow.dpiScale), (int)(68f * MainWindow.dpiScale));
        folderList.Name = StringTable.GetString(600582831);
        folderList.RadioButton = false;
        folderList.RadioChecked = null;
        folderList.RadioUnchecked = null;
        folderList.RadioUncheckedDisabled = null;
        folderList.Selectable = true;
        folderList.SelectedTextColor = Theme.DarkSurface;
        folderList.SelectionColor = Color.FromArgb(244, 246, 248);
        folderList.ShowBorder = true;
        folderList.ShowFocusRect = false;
        folderList.Size = new Size((int)(350f * MainWindow.dpiScale), (int)(100f * MainWindow.dpiScale));
        folderList.SortType = SortTypes.None;
        folderList.TabIndex = 17;
        folderList.Text = StringTable.GetString(600582831);
        folderList.Padding = new Padding((int)(13f * MainWindow.dpiScale), 0, 0, 0);
        folderList.Margin = new Padding((int)(13f * MainWindow.dpiScale), 0, 0, 0);
        folderList.Enabled = true;
        // Check changes arrive here, so the Remove button can follow the number of checked items.
        folderList.ItemChangedEvent += OnItemChanged;

        SuspendLayout();
        contentPanel.Controls.Add(folderList);
        ResumeLayout();
        UpdateButtonStates();
    }

    private void OnCloseClick(object a, EventArgs m) {
        DialogResult = DialogResult.Cancel;
    }

    private void AddFolder() {
        // Calls Wow64Interop before the folder browser opens, so the browse happens after that
        // call has run.
        Wow64Interop.DisableWow64FSRedirection(ref Wow64Interop.Wow64Value);
        // The browser starts in the folder returned by SettingsAccess when that value is non-empty
        // and exists on disk; otherwise it starts at the My Computer special folder.
        if (string.IsNullOrEmpty(SettingsAccess.GetPrimaryValue()) || !Directory.Exists(SettingsAccess.GetPrimaryValue())) {
            folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        } else {
            folderBrowserDialog.SelectedPath = SettingsAccess.GetPrimaryValue();
        }
        if (folderBrowserDialog.ShowDialog() != DialogResult.OK) return;

        // Add the selected path to the list(if it's not a duplicate)
        if (!GetFolderPaths().Exists(IsSelectedPath)) {
            GetFolderPaths().Add(folderBrowserDialog.SelectedPath);


            RefreshList(); // Update list
        }
    }

    /// <summary>
    /// List.Remove drops only the first matching path. The control is then rebuilt from
    /// folderPaths, so unchecked entries stay and all check marks are cleared.
    /// </summary>
    private void RemoveSelectedFolders() {
        foreach (GLItem i in ItemSelection.CheckedItems(folderList)) {
            GetFolderPaths().Remove(i.Text);
        }
        RefreshList(); // Update list
    }

    /// <summary>
    /// The file is overwritten with one line per item in the control, not per entry in folderPaths.
    /// Items whose Text is null are skipped, and setting DialogResult closes the modal dialog.
    /// </summary>
    private void SaveFolderList() {
        using (TextWriter tw = new StreamWriter(listFilePath)) {
            foreach (GLItem ls in folderList.Items) {
                string path = ls.Text;
                if (path != null)
                    tw.WriteLine(path);
            }
        }

        DialogResult = DialogResult.Yes;
    }

    private void OnItemChanged(object argument, SelectionChangedArgs e) {
        UpdateButtonStates();
    }

    /// <summary>
    /// Rebuilds every item from folderPaths, then recomputes the button states because the rebuild
    /// leaves nothing checked.
    /// </summary>
    private void RefreshList() {
        folderList.Items.Clear();
        foreach (string line in GetFolderPaths()) {
            GLItem it = new GLItem();
            it.SubItems.Add(line);
            folderList.Items.Add(it);
        }
        folderList.Invalidate();
        UpdateButtonStates();
    }

    /// <summary>
    /// Remove needs at least one checked item, and Save needs at least one item, so an empty list
    /// cannot be saved from this dialog.
    /// </summary>
    private void UpdateButtonStates() {
        removeButton.IsEnabled = ItemSelection.CheckedCount(folderList) > 0;
        saveButton.IsEnabled = folderList.Items.Count > 0;
    }

    /// <summary>
    /// Used as the predicate for List.Exists and compared against the folder the browser just
    /// returned.
    /// </summary>
    private bool IsSelectedPath(string path) {
        return path == folderBrowserDialog.SelectedPath;
    }

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
