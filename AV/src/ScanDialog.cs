/*
 * Borderless, rounded yes/no confirmation dialog that reports the user's answer to subscribers
 * through a multicast ResultHandler and then closes. Subscribers are added and removed with a
 * lock-free compare-and-swap loop. A click on Yes or No raises the result first and then calls
 * Close, so handlers run while the form is still open. Closing releases the rounded-region handle,
 * and FormClosed then runs any callbacks registered through SetCloseCallback.
 */
using System;
using System.Windows.Forms;
using Helper;
using AV.Screens.Buttons;
using AV.Screens;
using System.Windows.Media;
using System.Drawing;

public sealed partial class ScanDialog : Form {
    #region Memberfields

    /// <summary>
    /// Kept for the dialog's lifetime and deleted in OnClosing. It stays zero when the constructor
    /// returns early for a null window.
    /// </summary>
    private readonly IntPtr m_hRgn;

    private MainWindow owner;

    #endregion

    public delegate void ResultHandler(bool yesOrNo);
    public delegate void CloseCallback();
    private ResultHandler resultHandler;
    /// <summary>
    /// If another thread changes resultHandler between the read and CompareExchange, the returned
    /// value differs from expected and the loop retries with that newer delegate, so no concurrent
    /// addition is lost.
    /// </summary>
    public void AddResultHandler(ResultHandler handler) {
        ResultHandler current = resultHandler;
        ResultHandler expected;

        do { // Thread Safe
            expected = current;
            ResultHandler newDelegate = (ResultHandler)Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref resultHandler, newDelegate, expected);
        } while (current != expected);
    }

    /// <summary>
    /// Delegate.Remove drops the last occurrence of the handler and returns the same delegate when
    /// the handler is absent, so removing an unknown handler is harmless.
    /// </summary>
    public void RemoveResultHandler(ResultHandler handler) {
        ResultHandler current = resultHandler;
        ResultHandler expected;

        do { // Thread Safe
            expected = current;
            ResultHandler newDelegate = (ResultHandler)Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref resultHandler, newDelegate, expected);
        } while (current != expected);
    }

    #region Constructors and Destructors

    public ScanDialog(MainWindow window) {
        InitializeComponent();
        // With a null window the dialog keeps the designer texts and colors, has no rounded
        // region, and its buttons have no click actions.
        if (window == null) return;
        SetOwner(window);
        BackColor = contentPanel.BackColor = Theme.PanelBackground;
        ApplyColors();
        SetTexts();
        // Create a rounded rectangle region
        m_hRgn = RoundRegionNative.CreateRoundRectRegion(0, 0, Width, Height, 20, 20);
        // Set this control's region to path (making it round)
        Region = Region.FromHrgn(m_hRgn);
        noButton.SetClickAction(OnNoClick);
        yesButton.SetClickAction(OnYesClick);
        Shown += OnShown;
        Closing += OnClosing;
    }

    private void ApplyColors() {
        titleLabel.ForeColor = messageLabel.ForeColor = Theme.DarkBase;
    }

    /// <summary>
    /// Any exception from DeleteObject is swallowed so that closing always goes ahead.
    /// </summary>
    private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try {
            RoundRegionNative.DeleteObject(m_hRgn); // Desroys the region
        } catch (Exception) { 
        }
    }

    #endregion

    #region Properties

    public MainWindow GetOwner() {
        return owner;
    }

    public void SetOwner(MainWindow value) {
        owner = value;
    }

    /// <summary>
    /// The callback runs once the dialog has closed.
    /// </summary>
    public void SetCloseCallback(CloseCallback callback) {
        // Each call adds another FormClosed handler, so callbacks pile up and all run after the
        // dialog has closed.
        FormClosed += (sender, e) => callback();
    }

    #endregion

    #region Events

    #region Form Events

    private void OnShown(object argument, EventArgs e) {
        // When the owner is in the tray, the position is left as the designer's CenterScreen start
        // position.
        if (GetOwner() != null && !GetOwner().isInTray)
            Location = Helper.Helper.CenterParentLoc(GetOwner(), this);
        BringToFront();
    }

    #endregion

    #endregion

    #region Methods

    private void SetTexts() {
        string cul = Helper.Helper.MyCultureInfo();
        titleLabel.Text = StringResources.GetLocalizedString222();
        messageLabel.Text = StringResources.GetLocalizedString223();
        // The only difference between the two cultures is the button font size, 11 for the culture
        // matched here and 12 for all others.
        if (cul == StringTable.GetString(600598497)) {
            noButton.Configure(140, 34, 11, StringResources.GetLocalizedString057(), Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);
            yesButton.Configure(140, 34, 11, StringResources.GetLocalizedString375(), Theme.MediaRedDisabled, Theme.MediaWhite, Theme.MediaRedBorder, 1, Theme.MediaRedBorder, Theme.MediaBlushBackground, Theme.MediaPinkBorder, Theme.MediaRedBorder);

        } else {
            noButton.Configure(140, 34, 12, StringResources.GetLocalizedString057(), Colors.White, Theme.MediaRed, Theme.MediaRed, 0, Theme.MediaRedHover, Theme.MediaRedHover, Theme.MediaRedActive, Theme.MediaRedActive);
            yesButton.Configure(140, 34, 12, StringResources.GetLocalizedString375(), Theme.MediaRedDisabled, Theme.MediaWhite, Theme.MediaRedBorder, 1, Theme.MediaRedBorder, Theme.MediaBlushBackground, Theme.MediaPinkBorder, Theme.MediaRedBorder);

        }
    }

    #region Button Events

    private void OnNoClick()
    {
        RaiseResult(false);
        Close();
    }

    private void OnYesClick()
    {
        RaiseResult(true);
        Close();
    }

    protected void RaiseResult(bool yesOrNo) {
        // With no subscribers nothing is raised, and Close still follows.
        resultHandler?.Invoke(yesOrNo); // Provide listeners information about the yes/no state
    }

    #endregion

    #region Cleaning Up

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #endregion
}
