/*
 * Runs the main window of an antivirus client as a borderless, rounded form. The side menu and the
 * commands decide which of the stacked content panels is shown. The constructor wires events,
 * applies DPI and theme, sets up scheduled tasks, turns protection off on an expired trial, and
 * restores or picks the tray state. Everything then flows through two routers: NavigateToPanel
 * brings a panel forward and resets the transient flags, and ExecuteCommand maps command strings
 * from the command line, the Notifier or the deferred queue to scans, protection toggles or
 * panels. On closing, FormClosing chooses between the tray, the shutdown panel and
 * CloseApplication, which cancels every token and stops the service. Shared state lives in the
 * instance flags (isInTray, forceClose, exitRequested) and in Helper.Global, and the tray state is
 * written to files in the app data folder.
 */
using UrlOpener;
using Microsoft.Win32;
using SavapiNET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AvSrvEngine;
using AvSrvEngine.Util;
using Helper;
using Setup;


namespace AV.Screens
{
	public sealed partial class MainWindow : Form
	{
        /// <summary>
        /// Signature for listeners added through AddLogHandler and called, one message at a time,
        /// by RaiseLogMessage.
        /// </summary>
        public delegate void LogHandler(string message);

		/// <summary>
		/// Signature for listeners added through AddProgressHandler and called by
		/// RaiseProgressMessage.
		/// </summary>
		public delegate void ProgressHandler(string message);

		/// <summary>
		/// Signature for listeners added through AddStatusHandler and called by RaiseStatusMessage.
		/// </summary>
		public delegate void StatusHandler(string message);
		/// <summary>
		/// Lock for EnsureEngineConnected and IsAnotherInstanceRunning. Both replace
		/// waitCancelSource while holding it, so two callers never swap the source halfway through
		/// each other's work.
		/// </summary>
		private readonly object syncRoot = new object();
		/// <summary>
		/// Static, so every MainWindow shares it. The constructor sets it once from the window DPI
		/// divided by 96, for example 1.25 at 120 DPI, and falls back to 1.0 when the DPI cannot be
		/// read.
		/// </summary>
		public static float dpiScale = 1f;
		/// <summary>
		/// True from a mouse-down on a drag surface (top bar, side-menu top strip, contact area)
		/// until mouse-up. OnDragMouseMove moves the window only while it is set.
		/// </summary>
		private bool isDragging;
		/// <summary>
		/// Cursor position, relative to the pressed control, at mouse-down. Each move measures its
		/// offset from here.
		/// </summary>
		private Point dragStart;


		/// <summary>
		/// Holds the five side-menu buttons given in the constructor. Navigation unchecks them as a
		/// group and SetControlsEnabled toggles them as a group. Buy Now, minimise and close are
		/// not in this list.
		/// </summary>
		private List<ImageTextButton> menuButtons;


		/// <summary>
		/// Holds every content panel given in the constructor. It drives InitializeDesign and the
		/// MainWindow back-reference, so a panel missing from the list gets neither.
		/// </summary>
		private List<UserControl> panels;



		/// <summary>
		/// Taken from TrayManager.GetInstance(this) in the constructor. It is read through
		/// GetStatusMonitor for tray notifications and disposed in CloseApplication.
		/// </summary>
		private TrayManager trayManager;

		/// <summary>
		/// True only while FormClosing is running its tray and shutdown branch. That branch's
		/// finally block clears it whichever way the close ends.
		/// </summary>
		public bool isClosing;

		/// <summary>
		/// Tracks whether the window is in the tray. SetMainWindowVisible writes it, a return to
		/// Normal in MainWindow_Resize clears it, and WriteTrayFlag mirrors it to disk.
		/// </summary>
		public bool isInTray;

		/// <summary>
		/// Null until the first Resize, so that first event always takes action.
		/// </summary>
		private FormWindowState? lastWindowState = null;

		/// <summary>
		/// Like the scan, update, pending and settings-changed flags below, this is cleared at the
		/// start of every NavigateToPanel call. Other code sets these flags through the public
		/// setters.
		/// </summary>
		private bool locked;

		private bool scanRunning;

		private bool updateChecking;

		private bool fullScanPending;

		private bool quickScanPending;

		private bool rescanPending;

		private bool settingsChanged;

		/// <summary>
		/// Set by Settings navigation from its promptPassword argument, and set to true by
		/// EnableNavigation.
		/// </summary>
		private bool passwordPrompted;

		/// <summary>
		/// Null means no scan type has been chosen. Navigating to ScanProgress replaces null with
		/// Recommended before the scan starts.
		/// </summary>
		private Helper.ScanType scanType = null;

		/// <summary>
		/// Passed to StartScan together with scanType. ExecuteCommand picks DuringFix or
		/// DefinedTouchedFolders.
		/// </summary>
		private RunTypes runType;

		/// <summary>
		/// Starts as None, so the first navigation to any panel counts as a change and refreshes
		/// that panel's content.
		/// </summary>
		private MainWindow.PanelId currentPanel = MainWindow.PanelId.None;

		/// <summary>
		/// Created in the constructor with ExecuteCommand as its callback. FormClosed disposes it
		/// and sets it to null.
		/// </summary>
		private Notifier notifier = null;

		/// <summary>
		/// Null until late in the constructor. WndProc checks for null because messages arrive
		/// during InitializeComponent and handle creation, before the hook exists.
		/// </summary>
		private MessageHook messageHook = null;

		/// <summary>
		/// Set by ForceExit, OnSessionEnding and an accepted push update. FormClosing then skips
		/// the tray redirect and calls CloseApplication at once.
		/// </summary>
		private bool forceClose = false;

		/// <summary>
		/// Replaced on each EnsureEngineConnected and IsAnotherInstanceRunning call.
		/// CloseApplication cancels whichever source is current at that moment.
		/// </summary>
		private CancellationTokenSource waitCancelSource;

		/// <summary>
		/// Passed to ServiceTool.RestartService, so a restart that is under way sees the
		/// cancellation from CloseApplication.
		/// </summary>
		private CancellationToken waitCancelToken;

		/// <summary>
		/// Created in the constructor and cancelled in CloseApplication.
		/// </summary>
		private CancellationTokenSource appCancelSource;

		/// <summary>
		/// Public, so other code can watch for the application closing.
		/// </summary>
		public CancellationToken appCancelToken;

		/// <summary>
		/// Set by MainWindow_KeyDown. The next FormClosing reads it, refuses a user close and
		/// clears it.
		/// </summary>
		private bool altF4Pressed = false;

		/// <summary>
		/// Set only by ExitApplication. FormClosing uses it to tell an explicit exit apart from a
		/// plain close, which goes to the tray instead.
		/// </summary>
		private bool exitRequested = false;

		/// <summary>
		/// Stays null when the argument array is empty, so every use checks for null instead of for
		/// length.
		/// </summary>
		private string[] args;

		/// <summary>
		/// False until SetMainWindowVisible first finishes. It forces the fade-in on the first show
		/// even when the window was never in the tray.
		/// </summary>
		private bool wasShown = false;

		private bool detailsVisible = false;

		/// <summary>
		/// Set to a new empty ItemInfo by the constructor, so it starts non-null.
		/// </summary>
		private ItemInfo panelData = null;

		private ExcludedItem excludedItem = null;

		private HistoryFile historyFile = null;

		private Helper.ScanTask scanTask = null;

		private bool taskRunning;

		private bool taskPending;

		/// <summary>
		/// The single shared tooltip. Each hover handler disposes the old one before creating a new
		/// one, so only the latest tip exists.
		/// </summary>
		private ToolTip toolTip = null;

		/// <summary>
		/// Holds the most recent prompt from ShowPushUpdateDialog.
		/// </summary>
		private MessageDialog pushUpdateDialog;

		/// <summary>
		/// A single slot for a deferred command; an empty string means nothing is waiting. A newer
		/// deferred command overwrites an older one.
		/// </summary>
		private string pendingCommand = string.Empty;

		/// <summary>
		/// Public, so other code can set it. AutoScanResults navigation clears it and skips its
		/// refresh, and the Quarantine injected-items branch clears it too.
		/// </summary>
		public bool isQuarantineReturn = false;

		/// <summary>
		/// Set by ShowQuarantineItems, so the next Quarantine navigation shows the injected items
		/// without reloading them.
		/// </summary>
		private bool quarantineItemsShown = false;

		/// <summary>
		/// At most one bar exists: ShowFloatingBar closes any existing bar first, and
		/// HideFloatingBar sets the field back to null.
		/// </summary>
		private FloatingBar floatingBar = null;

		private FileStatusData fileStatus = null;

		/// <summary>
		/// Re-entry guard for ShowOptionsDialog. Its finally block always clears it.
		/// </summary>
		private bool operationRunning;

		/// <summary>
		/// Multicast delegate changed without a lock by AddLogHandler and RemoveLogHandler.
		/// </summary>
		private MainWindow.LogHandler logHandler;


		/// <summary>
		/// Multicast delegate changed without a lock by AddProgressHandler and
		/// RemoveProgressHandler.
		/// </summary>
		private MainWindow.ProgressHandler progressHandler;


		/// <summary>
		/// Multicast delegate changed without a lock by AddStatusHandler and RemoveStatusHandler.
		/// </summary>
		private MainWindow.StatusHandler statusHandler;


		private IContainer components = null;

		/// <summary>
		/// Two columns at 10% and 90% of the 800-pixel width, giving 80 pixels for the side menu
		/// and 720 for the content.
		/// </summary>
		private TableLayoutPanel layoutTable;

		/// <summary>
		/// Holds the top bar and every content panel, all docked Fill at one spot. The panel
		/// brought to front last is the one that shows.
		/// </summary>
		private Panel contentPanel;

		private Panel sideMenuPanel;

		private PictureBox logoPicture;

		/// <summary>
		/// Navigates to Home and is checked by the Home case whether or not it was the button
		/// clicked.
		/// </summary>
		private ImageTextButton homeButton;

		/// <summary>
		/// Navigates to the Settings panel.
		/// </summary>
		private ImageTextButton protectButton;

		/// <summary>
		/// Visible only while the install is unregistered. UpdateBuyButtonVisibility and
		/// SetControlsEnabled switch it.
		/// </summary>
		private ImageTextButton buyNowButton;

		/// <summary>
		/// Opens the uninstall-instructions URL when clicked. It does not open the Settings panel.
		/// </summary>
		private ImageTextButton settingsButton;

		private ImageTextButton helpButton;

		/// <summary>
		/// Opens the support URL, the same one OpenSupportPage uses.
		/// </summary>
		private ImageTextButton developersButton;

		private Panel sideMenuTopPanel;

		/// <summary>
		/// Exits or sends the window to the tray, depending on Settings.ExitOnClose.
		/// </summary>
		private ImageTextButton minimizeButton;

		/// <summary>
		/// Only sends the window to the tray, minimised. It never closes the form.
		/// </summary>
		private ImageTextButton closeButton;

		/// <summary>
		/// Brought to front after each navigation, so it stays above the panels stacked in
		/// contentPanel.
		/// </summary>
		private Panel topBar;

		/// <summary>
		/// Shows the phone part of Helper.Global.PhoneNum. Home shows the contact strip only when
		/// this text is non-empty.
		/// </summary>
		private Label helpContactPhoneLabel;

		/// <summary>
		/// Shows the name part of the contact, and opens the support page when clicked.
		/// </summary>
		private Label helpContactNameLabel;

		private TableLayoutPanel helpContactTable;

		/// <summary>
		/// Hidden at the start of every navigation and shown again only by the Home case.
		/// </summary>
		private TableLayoutPanel userContextPanel;

		/// <summary>
		/// The panel the Home id shows. RefreshDashboard, RefreshCurrentPanel and the protection
		/// toggles refresh it.
		/// </summary>
		public StatusPanel dashboardPanel;

		public Settings settingsPanel;

		private RegistrationControl registrationPanel;

		private HelpPanel helpPanel;

		private UpdateStatusView updateStatusView;

		private ShutdownPanel shutdownPanel;

		private ProtectionPanel protectionPanel;

		private History historyPanel;

		/// <summary>
		/// The panel the ScanSummary id shows. Expired trials are redirected here from several
		/// places.
		/// </summary>
		private ScanSummaryControl scanSummaryPanel;

		/// <summary>
		/// The panel the Dashboard id shows, used for unregistered installs whose trial is still
		/// active.
		/// </summary>
		private DashboardControl dashboardControl;

		private Quarantine quarantinePanel;

		private ScanProgressPanel scanProgressPanel;

		private AlwaysAllowed alwaysAllowedPanel;

		private ExclusionsView exclusionsPanel;

		public ScanResults scanResultsPanel;

		public ScanResultsAuto autoScanResultsPanel;

		private FirstLevelDetails firstLevelDetailsPanel;

		public DetailsPanel detailsPanel;

		private NotificationPanel notificationPanel;

		private InfoListPanel infoListPanel;

		private PictureBox phoneIconPicture;

		/// <summary>
		/// Win32 call that returns the DPI of the given window, or 0 for an invalid handle.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetDpiForWindow")]
		private static extern int GetDpiForWindow(IntPtr p0);

		/// <summary>
		/// Win32 call that brings a top-level window to the foreground. Its one caller ignores the
		/// result.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		internal static extern IntPtr SetForegroundWindow(IntPtr p0);

		/// <summary>
		/// Win32 call that creates a GDI rounded-rectangle region. The first four values are the
		/// corners and the last two the ellipse size of the rounding. The caller must free the
		/// handle.
		/// </summary>
		[DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
		private static extern IntPtr CreateRoundRectRgn(int p0, int p1, int p2, int p3, int p4, int p5);

		/// <summary>
		/// Builds the window and restores or picks the tray state. The dialog at the end is modal,
		/// so an expired trial started in the tray blocks here until that dialog is closed.
		/// </summary>
		public MainWindow(string[] args)
		{
			// Double buffering with all painting done in WM_PAINT cuts flicker during the opacity
			// fades and panel switches.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// The resource culture is set before InitializeComponent and any later call read
			// localized strings.
			StringResources.SetResourceCulture(new CultureInfo(Helper.Helper.MyCultureInfo()));
			Logger.AppendLine(StringTable.GetString(600586623), StringTable.GetString(600586577), false);
			// The handlers are attached before InitializeComponent. Load and Shown fire later in
			// any case.
			FormClosing += this.MainWindow_FormClosing;
			FormClosed += this.MainWindow_FormClosed;
			Load += this.MainWindow_Load;
			Shown += this.MainWindow_Shown;
			Resize += this.MainWindow_Resize;
			this.InitializeComponent();
			// An empty array leaves this.args null, which every later reader checks for.
			if (args.Length != 0)
			{
				this.args = args;
			}
			// Created before anything can call CloseApplication, which cancels it.
			this.appCancelSource = new CancellationTokenSource();
			this.appCancelToken = appCancelSource.Token;
			// The window is borderless, so its outline is clipped to a rectangle with 20-pixel
			// rounded corners, sized from the Width and Height it has after InitializeComponent.
			IntPtr region = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
			Region = System.Drawing.Region.FromHrgn(region);
			// Region.FromHrgn builds a managed region from the handle, and the caller still owns
			// the GDI handle. It is deleted here, once it is no longer needed.
			RoundRegionNative.DeleteObject(region);
			// The menu list must be set before ApplyTheme, which walks it. A null list there would
			// throw.
			this.SetMenuButtons(new List<ImageTextButton>
			{
				this.homeButton,
				this.protectButton,
				this.developersButton,
				this.helpButton,
				this.settingsButton
			});
			// Only panels in this list receive InitializeDesign and the MainWindow back-reference
			// in the loops below.
			this.SetPanels(new List<UserControl>
			{
				this.dashboardPanel,
				this.settingsPanel,
				this.helpPanel,
				this.updateStatusView,
				this.registrationPanel,
				this.shutdownPanel,
				this.dashboardControl,
				this.scanSummaryPanel,
				this.protectionPanel,
				this.historyPanel,
				this.quarantinePanel,
				this.scanProgressPanel,
				this.alwaysAllowedPanel,
				this.exclusionsPanel,
				this.scanResultsPanel,
				this.autoScanResultsPanel,
				this.firstLevelDetailsPanel,
				this.detailsPanel,
				this.notificationPanel,
				this.infoListPanel
			});
			// Replaces the caption set in InitializeComponent with the label name.
			Text = LabelSetup.LabelName;
			try
			{
				// 96 DPI is the 1.0 baseline, so 144 DPI gives 1.5. GetDpiForWindow returns 0 when
				// it cannot resolve the handle, and the check below turns that into 1.0 so later
				// scaling never multiplies by zero.
				MainWindow.dpiScale = GetDpiForWindow(Handle) / 96f;
				if (MainWindow.dpiScale == 0f)
				{
					MainWindow.dpiScale = 1f;
				}
			}
			catch (Exception ex)
			{
				// The call may be missing on older Windows. dpiScale then keeps its default of 1.0
				// and startup goes on.
				Logger.AppendLine(StringTable.GetString(600586925), ex.Message, true);
			}
			// Runs after SetMenuButtons, because ApplyTheme walks that list.
			this.ApplyTheme();
			// Each panel's design set-up runs after the theme, so panels can build on the form
			// colours already applied.
			foreach (UserControl userControl in this.GetPanels())
			{
				if (userControl is IDesignInitializer)
				{
					((IDesignInitializer)userControl).InitializeDesign();
				}
			}
			// The background worker waits on a named event. Once that event is signalled, the
			// window force-exits (see OnUiWaitCompleted).
			this.StartUiWaitWorker();
			// The master task file is removed on every start.
			FileOperation.SilentDelete(Helper.Helper.MasterTaskFilePath);
			// Example: with no registration and ExpNotification on, splashPopup is true and is
			// passed on to the popup task.
			bool splashPopup = !Helper.Global.IsRegistered && Helper.Global.Settings.ExpNotification;
			bool trialExpirePopup = !Helper.Global.IsRegistered && Helper.Global.TrialExpired;
			// Scheduled tasks are set up in this fixed order.
			ScheduledTasks.RunSkipUac();
			ScheduledTasks.CreatePopupTask(Helper.Global.SplashPopupTime, null, splashPopup, trialExpirePopup);
			ScheduledTasks.CreateAutoUpdateSchedule();
			// Gets the original args parameter, which may be an empty array, not this.args, which
			// would then be null.
			ScheduledTasks.CreateDefaultScanTask(args);
			bool trialExpired = Helper.Global.TrialExpired;
			// An unregistered install whose trial has ended has real-time protection switched off
			// in both the settings and the engine before any panel is shown.
			if (!Helper.Global.IsRegistered && trialExpired)
			{
				if (Helper.Global.Settings != null)
				{
					Helper.Global.Settings.ApEnabled = false;
				}
				if (Helper.Global.Proxy != null)
				{
					Helper.Global.Proxy.SetApEnable(false);
				}
			}
			// OnTrialExpired may be raised on any thread. It marshals its UI work itself.
			Helper.Global.OnTrialExpiredNotify += OnTrialExpired;
            foreach (UserControl userControl2 in this.GetPanels())
			{
				// Panels that implement IContentPanel get a back-reference to this window. This
				// runs after InitializeComponent, which leaves every MainWindow property null.
				IContentPanel contentPanel = userControl2 as IContentPanel;
				if (contentPanel != null)
				{
					contentPanel.MainWindow = this;
				}
			}
			this.SetStatusMonitor(TrayManager.GetInstance(this));
			this.UpdateBuyButtonVisibility();
			// Writes or removes the Run entry in the registry, based on the current settings.
			UpdateStartupRegistration();
			// Called once here, because each call adds another click handler to the name label.
			InitializeHelpContact();
			this.KeyDown += this.MainWindow_KeyDown;
			// The notifier's commands go through ExecuteCommand, so they are deferred the same way
			// while a task runs.
			this.notifier = new Notifier(this, new Action<string>(this.ExecuteCommand), true);
			this.messageHook = new MessageHook(this);
			// Engine callbacks picked up by the hook in WndProc go to TrayManager.Notify.
			this.messageHook.Register(new EngineCallback(this.GetStatusMonitor().Notify));
			this.SetPanelData(new ItemInfo());
			this.SetScanTask(null);
			// The window is centred before the visibility decision, so a later Show appears in the
			// middle of the screen.
			CenterToScreen();
			Startup.Initialize();
			Icon = ImageResources.GetIconResource22();
			base.ShowInTaskbar = true;
			if (Helper.Global.Settings != null)
			{
				// Example: an interval of 30 becomes 1440, while 60 or 720 stays as it is.
				int definitionsUpdateInterval = Helper.Global.Settings.DefinitionsUpdateInterval;
				// Only the interval values 15, 30 and 180 are rewritten to 1440. Any other value
				// is kept as it is.
				if (definitionsUpdateInterval == 15 || definitionsUpdateInterval == 30 || definitionsUpdateInterval == 180)
				{
					Helper.Global.Settings.DefinitionsUpdateInterval = 1440;
				}
			}
			// On a restart with saved state, the previous tray and taskbar state is restored.
			// Otherwise the window starts in the tray only when one launch flag is present and the
			// other is absent.
			if (AppStartup.IsRestart() && AppStartup.HasSavedState())
			{
				// The saved state comes from AppStartup. The second value is passed as visible: it
				// minimises when the window is in the tray and is ignored when it is not.
				this.SetMainWindowVisible(AppStartup.ReadInTray(), AppStartup.ReadShowInTaskbar());
			}
			else
			{
				// Example: with the tray flag and no registration flag, this is
				// SetMainWindowVisible(true, false). The window is hidden and the tray is
				// notified.
				this.SetMainWindowVisible(this.args != null && this.args.Contains(StringTable.GetString(600595113)) && !this.args.Contains(StringTable.GetString(600594650)), false);
			}
			// The trial dialog is modal, so the constructor does not return until it is closed. It
			// is shown only when the window starts in the tray.
			if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired && this.isInTray)
			{
				TrialDialog trialDialog = new TrialDialog(this);
				trialDialog.ShowDialog();
			}
		}

		private List<ImageTextButton> GetMenuButtons()
		{
			return this.menuButtons;
		}

		private void SetMenuButtons(List<ImageTextButton> e)
		{
			this.menuButtons = e;
		}

		private List<UserControl> GetPanels()
		{
			return this.panels;
		}

		private void SetPanels(List<UserControl> e)
		{
			this.panels = e;
		}

		/// <summary>
		/// Returns null before the constructor stores the TrayManager. Callers in
		/// SetMainWindowVisible use ?. for that reason.
		/// </summary>
		internal TrayManager GetStatusMonitor()
		{
			return this.trayManager;
		}

		private void SetStatusMonitor(TrayManager e)
		{
			this.trayManager = e;
		}

		public bool IsLocked()
		{
			return this.locked;
		}

		public void SetLocked(bool value)
		{
			this.locked = value;
		}

		public bool IsScanRunning()
		{
			return this.scanRunning;
		}

		public void SetScanRunning(bool value)
		{
			this.scanRunning = value;
		}

		public bool IsUpdateChecking()
		{
			return this.updateChecking;
		}

		public void SetUpdateChecking(bool value)
		{
			this.updateChecking = value;
		}

		public bool IsFullScanPending()
		{
			return this.fullScanPending;
		}

		public void SetFullScanPending(bool value)
		{
			this.fullScanPending = value;
		}

		public bool IsQuickScanPending()
		{
			return this.quickScanPending;
		}

		public void SetQuickScanPending(bool value)
		{
			this.quickScanPending = value;
		}

		public bool IsRescanPending()
		{
			return this.rescanPending;
		}

		public void SetRescanPending(bool value)
		{
			this.rescanPending = value;
		}

		public bool IsSettingsChanged()
		{
			return this.settingsChanged;
		}

		public void SetSettingsChanged(bool value)
		{
			this.settingsChanged = value;
		}

		public bool IsPasswordPrompted()
		{
			return this.passwordPrompted;
		}

		public void SetPasswordPrompted(bool value)
		{
			this.passwordPrompted = value;
		}

		public Helper.ScanType GetScanType()
		{
			return this.scanType;
		}

		public void SetScanType(Helper.ScanType e)
		{
			this.scanType = e;
		}

		public RunTypes GetRunType()
		{
			return this.runType;
		}

		public void SetRunType(RunTypes e)
		{
			this.runType = e;
		}

		public bool IsDetailsVisible()
		{
			return this.detailsVisible;
		}

		public void SetDetailsVisible(bool value)
		{
			this.detailsVisible = value;
		}

		public MainWindow.PanelId GetCurrentPanel()
		{
			return this.currentPanel;
		}

		public ItemInfo GetPanelData()
		{
			return this.panelData;
		}

		public void SetPanelData(ItemInfo e)
		{
			this.panelData = e;
		}

		public ExcludedItem GetExcludedItem()
		{
			return this.excludedItem;
		}

		public void SetExcludedItem(ExcludedItem e)
		{
			this.excludedItem = e;
		}

		public HistoryFile GetHistoryFile()
		{
			return this.historyFile;
		}

		public void SetHistoryFile(HistoryFile e)
		{
			this.historyFile = e;
		}

		public Helper.ScanTask GetScanTask()
		{
			return this.scanTask;
		}

		public void SetScanTask(Helper.ScanTask e)
		{
			this.scanTask = e;
		}

		public bool IsTaskRunning()
		{
			return this.taskRunning;
		}

		public void SetTaskRunning(bool value)
		{
			this.taskRunning = value;
		}

		public bool IsTaskPending()
		{
			return this.taskPending;
		}

		public void SetTaskPending(bool value)
		{
			this.taskPending = value;
		}

		public FileStatusData GetFileStatus()
		{
			return this.fileStatus;
		}

		public void SetFileStatus(FileStatusData e)
		{
			this.fileStatus = e;
		}

		public bool IsOperationRunning()
		{
			return this.operationRunning;
		}

		public void SetOperationRunning(bool value)
		{
			this.operationRunning = value;
		}

		/// <summary>
		/// Subscribes a log listener. Passing null changes nothing, because Delegate.Combine
		/// returns the other operand when one side is null.
		/// </summary>
		public void AddLogHandler(MainWindow.LogHandler value)
		{
			MainWindow.LogHandler handler = this.logHandler;
			for (;;)
			{
				MainWindow.LogHandler handler2 = handler;
				MainWindow.LogHandler value2 = (MainWindow.LogHandler)Delegate.Combine(handler2, value);
				// Lock-free add. The combined delegate is published only if the field still holds
				// the value it was built from. If another thread changed the field in between, the
				// loop retries with the newer value, so no concurrent subscription is lost.
				handler = Interlocked.CompareExchange<MainWindow.LogHandler>(ref this.logHandler, value2, handler2);
				// When another thread changed the field, CompareExchange returns that newer value
				// and the next pass combines onto it.
				if (ReferenceEquals(handler, handler2))
				{
					break;
				}
			}
		}

		public void RemoveLogHandler(MainWindow.LogHandler value)
		{
			MainWindow.LogHandler handler = this.logHandler;
			for (;;)
			{
				MainWindow.LogHandler handler2 = handler;
				// Same compare-and-swap retry as AddLogHandler, but with Delegate.Remove. Removing
				// a handler that is not subscribed leaves the list unchanged.
				MainWindow.LogHandler value2 = (MainWindow.LogHandler)Delegate.Remove(handler2, value);
				handler = Interlocked.CompareExchange<MainWindow.LogHandler>(ref this.logHandler, value2, handler2);
				if (ReferenceEquals(handler, handler2))
				{
					break;
				}
			}
		}

		/// <summary>
		/// Same lock-free add as AddLogHandler, for progress listeners.
		/// </summary>
		public void AddProgressHandler(MainWindow.ProgressHandler value)
		{
			MainWindow.ProgressHandler handler = this.progressHandler;
			for (;;)
			{
				MainWindow.ProgressHandler handler2 = handler;
				MainWindow.ProgressHandler value2 = (MainWindow.ProgressHandler)Delegate.Combine(handler2, value);
				handler = Interlocked.CompareExchange<MainWindow.ProgressHandler>(ref this.progressHandler, value2, handler2);
				if (ReferenceEquals(handler, handler2))
				{
					break;
				}
			}
		}

		/// <summary>
		/// Same lock-free remove as RemoveLogHandler, for progress listeners.
		/// </summary>
		public void RemoveProgressHandler(MainWindow.ProgressHandler value)
		{
			MainWindow.ProgressHandler handler = this.progressHandler;
			for (;;)
			{
				MainWindow.ProgressHandler handler2 = handler;
				MainWindow.ProgressHandler value2 = (MainWindow.ProgressHandler)Delegate.Remove(handler2, value);
				handler = Interlocked.CompareExchange<MainWindow.ProgressHandler>(ref this.progressHandler, value2, handler2);
				if (ReferenceEquals(handler, handler2))
				{
					break;
				}
			}
		}

		/// <summary>
		/// Same lock-free add as AddLogHandler, for status listeners.
		/// </summary>
		public void AddStatusHandler(MainWindow.StatusHandler value)
		{
			MainWindow.StatusHandler handler = this.statusHandler;
			for (;;)
			{
				MainWindow.StatusHandler handler2 = handler;
				MainWindow.StatusHandler value2 = (MainWindow.StatusHandler)Delegate.Combine(handler2, value);
				handler = Interlocked.CompareExchange<MainWindow.StatusHandler>(ref this.statusHandler, value2, handler2);
				if (ReferenceEquals(handler, handler2))
				{
					break;
				}
			}
		}

		/// <summary>
		/// Same lock-free remove as RemoveLogHandler, for status listeners.
		/// </summary>
		public void RemoveStatusHandler(MainWindow.StatusHandler value)
		{
			MainWindow.StatusHandler handler = this.statusHandler;
			for (;;)
			{
				MainWindow.StatusHandler handler2 = handler;
				MainWindow.StatusHandler value2 = (MainWindow.StatusHandler)Delegate.Remove(handler2, value);
				handler = Interlocked.CompareExchange<MainWindow.StatusHandler>(ref this.statusHandler, value2, handler2);
				if (ReferenceEquals(handler, handler2))
				{
					break;
				}
			}
		}

		protected override void WndProc(ref Message m)
		{
			// The base handler runs first. The hook then sees every message the form has already
			// processed, including messages from the background service.
			base.WndProc(ref m);
			if (this.messageHook != null)
			{
				this.messageHook.ProcessMessage(ref m);
			}
		}

		/// <summary>
		/// Sets colours at runtime over the designer values. For example, the side menu's 32,44,57
		/// from InitializeComponent becomes the light 240,242,245 here.
		/// </summary>
		private void ApplyTheme()
		{
			BackColor = Theme.PanelBackground;
			this.contentPanel.BackColor = (this.topBar.BackColor = Theme.PanelBackground);
			this.sideMenuTopPanel.BackColor = (this.sideMenuPanel.BackColor = Color.FromArgb(240, 242, 245));
			this.helpContactPhoneLabel.ForeColor = (this.helpContactNameLabel.ForeColor = Theme.DarkBase);
			// Menu buttons lose their dark designer background, so the light side menu shows
			// through.
			foreach (ImageTextButton button in this.GetMenuButtons())
			{
				button.BackColor = Color.Transparent;
			}
			this.protectButton.BackColor = (this.settingsButton.BackColor = Color.Transparent);
			// Also covers controls outside the menu list: close, minimise, Buy Now and the logo.
			this.closeButton.BackColor = (this.homeButton.BackColor = (this.buyNowButton.BackColor = (this.developersButton.BackColor = (this.helpButton.BackColor = (this.minimizeButton.BackColor = (this.logoPicture.BackColor = Color.Transparent))))));
			BackColor = Theme.PanelBackground;
		}

		private void MainWindow_Load(object sender, EventArgs e)
		{
			// Subscribes on the proxy present at load time. A proxy assigned later does not have
			// this subscription.
			Helper.Global.Proxy.EngineReloaded += this.OnEngineReloaded;
			if (this.dashboardPanel != null)
			{
				this.dashboardPanel.RefreshCounters();
			}
			// These static events hold a reference to the form until CloseApplication removes the
			// handlers.
			SystemEvents.SessionEnding += this.OnSessionEnding;
			SystemEvents.PowerModeChanged += this.OnPowerModeChanged;
			Updater.UpdateResultNotifyServiceEvent += this.OnServiceUpdateResult;
			// The engine update starts only with settings loaded, CheckForUpdatesOnServiceStart on
			// and the tray-start flag present, which is the flag the Run entry adds.
			if (Helper.Global.Settings != null && Helper.Global.Settings.CheckForUpdatesOnServiceStart && this.args != null && this.args.Contains(StringTable.GetString(600595113)))
			{
				// Runs on the thread pool, so the update does not block Load. The returned 1 is
				// never read.
				Task.Factory.StartNew(() => {
								Updater updater = new Updater();
								// A static handler, because it touches only global state.
								updater.UpdateFinished += MainWindow.OnEngineUpdateFinished;
								updater.UpdateEngine();
								return 1;
							});
			}
			// The form starts fully transparent. MainWindow_Shown fades it in, so it never flashes
			// at full opacity before the first panel is chosen.
			base.Opacity = 0.0;
		}

		/// <summary>
		/// Passes the service's update result on to the proxy, if one exists.
		/// </summary>
		private void OnServiceUpdateResult(bool success)
		{
			if (Helper.Global.Proxy != null)
			{
				Helper.Global.Proxy.NotifyServiceUpdateResult(success);
			}
		}

		/// <summary>
		/// Stores the result globally and logs it. A successful update sends the same command text
		/// that ExecuteCommand handles by notifying the tray and reloading the engine.
		/// </summary>
		private static void OnEngineUpdateFinished(object sender, UpdateFinishedEventArgs e)
		{
			Helper.Global.UpdateResult = e.UpdateResult;
			Logger.AppendLine(StringTable.GetString(600581562) + e.UpdateResult.ToString(), string.Empty, false);
			if (Helper.Global.UpdateResult == UpdateResult.UpdateSuccessful)
			{
				Notifier.SendCommand(StringTable.GetString(600581523), true);
			}
		}

		private void OnEngineReloaded()
		{
			// Engine reload events can come from another thread. In that case fresh options are
			// built and the view is refreshed on the UI thread. If the handle is missing or
			// disposed, the view is refreshed directly on the calling thread.
			if (base.InvokeRequired && base.IsHandleCreated && !base.IsDisposed && !base.Disposing)
			{
				base.Invoke(new Action(delegate
				{
					// Code that captured the old Settings object keeps its reference. Only later
					// reads of Helper.Global.Settings see the new options.
					Helper.Global.Settings = new SavapiOptions();
					Logger.AppendLine(StringTable.GetString(600572557), StringTable.GetString(600572640), false);
					if (this.updateStatusView != null)
					{
						this.updateStatusView.RefreshContent();
					}
				}));
				return;
			}
			if (this.updateStatusView != null)
			{
                this.updateStatusView.RefreshContent();
			}
		}

		/// <summary>
		/// Runs once, when the form is first shown. In order it signals readiness, picks the first
		/// panel, runs command-line commands, fades in, runs the tray-menu option, and raises the
		/// window.
		/// </summary>
		private void MainWindow_Shown(object sender, EventArgs e)
		{
			Logger.AppendLine(StringTable.GetString(600586886), StringTable.GetString(600586910), false);
			AppStartup.SignalReady();
			// Captures the expired-trial state at this moment for the command check below.
			bool flag = false;
			bool trialExpired = Helper.Global.TrialExpired;
			if (!Helper.Global.IsRegistered && trialExpired)
			{
				flag = true;
			}
			// The registration launch flag takes over. No other panel is chosen and no
			// command-line commands run.
			if (this.args != null && this.args.Contains(StringTable.GetString(600594650)))
			{
				this.NavigateToPanel(MainWindow.PanelId.Registration, null, false);
				return;
			}
			// Registered installs go to Home, unregistered installs with an active trial to
			// Dashboard, and expired trials to ScanSummary.
			if (!Helper.Global.IsRegistered)
			{
				if (trialExpired)
				{
					this.NavigateToPanel(MainWindow.PanelId.ScanSummary, null, false);
				}
				else
				{
					this.NavigateToPanel(MainWindow.PanelId.Dashboard, null, false);
				}
			}
			else
			{
				this.NavigateToPanel(MainWindow.PanelId.Home, null, false);
			}
			// Example: args [F, a, b], where F is this flag: i = 0 and 0 + 2 < 3, so a command is
			// formatted from a and b. With [F, a] the check 2 < 2 fails and nothing runs.
			if (this.args != null && this.args.Contains(StringTable.GetString(600594586)))
			{
				for (int i = 0; i < this.args.Length; i++)
				{
					// A match needs two more arguments after it, so i + 2 must still be in range.
					// A flag at the end of the list is ignored.
					if (string.Equals(this.args[i], StringTable.GetString(600594586), StringComparison.InvariantCultureIgnoreCase) && i + 2 < this.args.Length)
					{
						this.ExecuteCommand(string.Format(StringTable.GetString(600594631), this.args[i + 1], this.args[i + 2]));
					}
				}
			}
			// The joined argument list runs as a command only when arguments exist and the trial
			// is not expired on an unregistered install.
			if (!(this.args == null || (Helper.Global.TrialExpired && !Helper.Global.IsRegistered) || flag))
			{
				// ExecuteCommand splits this string on the same separator. A single argument,
				// ["x"], comes back as the one token "x".
				this.ExecuteCommand(string.Join(StringTable.GetString(600594733), this.args));
			}
			// Form.Opacity clamps values above 1.0 to 1.0, so this loop ends after about 20 steps
			// of 0.05, roughly 200 ms plus message pumping.
			while (base.Opacity != 1.0)
			{
				base.Opacity += 0.05;
				Application.DoEvents();
				Thread.Sleep(10);
			}

			if (this.args != null && this.args.Contains(StringTable.GetString(600594453)))
			{
				string value = string.Empty;
				string[] array = this.args;
				// Only the first recognised value is used, because each match breaks out of the
				// loop. If none match, value stays empty and no command runs.
				for (int i = 0; i < array.Length; i++)
				{
					string text = array[i];
					if (string.Equals(text, StringTable.GetString(600594531), StringComparison.InvariantCultureIgnoreCase))
					{
						Logger.AppendLine(string.Format(StringTable.GetString(600594541), text), string.Empty, false);
						value = StringTable.GetString(600594501);
						break;
					}
					if (string.Equals(text, StringTable.GetString(600594517), StringComparison.InvariantCultureIgnoreCase))
					{
						Logger.AppendLine(string.Format(StringTable.GetString(600594541), text), string.Empty, false);
						value = StringTable.GetString(600594855);
						break;
					}
					if (string.Equals(text, StringTable.GetString(600594866), StringComparison.InvariantCultureIgnoreCase))
					{
						Logger.AppendLine(string.Format(StringTable.GetString(600594541), text), string.Empty, false);
						value = StringTable.GetString(600594876);
						break;
					}
				}
				// Logged even when no value was recognised and value is empty.
				Logger.AppendLine(StringTable.GetString(600586991) + value, string.Empty, false);
				if (!string.IsNullOrWhiteSpace(value))
				{
					// Joining a one-element array returns that element, so the command is just
					// value.
					this.ExecuteCommand(string.Join(StringTable.GetString(600594733), new string[] { value }));
				}
			}
			// MainWindowHandle is zero when the process has no visible main window, for example
			// while hidden in the tray, and then nothing is raised.
			IntPtr handle = Process.GetCurrentProcess().MainWindowHandle;
			if (handle != IntPtr.Zero)
			{
				MainWindow.SetForegroundWindow(handle);
			}
		}

		/// <summary>
		/// Only Alt+F4 is recorded. FormClosing reads the flag on the next close.
		/// </summary>
		private void MainWindow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Alt && e.KeyCode == Keys.F4)
			{
				this.altF4Pressed = true;
			}
		}

		/// <summary>
		/// exitRequested is set before Close, so FormClosing treats this close as an explicit exit,
		/// not a move to the tray.
		/// </summary>
		public void ExitApplication()
		{
			this.exitRequested = true;
			Close();
		}

		/// <summary>
		/// Runs after a close that was not cancelled. It disposes the notifier, then deletes the
		/// tray-flag file that WriteTrayFlag writes and ignores any error.
		/// </summary>
		private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this.notifier != null)
			{
				this.notifier.Dispose();
				this.notifier = null;
			}
			try
			{
				File.Delete(Helper.Helper.AppData + StringTable.GetString(600586957));
			}
			catch
			{
			}
		}

		private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Session end and ForceExit set forceClose, and Windows shutdown is checked here too.
			// In those cases the tray and shutdown handling is skipped and the application closes
			// at once.
			if (!this.forceClose && e.CloseReason != CloseReason.WindowsShutDown)
			{
				try
				{
					this.isClosing = true;
					// The tray icon is un-hidden at the start of every user-driven close attempt,
					// before the decision below.
					TrayManager.GetInstance(this).SetHidden(false);
					// Alt+F4 never closes the window. A user close is cancelled and the flag is
					// cleared for the next attempt.
					if (this.altF4Pressed)
					{
						if (e.CloseReason == CloseReason.UserClosing)
						{
							e.Cancel = true;
						}
						this.altF4Pressed = false;
						return;
					}
					// A registered install with an explicit exit request closes straight away. The
					// finally block runs CloseApplication because Cancel stays false.
					if (Helper.Global.IsRegistered && this.exitRequested)
					{
						return;
					}
					// Without an explicit exit request, closing sends the window to the tray
					// instead.
					if (!this.exitRequested)
					{
						e.Cancel = true;
						this.exitRequested = false;
						this.SetMainWindowVisible(true, false);
						return;
					}
					// Reached only by an unregistered install with exitRequested set. With inTray
					// false the second argument is ignored, so the window returns to Normal and is
					// shown for the shutdown panel.
					if (this.isInTray)
					{
						this.SetMainWindowVisible(false, true);
					}
					// An unregistered install that asks to exit is shown the shutdown panel, and
					// this close is cancelled.
					this.NavigateToPanel(MainWindow.PanelId.Shutdown, null, false);
					e.Cancel = true;
				}
				finally
				{
					// CloseApplication runs only when the close was not cancelled. isClosing is
					// reset whichever way the close ended.
					if (!e.Cancel)
					{
						this.CloseApplication();
					}
					this.isClosing = false;
				}
				return;
			}
			// Forced closes and Windows shutdown call CloseApplication directly, with no tray
			// handling.
			this.CloseApplication();
		}

		/// <summary>
		/// forceClose is set before Close, so FormClosing takes the direct path even while a scan
		/// is being aborted.
		/// </summary>
		public void ForceExit()
		{
			this.forceClose = true;
			this.AbortScan();
			Close();
		}

		/// <summary>
		/// Aborts the engine scan only when a proxy exists.
		/// </summary>
		private void AbortScan()
		{
			if (Helper.Global.Proxy != null)
			{
				Helper.Global.Proxy.AbortScan();
			}
		}

		/// <summary>
		/// Tears the application down in order: tray hidden, tokens cancelled, service stopped
		/// behind the floating bar, proxy cleared, tray disposed, system events removed.
		/// </summary>
		private void CloseApplication()
		{
			ContextLog.Write("Closing method started", false);
			// The tray is hidden and every cancellation source is signalled before the service is
			// stopped, so waits that use those tokens can end.
			TrayManager.GetInstance(this).SetHidden(true);
			if (this.appCancelSource != null)
			{
				this.appCancelSource.Cancel();
			}
			if (this.waitCancelSource != null)
			{
				this.waitCancelSource.Cancel();
			}
			if (Program.cancelSource != null)
			{
				Program.cancelSource.Cancel();
			}
			// A bar is shown only while the form is visible, and ShowFloatingBar itself does
			// nothing in the tray.
			if (base.Visible)
			{
				this.ShowFloatingBar();
			}

			try
			{
				// ServiceRunner receives a localized string, this window and the stop routine. The
				// finally block below hides the bar even if Run throws.
				ServiceRunner.Run(StringResources.GetLocalizedString019(), this, new Action(delegate
				{
					ServiceTool.StopService();
					DateTime now = DateTime.Now;
					// Polls once a second until the service reports it has stopped, for at most
					// 120 seconds by the helper's timeout.
					while (ServiceTool.WaitToStop() && Helper.Helper.TimeoutNotExpired(now, 120))
					{
						Thread.Sleep(1000);
					}
				}));
			}
			finally
			{
				this.HideFloatingBar();
			}
			// Proxy is cleared only after the service stop has been attempted. Callers elsewhere
			// check it for null before use.
			Helper.Global.Proxy = null;
			try
			{
				// Errors from disposing the tray are swallowed, so the event removal below still
				// runs.
				TrayManager statusMonitor = this.GetStatusMonitor();
				if (statusMonitor != null)
				{
					statusMonitor.Dispose();
				}
			}
			catch (Exception)
			{
			}
			SystemEvents.SessionEnding -= this.OnSessionEnding;
			SystemEvents.PowerModeChanged -= this.OnPowerModeChanged;
		}

		private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
		{
		}

		/// <summary>
		/// Marks the close as forced, so FormClosing skips the tray redirect when the user session
		/// ends.
		/// </summary>
		private void OnSessionEnding(object sender, SessionEndingEventArgs e)
		{
			this.forceClose = true;
		}

		/// <summary>
		/// Writes a marker file, launches a new instance with the restart argument and force-exits
		/// this one. The marker is deleted first so a fresh file is created.
		/// </summary>
		public void RestartApplication()
		{
			Logger.AppendLine(StringTable.GetString(600586813), string.Empty, false);
			string text = Path.Combine(Helper.Helper.AppData, StringTable.GetString(600596320));
			// Up to 20 deletion attempts 100 ms apart, about 2 seconds, before the marker file is
			// recreated.
			int num = 20;
			// The loop also ends as soon as the file no longer exists, whether this code or
			// something else deleted it.
			while (File.Exists(text) && num > 0)
			{
				if (FileOperation.SilentDelete(text))
				{
					break;
				}
				num--;
				Thread.Sleep(100);
			}
			try
			{
				// File.Create returns an open stream. Closing it at once releases the file so the
				// new instance can use it.
				File.Create(text).Close();
			}
			catch (Exception ex)
			{
				Logger.AppendLine(StringTable.GetString(600586779) + ex.Message, string.Empty, false);
			}
			finally
			{
				// Placed in finally, so the new instance is launched and this one force-exits even
				// if the marker file could not be created.
				Process.Start(Application.ExecutablePath, StringTable.GetString(600595514));
				Logger.AppendLine(StringTable.GetString(600587176), string.Empty, false);
				this.ForceExit();
				Logger.AppendLine(StringTable.GetString(600587146), string.Empty, false);
			}
		}

		private void OnDragMouseDown(object sender, MouseEventArgs e)
		{
			this.dragStart = e.Location;
			this.isDragging = true;
		}

		private void OnDragMouseMove(object sender, MouseEventArgs e)
		{
			if (this.isDragging)
			{
				// The offset is measured from the point where the drag started in the control, so
				// the window moves by the same amount the cursor moved.
				int dx = this.dragStart.X - e.Location.X;
				int dy = this.dragStart.Y - e.Location.Y;
				// Example: a press at (100, 10) and a move to (130, 15) give dx = -30 and dy = -5,
				// so the window moves 30 right and 5 down.
				int x = base.Location.X - dx;
				int y = base.Location.Y - dy;
				base.Location = new Point(x, y);
			}
		}

		private void OnDragMouseUp(object sender, MouseEventArgs e)
		{
			this.isDragging = false;
		}

		private void MainWindow_Resize(object sender, EventArgs e)
		{
			// Acts only when the state differs from the last recorded one. The first Resize always
			// acts, because lastWindowState starts null.
			if (base.WindowState != this.lastWindowState)
			{
				switch (base.WindowState)
				{
				// SetMainWindowVisible(true, true) sets Minimized itself, so a minimise from
				// either path ends with isInTray true and the tray flag written.
				case FormWindowState.Minimized:
					// Minimising sends the window to the tray.
					this.SetMainWindowVisible(true, true);
					break;
				case FormWindowState.Maximized:
					// Maximising is not allowed. The window is put back to Normal.
					base.WindowState = FormWindowState.Normal;
					break;
				case FormWindowState.Normal:
					// Returning to Normal means the window has left the tray. The tray flag and
					// visibility state on disk are updated to match.
					this.isInTray = false;
					// The tray paths set opacity to 0, so the window is faded back in when it
					// returns to Normal.
					while (base.Opacity != 1.0)
					{
						base.Opacity += 0.05;
						Application.DoEvents();
						Thread.Sleep(10);
					}
					this.WriteTrayFlag(false);
					MainWindow.WriteVisibilityState(false, base.ShowInTaskbar);
					break;
				}
				// The state is recorded after the switch, including the Normal state forced by the
				// Maximized case.
				this.lastWindowState = base.WindowState;
			}
		}

		/// <summary>
		/// Turns off real-time protection when the trial ends. Any exception is swallowed, because
		/// this handler may run on any thread during shutdown.
		/// </summary>
		private void OnTrialExpired()
		{
			try
			{
				if (Helper.Global.Settings != null)
				{
					Helper.Global.Settings.ApEnabled = false;
				}
				// Runs on the UI thread when needed. The settings flag above is set on the calling
				// thread in either case.
				if (base.InvokeRequired && base.IsHandleCreated && !base.IsDisposed)
				{
					base.Invoke(new Action(delegate
					{
						if (Helper.Global.Proxy != null)
						{
							Helper.Global.Proxy.SetApEnable(false);
						}
						// The trial banner is updated only when Home is the current panel. Other
						// panels see the new state on their next refresh.
						if (this.GetCurrentPanel() == MainWindow.PanelId.Home)
						{
							this.dashboardPanel.UpdateTrialPanel(true);
						}
					}));
				}
				else
				{
					if (Helper.Global.Proxy != null)
					{
						Helper.Global.Proxy.SetApEnable(false);
					}
					if (this.GetCurrentPanel() == MainWindow.PanelId.Home)
					{
						this.dashboardPanel.UpdateTrialPanel(true);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Each hover replaces the shared tooltip. The old one is disposed, so a tip still showing
		/// for another button disappears.
		/// </summary>
		private void OnSettingsHover(object sender, EventArgs e)
		{
			try
			{
				this.toolTip?.Dispose();
				this.toolTip = new ToolTip();
				this.toolTip.SetToolTip(this.settingsButton, StringResources.GetLocalizedString116());
				this.toolTip.ShowAlways = true;
				this.toolTip.Active = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same tooltip replacement as OnSettingsHover, for the help button.
		/// </summary>
		private void OnHelpHover(object sender, EventArgs e)
		{
			try
			{
				this.toolTip?.Dispose();
				this.toolTip = new ToolTip();
				this.toolTip.SetToolTip(this.helpButton, StringResources.GetLocalizedString113());
				this.toolTip.ShowAlways = true;
				this.toolTip.Active = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same tooltip replacement as OnSettingsHover, for the developers button.
		/// </summary>
		private void OnDevelopersHover(object sender, EventArgs e)
		{
			try
			{
				this.toolTip?.Dispose();
				this.toolTip = new ToolTip();
				this.toolTip.SetToolTip(this.developersButton, StringResources.GetLocalizedString115());
				this.toolTip.ShowAlways = true;
				this.toolTip.Active = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same tooltip replacement as OnSettingsHover, for the protect button.
		/// </summary>
		private void OnProtectHover(object sender, EventArgs e)
		{
			try
			{
				this.toolTip?.Dispose();
				this.toolTip = new ToolTip();
				this.toolTip.SetToolTip(this.protectButton, StringResources.GetLocalizedString108());
				this.toolTip.ShowAlways = true;
				this.toolTip.Active = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same tooltip replacement as OnSettingsHover, for the home button.
		/// </summary>
		private void OnHomeHover(object sender, EventArgs e)
		{
			try
			{
				this.toolTip?.Dispose();
				this.toolTip = new ToolTip();
				this.toolTip.SetToolTip(this.homeButton, StringResources.GetLocalizedString374());
				this.toolTip.ShowAlways = true;
				this.toolTip.Active = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same tooltip replacement as OnSettingsHover, for the Buy Now button.
		/// </summary>
		private void OnBuyNowHover(object sender, EventArgs e)
		{
			try
			{
				this.toolTip?.Dispose();
				this.toolTip = new ToolTip();
				this.toolTip.SetToolTip(this.buyNowButton, StringResources.GetLocalizedString018());
				this.toolTip.ShowAlways = true;
				this.toolTip.Active = true;
			}
			catch
			{
			}
		}

		private void OnMinimizeClick(object sender, EventArgs e)
		{
			// When ExitOnClose is set, this button exits the application. Otherwise it sends the
			// window to the tray.
			if (!Helper.Global.Settings.ExitOnClose)
			{
				// With the second argument false, the window is restored to Normal and hidden
				// through a queued call, and the tray is notified.
				this.SetMainWindowVisible(true, false);
				return;
			}
			this.ExitApplication();
		}

		private void OnCloseClick(object sender, EventArgs e)
		{
			// The close button only sends the window to the tray, minimised.
			this.SetMainWindowVisible(true, true);
		}

		/// <summary>
		/// The clicked button is passed on, so it becomes the checked one after navigation. The URL
		/// buttons change neither the checked state nor the current panel.
		/// </summary>
		private void OnMenuButtonClick(object sender, EventArgs e)
		{
			ImageTextButton button = sender as ImageTextButton;
			if (button == this.homeButton)
			{
				this.NavigateToPanel(MainWindow.PanelId.Home, button, false);
				return;
			}
			if (button == this.protectButton)
			{
				this.NavigateToPanel(MainWindow.PanelId.Settings, button, false);
				return;
			}
			if (button == this.helpButton)
			{
				this.NavigateToPanel(MainWindow.PanelId.Help, button, false);
				return;
			}
			if (button == this.developersButton)
			{
				Reviver.OpenReviverUrl(ReviverType.avpCmSite, Helper.Global.Support);
				return;
			}
			// settingsButton opens the uninstall-instructions URL instead of a panel.
			if (button == this.settingsButton)
			{
				Reviver.OpenReviverUrl(ReviverType.Uninstall, LabelSetup.UninstallInstructions);
			}
		}

		/// <summary>
		/// No button is passed, so every menu button ends up unchecked on the Registration panel.
		/// </summary>
		private void OnBuyNowClick(object sender, EventArgs e)
		{
			this.NavigateToPanel(MainWindow.PanelId.Registration, null, false);
		}

		/// <summary>
		/// Calls each subscribed log listener in order on the calling thread. It does nothing when
		/// there are none.
		/// </summary>
		public void RaiseLogMessage(string message)
		{
			if (this.logHandler != null)
			{
				this.logHandler(message);
			}
		}

		/// <summary>
		/// Calls each progress listener on the calling thread. It does nothing when there are none.
		/// </summary>
		public void RaiseProgressMessage(string message)
		{
			if (this.progressHandler != null)
			{
				this.progressHandler(message);
			}
		}

		/// <summary>
		/// Calls each status listener on the calling thread. It does nothing when there are none.
		/// </summary>
		public void RaiseStatusMessage(string message)
		{
			if (this.statusHandler != null)
			{
				this.statusHandler(message);
			}
		}

		/// <summary>
		/// Started once from the constructor. RunWorkerCompleted fires after WaitForUiSignal
		/// returns, and also when it throws, so the window force-exits in both cases.
		/// </summary>
		private void StartUiWaitWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.RunWorkerCompleted += this.OnUiWaitCompleted;
			worker.DoWork += this.WaitForUiSignal;
			worker.RunWorkerAsync();
		}

		private void WaitForUiSignal(object sender, DoWorkEventArgs e)
		{
			// Example: for process id 4120 the event name is the fixed prefix followed by 4120.
			// Another process opens the same name to signal this one.
			string name = StringTable.GetString(600595492) + Process.GetCurrentProcess().Id.ToString();
			// Blocks this worker thread until an event named with the process id is signalled.
			// Only then does completion force-exit the window.
			new EventWaitHandle(false, EventResetMode.ManualReset, name).WaitOne();
			MainWindow.OpenContextLog(true);
			ContextLog.Write(StringTable.GetString(600595492), false);
		}

		/// <summary>
		/// Opens the shared context log only when it is not already open. Any failure is ignored,
		/// so logging stays optional.
		/// </summary>
		private static void OpenContextLog(bool useTempFolder)
		{
			try
			{
				// true logs to the temp folder, false to the install data folder. An already-open
				// log is kept.
				string contextFilePath = Path.Combine(useTempFolder ? Path.GetTempPath() : Helper.Helper.AppData, StringTable.GetString(600587238));
				if (!ContextLog.IsOpen)
				{
					ContextLog.Open(contextFilePath, false);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes a fixed line to the context log, then force-exits, which aborts any scan and
		/// skips the tray redirect.
		/// </summary>
		private void OnUiWaitCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ContextLog.Write("Scan remove after GUI close", false);
			this.ForceExit();
		}

		public void RefreshDashboard()
		{
			this.dashboardPanel.RefreshContent();
		}

		/// <summary>
		/// Only sets the password-prompted flag to true. It does not change any button's enabled
		/// state.
		/// </summary>
		public void EnableNavigation()
		{
			this.SetPasswordPrompted(true);
		}

		private void InitializeHelpContact()
		{
			string phoneNum = Helper.Global.PhoneNum;
			// Without the " : " separator, the whole value is shown as the phone number and the
			// name label is cleared.
			if (string.IsNullOrEmpty(phoneNum) || !phoneNum.Contains(" : "))
			{
				this.helpContactPhoneLabel.Text = Helper.Global.PhoneNum;
				this.helpContactNameLabel.Text = string.Empty;
			}
			else
			{
				string phone;
				string name;
				// Example: "X : Y" gives phone "X" and name "Y". "X : " gives name "" and takes
				// the second branch. " : Y" gives an empty phone, so neither branch runs and the
				// phone label keeps the text from InitializeComponent.
				MainWindow.SplitContact(phoneNum, out phone, out name);
				// If only the phone part is non-empty, the name label still gets the trimmed
				// second part, which is empty.
				if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(phone))
				{
					this.helpContactPhoneLabel.Text = phone.Trim();
					this.helpContactNameLabel.Text = name.Trim();
				}
				else if (!string.IsNullOrEmpty(phone))
				{
					this.helpContactPhoneLabel.Text = phone.Trim();
					this.helpContactNameLabel.Text = name.Trim();
				}
			}
			// The name label opens the support page when clicked. This adds a handler on every
			// call.
			this.helpContactNameLabel.Click += new EventHandler(this.OpenSupportPage);
		}

		private static void SplitContact(string contact, out string phone, out string name)
		{
			string[] array = contact.Split(new string[]
			{
				" : "
			}, StringSplitOptions.None);
			// The caller has already checked for " : ", so index 1 exists. Any text after a second
			// separator is dropped.
			phone = array[0].Trim();
			name = array[1].Trim();
		}

		/// <summary>
		/// Public event handler, so other controls can reuse the same support link.
		/// </summary>
		public void OpenSupportPage(object sender, EventArgs e)
		{
			Reviver.OpenReviverUrl(ReviverType.avpCmSite, Helper.Global.Support);
		}

		public void SetControlsEnabled(bool disabled)
		{
			foreach (ImageTextButton button in this.GetMenuButtons())
			{
				// The argument is inverted: true disables the menu buttons and hides Buy Now for
				// unregistered installs.
				button.Enabled = !disabled;
			}
			// Registered installs keep Buy Now hidden, so only unregistered installs have it
			// toggled here.
			if (!Helper.Global.IsRegistered)
			{
				this.buyNowButton.Visible = !disabled;
			}
		}

		/// <summary>
		/// Central router. It checks the given button, brings the target panel forward, refreshes
		/// only when the target differs from currentPanel, and records the final panel id. It calls
		/// Invoke unconditionally, so the window handle must already exist.
		/// </summary>
		public void NavigateToPanel(MainWindow.PanelId panel, ImageTextButton button, bool promptPassword)
		{
			// Invoke makes the cursor change run on the UI thread even when navigation is called
			// from a worker.
			this.Invoke(new Action(delegate
			{
				// The wait cursor is set here and reset to Default in the finally block.
				this.Cursor = Cursors.WaitCursor;
			}));
			try
			{
				// While switching panels, the window is kept on top and all transient scan, update
				// and settings flags are reset. TopMost is cleared again in finally.
				base.TopMost = true;
				this.SetScanRunning(false);
				this.SetLocked(false);
				this.SetUpdateChecking(false);
				this.SetFullScanPending(false);
				this.SetQuickScanPending(false);
				this.SetRescanPending(false);
				this.SetSettingsChanged(false);
				// Only the Home case shows the contact strip again, so every other panel opens
				// without it.
				this.userContextPanel.Visible = false;
				try
				{
					// An error while unchecking is logged and navigation goes on.
					foreach (ImageTextButton menuButton in this.GetMenuButtons())
					{
						menuButton.IsChecked = false;
					}
				}
				catch (Exception ex)
				{
					Logger.AppendLine(StringTable.GetString(600587212) + ex.Message, string.Empty, false);
				}
				// Only menu clicks pass a button. Every other caller passes null, so no button is
				// checked except by the Home case.
				if (button != null)
				{
					button.IsChecked = true;
				}
				switch (panel)
				{
				case MainWindow.PanelId.Home:
					// During a boot scan, Home shows scan progress instead, and the recorded panel
					// becomes ScanProgress.
					if (Helper.Global.Proxy.AvState == SavapiHelper.SavapiState.BootScan)
					{
						this.scanProgressPanel.BringToFront();
						panel = MainWindow.PanelId.ScanProgress;
					}
					else
					{
						// Panels reload their content only when navigated to from a different
						// panel. Re-selecting the current panel just brings it to the front.
						if (this.currentPanel != panel && this.dashboardPanel != null)
						{
							this.dashboardPanel.RefreshContent();
						}
						if (this.dashboardPanel != null)
						{
							this.dashboardPanel.BringToFront();
						}
						// Home is checked even when navigation came from a command or from the
						// constructor's Shown handler.
						this.homeButton.IsChecked = true;
						// The contact strip appears only when a phone number is shown.
						if (!string.IsNullOrEmpty(this.helpContactPhoneLabel.Text))
						{
							this.userContextPanel.Visible = true;
							this.userContextPanel.BringToFront();
						}
					}
					break;
				case MainWindow.PanelId.Settings:
					// The flag is set before ApplyPasswordState is called. Every call in this
					// class passes false.
					this.SetPasswordPrompted(promptPassword);
					this.settingsPanel.ApplyPasswordState();
					if (this.currentPanel != panel)
					{
						this.settingsPanel.RefreshContent();
					}
					this.settingsPanel.BringToFront();
					break;
				case MainWindow.PanelId.Help:
					if (this.currentPanel != panel)
					{
						this.helpPanel.RefreshContent();
					}
					this.helpPanel.BringToFront();
					break;
				case MainWindow.PanelId.UpdateStatus:
					if (this.currentPanel != panel)
					{
						this.updateStatusView.RefreshContent();
					}
					this.updateStatusView.BringToFront();
					break;
				case MainWindow.PanelId.Registration:
					if (this.currentPanel != panel)
					{
						// The key entry is cleared only when arriving from another panel.
						// Re-selecting Registration keeps what was typed.
						this.registrationPanel.ClearKeyEntry();
					}
					this.registrationPanel.BringToFront();
					break;
				case MainWindow.PanelId.Shutdown:
					// The shutdown panel is brought forward without a refresh.
					this.shutdownPanel.BringToFront();
					break;
				case MainWindow.PanelId.Dashboard:
					// The dashboard is brought to the front only when it was not already the
					// current panel.
					if (this.currentPanel != panel && this.dashboardControl != null)
					{
						this.dashboardControl.RefreshContent();
						this.dashboardControl.BringToFront();
					}
					break;
				case MainWindow.PanelId.ScanSummary:
					if (this.currentPanel != panel)
					{
						this.scanSummaryPanel.RefreshContent();
					}
					this.scanSummaryPanel.BringToFront();
					break;
				case MainWindow.PanelId.Protection:
					// During a boot scan the Protection id is redirected to scan progress, as for
					// Home.
					if (Helper.Global.Proxy.AvState == SavapiHelper.SavapiState.BootScan)
					{
						this.scanProgressPanel.BringToFront();
						this.scanProgressPanel.BringToFront();
						panel = MainWindow.PanelId.ScanProgress;
					}
					else
					{
						if (this.currentPanel != panel)
						{
							this.protectionPanel.RefreshContent();
						}
						this.protectionPanel.BringToFront();
					}
					break;
				case MainWindow.PanelId.History:
					if (this.currentPanel != panel)
					{
						this.historyPanel.RefreshContent();
					}
					this.historyPanel.BringToFront();
					break;
				case MainWindow.PanelId.Quarantine:
					// Three cases. From somewhere other than Details or Home, with no injected
					// items, the items are reloaded. After ShowQuarantineItems, the injected set
					// is shown once and the flags are cleared. Otherwise the content is refreshed.
					if (this.currentPanel != MainWindow.PanelId.Details && !this.quarantineItemsShown && this.currentPanel != MainWindow.PanelId.Home)
					{
						this.quarantinePanel.RefreshContent();
						this.quarantinePanel.BringToFront();
					}
					else if (this.quarantineItemsShown)
					{
						this.quarantineItemsShown = false;
						this.isQuarantineReturn = false;
						this.quarantinePanel.BringToFront();
					}
					else
					{
						this.quarantinePanel.RefreshContent();
						this.quarantinePanel.BringToFront();
					}
					break;
				case MainWindow.PanelId.ScanProgress:
					// An expired trial redirects to the summary through a nested navigation. The
					// outer call then records ScanProgress as current.
					if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired)
					{
						// The nested call runs its own finally block, which resets the cursor and
						// clears TopMost before the outer call goes on.
						this.NavigateToPanel(MainWindow.PanelId.ScanSummary, null, false);
					}
					else if (Helper.Global.Proxy.AvState == SavapiHelper.SavapiState.BootScan)
					{
						this.scanProgressPanel.BringToFront();
					}
					else
					{
						if (this.currentPanel != panel)
						{
							this.scanProgressPanel.RefreshContent();
						}
						this.scanProgressPanel.BringToFront();
						// A missing scan type defaults to Recommended before the scan starts.
						if (this.GetScanType() == null)
						{
							this.SetScanType(new Helper.ScanType(ScanTypes.Recommended));
						}
						// StartScan runs on every ScanProgress navigation outside a boot scan,
						// even when ScanProgress is already current.
						this.scanProgressPanel.StartScan(this.GetScanType(), this.GetRunType());
					}
					break;
				case MainWindow.PanelId.AlwaysAllowed:
					if (this.currentPanel != panel)
					{
						this.alwaysAllowedPanel.RefreshContent();
					}
					this.alwaysAllowedPanel.BringToFront();
					break;
				case MainWindow.PanelId.Exclusions:
					if (this.currentPanel != panel)
					{
						this.exclusionsPanel.RefreshContent();
					}
					this.exclusionsPanel.BringToFront();
					break;
				case MainWindow.PanelId.ScanResults:
					// Expired trials go to the summary through a nested call. currentPanel still
					// ends as ScanResults.
					if (!Helper.Global.IsRegistered)
					{
						if (Helper.Global.TrialExpired)
						{
							this.NavigateToPanel(MainWindow.PanelId.ScanSummary, null, false);
						}
						else
						{
							if (this.currentPanel != panel)
							{
								this.scanResultsPanel.RefreshContent();
							}
							this.scanResultsPanel.BringToFront();
							// ShowResults runs on every navigation to this panel, refreshed or
							// not.
							this.scanResultsPanel.ShowResults();
						}
					}
					else
					{
						if (this.currentPanel != panel)
						{
							this.scanResultsPanel.RefreshContent();
						}
						this.scanResultsPanel.BringToFront();
						this.scanResultsPanel.ShowResults();
					}
					break;
				case MainWindow.PanelId.AutoScanResults:
					if (this.currentPanel != panel)
					{
						// Returning from the quarantine keeps the auto-scan results as they are,
						// instead of refreshing them.
						if (this.isQuarantineReturn)
						{
							this.isQuarantineReturn = false;
						}
						else
						{
							this.autoScanResultsPanel.RefreshContent();
						}
					}
					this.autoScanResultsPanel.BringToFront();
					break;
				case MainWindow.PanelId.FirstLevelDetails:
					if (this.currentPanel != panel)
					{
						this.firstLevelDetailsPanel.RefreshContent();
					}
					this.firstLevelDetailsPanel.BringToFront();
					break;
				case MainWindow.PanelId.Details:
					if (this.currentPanel != panel)
					{
						this.detailsPanel.RefreshContent();
					}
					this.detailsPanel.BringToFront();
					break;
				case MainWindow.PanelId.Notification:
					if (this.currentPanel != panel)
					{
						this.notificationPanel.RefreshContent();
					}
					this.notificationPanel.BringToFront();
					break;
				case MainWindow.PanelId.InfoList:
					if (this.currentPanel != panel)
					{
						this.infoListPanel.RefreshContent();
					}
					this.infoListPanel.BringToFront();
					break;
				}
				// Set after the switch, so each case above compares against the previous panel.
				this.currentPanel = panel;
			}
			catch (Exception ex)
			{
				// On an error currentPanel keeps its previous value, because the assignment after
				// the switch is skipped.
				Logger.AppendLine(ex.ToString(), StringTable.GetString(600587044), true);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// The top bar is lifted above the panel just brought forward, so the window
				// buttons stay visible.
				this.topBar.BringToFront();
				// The scan-results busy state is cleared after every navigation, including failed
				// ones.
				this.scanResultsPanel.SetBusy(false);
				// TopMost is cleared here, whichever way navigation ended.
				base.TopMost = false;
			}
		}

		/// <summary>
		/// Runs on a worker thread. When several workers were started, the first to reach Invoke
		/// runs the command and clears it, so the others find it empty.
		/// </summary>
		private void WaitForTasks(object sender, DoWorkEventArgs e)
		{
			// Polls every 2 seconds until no task is running or pending. The stored command then
			// runs on the UI thread and is cleared.
			while (this.IsTaskRunning() || this.IsTaskPending())
			{
				Thread.Sleep(2000);
			}
			this.Invoke(new Action(delegate
			{
				if (!string.IsNullOrEmpty(this.pendingCommand))
				{
					this.ExecuteCommand(this.pendingCommand);
					this.pendingCommand = string.Empty;
				}
			}));
		}

		/// <summary>
		/// Refreshes content only when Home is the current panel. Any other panel is left as it is.
		/// </summary>
		public void RefreshCurrentPanel()
		{
			if (this.GetCurrentPanel() == MainWindow.PanelId.Home)
			{
				this.dashboardPanel.RefreshContent();
			}
		}

		public void ShowFloatingBar()
		{
			// Any previous bar is closed first, so at most one exists. No bar is shown while the
			// window is in the tray.
			this.HideFloatingBar();
			if (this.isInTray)
			{
				return;
			}
			this.floatingBar = new FloatingBar(this);
			this.floatingBar.Show(this);
		}

		public void HideFloatingBar()
		{
			if (this.floatingBar != null)
			{
				this.floatingBar.Close();
				this.floatingBar = null;
			}
		}

		/// <summary>
		/// The bar stays up for the whole modal dialog. The close callback hides it when the dialog
		/// ends.
		/// </summary>
		public void ShowScanDialog()
		{
			this.ShowFloatingBar();
			ScanDialog scanDialog = new ScanDialog(this);
			scanDialog.SetCloseCallback(new ScanDialog.CloseCallback(this.HideFloatingBar));
			scanDialog.ShowDialog();
		}

		/// <summary>
		/// Static, so other code can sync the Run entry without a window.
		/// </summary>
		public static void UpdateStartupRegistration()
		{
			try
			{
				bool flag;
				// The in-memory setting is used only when loaded and true. Otherwise the settings
				// file is read, and a missing or unparsable value counts as true.
				if (Helper.Global.Settings != null && Helper.Global.SettingsLoaded && Helper.Global.Settings.RunAtSystemStartup)
				{
					flag = Helper.Global.Settings.RunAtSystemStartup;
				}
				else
				{
					// The file is read from the path held by the current Settings object.
					AvSrvEngine.Settings settings = new AvSrvEngine.Settings(Helper.Global.Settings.Path);
					settings.Load();
					if (!bool.TryParse(settings.Get(StringTable.GetString(600587014), null), out flag))
					{
						flag = true;
					}
				}
				// Opened writable. A missing key returns null and nothing is written.
				using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(StringTable.GetString(600587039), true))
				{
					if (registryKey != null)
					{
						// When enabled, the Run value is written with the executable path and the
						// tray-start flag. When disabled, the value is deleted only if it exists.
						if (flag)
						{
							// The value holds the executable path and the same tray flag the
							// constructor checks, so a startup launch begins in the tray.
							registryKey.SetValue(LabelSetup.LabelNameNoSpace, string.Format(StringTable.GetString(600587091), System.Windows.Forms.Application.ExecutablePath, StringTable.GetString(600595113)));
						}
						else if (registryKey.GetValue(LabelSetup.LabelNameNoSpace) != null)
						{
							registryKey.DeleteValue(LabelSetup.LabelNameNoSpace);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.AppendLine(StringTable.GetString(600573091) + (ex == null ? null : ex.ToString()), string.Empty, false);
			}
		}

		/// <summary>
		/// Maps a command string to a scan, a visibility change, an engine reload or a protection
		/// toggle. Unknown commands fall through and do nothing.
		/// </summary>
		private void ExecuteCommand(string command)
		{
			// While a task runs, the command is deferred. A later command replaces an earlier
			// deferred one, so only the last is executed.
			if (this.IsTaskRunning())
			{
				this.pendingCommand = command;
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				backgroundWorker.DoWork += this.WaitForTasks;
				backgroundWorker.RunWorkerAsync();
				return;
			}
			// Empty pieces are dropped, so a command wrapped in separators still reduces to its
			// single token.
			string[] tokens = command.Split(new string[]
			{
				StringTable.GetString(600594733)
			}, StringSplitOptions.RemoveEmptyEntries);
			// A command that splits into exactly one token is unwrapped to that token.
			if (tokens.Length == 1)
			{
				command = tokens[0];
			}
			if (command.StartsWith(StringTable.GetString(600573113)))
			{
				if (!Helper.Global.Proxy.IsValidForScan)
				{
					Logger.AppendLine(StringTable.GetString(600573060), string.Empty, false);
				}
				else
				{
					// Expects at least three '|' fields: prefix, scan type and a GUID. A GUID that
					// parses selects a scan of defined folders. Anything else is treated as a
					// fix-time scan with an empty GUID.
					string[] fields = command.Split(new char[]
					{
						'|'
					});
					Helper.Global.ScanType = Helper.ScanType.StringToTypeOfScan(fields[1]);
					Guid folderId;
					// Example: a third field that is not a GUID gives hasFolderId false,
					// Guid.Empty and RunTypes.DuringFix.
					bool hasFolderId = Guid.TryParse(fields[2], out folderId);
					this.SetScanType(new Helper.ScanType(Helper.Global.ScanType, hasFolderId ? folderId : Guid.Empty));
					this.SetRunType(hasFolderId ? RunTypes.DefinedTouchedFolders : RunTypes.DuringFix);
					this.NavigateToPanel(MainWindow.PanelId.ScanProgress, null, false);
				}
				return;
			}
			if (command == StringTable.GetString(600594855))
			{
				// With inTray false the second argument is ignored, so this command shows the
				// window out of the tray.
				this.SetMainWindowVisible(false, this.ShowInTaskbar);
				return;
			}
			if (command == StringTable.GetString(600594437))
			{
				// The window is shown first, so the Registration panel can be seen.
				this.SetMainWindowVisible(false, false);
				this.NavigateToPanel(MainWindow.PanelId.Registration, null, false);
				return;
			}
			if (command == StringTable.GetString(600573141))
			{
				if (!Helper.Global.Proxy.IsValidForScan)
				{
					Logger.AppendLine(StringTable.GetString(600572929), string.Empty, false);
					return;
				}
				// Recommended scan. Both the global ScanType and this window's scan type are set
				// before navigating.
				Helper.Global.ScanType = ScanTypes.Recommended;
				this.SetScanType(new Helper.ScanType(ScanTypes.Recommended));
				this.SetRunType(RunTypes.DuringFix);
				this.NavigateToPanel(MainWindow.PanelId.ScanProgress, null, false);
				return;
			}
			if (command == StringTable.GetString(600572962))
			{
				if (!Helper.Global.Proxy.IsValidForScan)
				{
					Logger.AppendLine(StringTable.GetString(600573347), string.Empty, false);
					return;
				}
				// Quick scan, set up the same way as the recommended scan.
				Helper.Global.ScanType = ScanTypes.Quick;
				this.SetScanType(new Helper.ScanType(ScanTypes.Quick));
				this.SetRunType(RunTypes.DuringFix);
				this.NavigateToPanel(MainWindow.PanelId.ScanProgress, null, false);
				return;
			}
			if (command == StringTable.GetString(600581523))
			{
				// The tray is notified before the proxy reloads the engine.
				this.GetStatusMonitor().Notify(false, true);
				Helper.Global.Proxy.ReloadEngine();
				return;
			}
			if (command == StringTable.GetString(600572976))
			{
				// Re-reads options and refreshes the dashboard and the tray.
				this.ReloadOptions();
				return;
			}
			if (command == StringTable.GetString(600594501))
			{
				Logger.AppendLine(StringTable.GetString(600573436), string.Empty, false);
				// The same command value that MainWindow_Shown picks for one of the tray-menu
				// options.
				this.ShowOptionsDialog(true);
				return;
			}
			if (command == StringTable.GetString(600594876))
			{
				// Protection toggles run on the UI thread when needed. Both paths refuse when the
				// trial has expired and do nothing during a boot scan.
				if (this.InvokeRequired && this.IsHandleCreated && !this.IsDisposed && !this.Disposing)
				{
					this.Invoke(new Action(delegate
					{
						if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired)
						{
							this.NavigateToPanel(MainWindow.PanelId.ScanSummary, null, false);
							return;
						}
						if (Helper.Global.Proxy.AvState == SavapiHelper.SavapiState.BootScan)
						{
							return;
						}
						Helper.Global.Settings.ApEnabled = true;
						Helper.Global.Proxy.SetApEnable(true);
						// The tray state and message are taken from the settings flag just set, so
						// the message chosen is the enabled one.
						this.GetStatusMonitor().SetProtectionState(Helper.Global.Settings.ApEnabled);
						this.GetStatusMonitor().Notify(Helper.Global.Settings.ApEnabled ? StringResources.GetLocalizedString422() : StringResources.GetLocalizedString421());
						StatusPanel statusPanel = this.dashboardPanel;
						if (statusPanel == null)
						{
							return;
						}
						statusPanel.RefreshContent();
					}));
					return;
				}
				if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired)
				{
					this.NavigateToPanel(MainWindow.PanelId.ScanSummary, null, false);
					return;
				}
				if (Helper.Global.Proxy.AvState == SavapiHelper.SavapiState.BootScan)
				{
					return;
				}
				Helper.Global.Settings.ApEnabled = true;
				Helper.Global.Proxy.SetApEnable(true);
				this.GetStatusMonitor().SetProtectionState(Helper.Global.Settings.ApEnabled);
				this.GetStatusMonitor().Notify(Helper.Global.Settings.ApEnabled ? StringResources.GetLocalizedString422() : StringResources.GetLocalizedString421());
				StatusPanel statusPanel = this.dashboardPanel;
				if (statusPanel == null)
				{
					return;
				}
				statusPanel.RefreshContent();
				return;
			}
			// Disables protection with the same checks and UI marshalling as the enable command,
			// setting false.
			if (command == StringTable.GetString(600594847))
			{
				if (this.InvokeRequired && this.IsHandleCreated && !this.IsDisposed && !this.Disposing)
				{
					this.Invoke(new Action(delegate
					{
						if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired)
						{
							this.NavigateToPanel(MainWindow.PanelId.ScanSummary, null, false);
							return;
						}
						if (Helper.Global.Proxy.AvState == SavapiHelper.SavapiState.BootScan)
						{
							return;
						}
						Helper.Global.Settings.ApEnabled = false;
						Helper.Global.Proxy.SetApEnable(false);
						this.GetStatusMonitor().SetProtectionState(Helper.Global.Settings.ApEnabled);
						this.GetStatusMonitor().Notify(Helper.Global.Settings.ApEnabled ? StringResources.GetLocalizedString422() : StringResources.GetLocalizedString421());
						StatusPanel statusPanel = this.dashboardPanel;
						if (statusPanel == null)
						{
							return;
						}
						statusPanel.RefreshContent();
					}));
					return;
				}
				if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired)
				{
					this.NavigateToPanel(MainWindow.PanelId.ScanSummary, null, false);
					return;
				}
				if (Helper.Global.Proxy.AvState == SavapiHelper.SavapiState.BootScan)
				{
					return;
				}
				Helper.Global.Settings.ApEnabled = false;
				Helper.Global.Proxy.SetApEnable(false);
				this.GetStatusMonitor().SetProtectionState(Helper.Global.Settings.ApEnabled);
				this.GetStatusMonitor().Notify(Helper.Global.Settings.ApEnabled ? StringResources.GetLocalizedString422() : StringResources.GetLocalizedString421());
				StatusPanel statusPanel = this.dashboardPanel;
				if (statusPanel == null)
				{
					return;
				}
				statusPanel.RefreshContent();
				return;
			}
			else
			{
				// The last known command goes to Registration only on an expired unregistered
				// install, and otherwise does nothing.
				if (!(command == StringTable.GetString(600594937)))
				{
					return;
				}
				if (this.InvokeRequired && this.IsHandleCreated && !this.IsDisposed && !this.Disposing)
				{
					this.Invoke(new Action(delegate
					{
						if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired)
						{
							this.NavigateToPanel(MainWindow.PanelId.Registration, null, false);
							return;
						}
					}));
					return;
				}
				if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired)
				{
					this.NavigateToPanel(MainWindow.PanelId.Registration, null, false);
					return;
				}

				return;
			}
		}

		/// <summary>
		/// May run on the UI thread, where the 200 ms sleep blocks the interface for that time.
		/// </summary>
		private void ReloadOptions()
		{
			if (Helper.Global.Proxy != null)
			{
				Helper.Global.Proxy.GetOptions();
			}
			// A fixed 200 ms pause after requesting options, before the last update result is read
			// from the settings.
			Thread.Sleep(200);
			Helper.Global.UpdateResult = Helper.Global.Settings.LastUpdateResult;
			if (base.InvokeRequired && base.IsHandleCreated && !base.IsDisposed)
			{
				base.Invoke(new Action(delegate
				{
					this.dashboardPanel.RefreshContent();
					this.GetStatusMonitor().Notify(true, true);
				}));
				return;
			}
			this.dashboardPanel.RefreshContent();
			this.GetStatusMonitor().Notify(true, true);
		}

		/// <summary>
		/// The first value decides tray or shown. The second decides, only in the tray, between
		/// minimised and hidden.
		/// </summary>
		public void SetMainWindowVisible(bool inTray, bool visible)
		{
			bool wasInTray = this.isInTray;
			this.isInTray = inTray;
			// The tray state is persisted on every visibility change, before the window itself is
			// changed.
			this.WriteTrayFlag(this.isInTray);
			if (inTray)
			{
				// Opacity drops to 0 first, so the minimise or hide is not seen.
				base.Opacity = 0.0;
				if (visible)
				{
					// With the second argument true, the window is minimised while transparent.
					// Otherwise it is restored to Normal and hidden through a queued call, and the
					// tray is told.
					base.WindowState = FormWindowState.Minimized;
				}
				else
				{
					base.WindowState = FormWindowState.Normal;
					// Hide is queued to run after the current message, so it acts on the window
					// already restored to Normal.
					BeginInvoke(new MethodInvoker(delegate
					{
						Hide();
					}));
					// The tray calls use ?., because the tray manager may not be set yet.
					this.GetStatusMonitor()?.SetHidden();
					this.GetStatusMonitor()?.Notify(true);
				}
			}
			else
			{
				base.WindowState = FormWindowState.Normal;
				Show();
				// The fade-in runs only when leaving the tray or on the first show. It takes 5
				// steps of 0.2.
				if (wasInTray || !this.wasShown)
				{
					while (base.Opacity != 1.0)
					{
						base.Opacity += 0.2;
						Application.DoEvents();
						Thread.Sleep(10);
					}
				}
				// Outside a boot scan, push-update bookkeeping is reset when the last push flag is
				// not set.
				if (!this.IsEngineBusy())
				{
					// Both checks read the old flag. The time is reset first, then the current
					// PushUpdate value is copied into the flag.
					if (!Helper.Global.Settings.LastPushUpdateFlag)
					{
						Helper.Helper.LastPushUpdateTime = DateTime.MinValue;
					}
					if (!Helper.Global.Settings.LastPushUpdateFlag)
					{
						Helper.Global.Settings.LastPushUpdateFlag = Helper.Global.PushUpdate;
					}
				}
				this.GetStatusMonitor()?.Notify(false);
			}
			// The tray and taskbar state is written on every call, whichever branch ran.
			MainWindow.WriteVisibilityState(this.isInTray, base.ShowInTaskbar);
			this.wasShown = true;
		}

		/// <summary>
		/// Tries to make sure the engine is reachable, restarting the service if not, and reports
		/// whether the proxy is connected and ready to scan. An error in one step is logged and the
		/// later steps still run.
		/// </summary>
		public bool EnsureEngineConnected()
		{
			bool result;
			lock (this.syncRoot)
			{
				// Each call replaces the wait cancellation source under the lock. CloseApplication
				// cancels only the most recent one.
				this.waitCancelSource = new CancellationTokenSource();
				this.waitCancelToken = this.waitCancelSource.Token;
				try
				{
					TrayManager.GetInstance(this).Notify(false, true);
				}
				catch (Exception ex)
				{
					Logger.AppendLine(ex.ToString(), StringTable.GetString(600573227), true);
				}
				try
				{
					bool isScanStarted = MainWindow.IsProcessRunning(StringTable.GetString(600602010));
					if (isScanStarted)
					{
						Logger.AppendLine(StringTable.GetString(600573244), string.Empty, false);
						base.Invoke(new Action(delegate
						{
							isScanStarted = MainWindow.IsProcessRunning(StringTable.GetString(600602010));
						}));
					}
				}
				catch (Exception ex2)
				{
					Logger.AppendLine(ex2.ToString(), StringTable.GetString(600573262), true);
				}

				try
				{
					bool isConnected = (Helper.Global.Proxy != null && Helper.Global.Proxy.IsConnected && Helper.Global.Proxy.IsValidForScan);
					Logger.AppendLine(StringTable.GetString(600573618) + isConnected.ToString(), string.Empty, false);
					// When the proxy is missing, disconnected or not valid for scanning, the
					// service is restarted on the UI thread with the current wait token. The
					// result is then read again.
					if (!isConnected)
					{
						Logger.AppendLine(StringTable.GetString(600573588), string.Empty, false);
						base.Invoke(new Action(delegate
						{
							// The restart runs on the UI thread with the current wait token, which
							// CloseApplication cancels.
							ServiceTool.RestartService(ServiceTool.AvSrvServiceName, this.waitCancelToken);
						}));
					}
				}
				catch (Exception ex3)
				{
					Logger.AppendLine(ex3.ToString(), StringTable.GetString(600573227), true);
				}

				try
				{
					TrayManager.GetInstance(this).Notify(true, true);
				}
				catch (Exception ex4)
				{
					Logger.AppendLine(ex4.ToString(), StringTable.GetString(600573227), true);
				}
				Logger.AppendLine(StringTable.GetString(600573688), StringTable.GetString(600573640), false);
				// Read again after any restart, so the result reflects the proxy's state now.
				result = (Helper.Global.Proxy != null && Helper.Global.Proxy.IsConnected && Helper.Global.Proxy.IsValidForScan);
			}
			return result;
		}

		/// <summary>
		/// Example: with seconds = 30, a time 10 seconds ago gives 10 &lt; 30, true, and a time 45
		/// seconds ago gives false.
		/// </summary>
		public static bool IsWithinSeconds(DateTime time, int seconds)
		{
			// True when time lies less than the given seconds in the past. A future time also counts, because
			// the difference is then negative.
			return DateTime.Now.Subtract(time).TotalSeconds < seconds;
		}

		public static bool IsProcessRunning(string processName)
		{
			Process[] processesByName = null;
			try
			{
				processesByName = Process.GetProcessesByName(processName);
			}
			catch (Exception ex)
			{
				Logger.AppendLine(StringTable.GetString(600573454), ex.StackTrace, false);
				return false;
			}
			// A lookup error is logged and reported as not running.
			return processesByName.Length != 0;
		}

		/// <summary>
		/// Shows the scan-options dialog modally. An expired unregistered install is sent to the
		/// summary panel instead.
		/// </summary>
		public void ShowOptionsDialog(bool productOptions)
		{
			// Re-entry guard: a second request while the dialog is open is ignored. The flag is
			// always cleared in finally.
			if (this.IsOperationRunning())
			{
				return;
			}
			try
			{
				this.SetOperationRunning(true);
				if (!Helper.Global.IsRegistered && Helper.Global.TrialExpired)
				{
					this.NavigateToPanel(MainWindow.PanelId.ScanSummary, null, false);
				}
				else
				{
					if (productOptions)
					{
						if (this.IsAnotherInstanceRunning())
						{
							// Returning here still runs the finally block, so the guard flag is
							// cleared and no bar stays up.
							return;
						}
						if (Helper.Global.Proxy != null && Helper.Global.Proxy.IsConnected)
						{
							Helper.Global.Proxy.GetAvSavapiState();
						}
					}
					this.ShowFloatingBar();
					// The using block disposes the dialog once it closes.
					using (ScanOptionsDialog optionsDialog = new ScanOptionsDialog(productOptions, this))
					{
						optionsDialog.ShowDialog(this);
					}
					this.Focus();
				}
			}
			catch (Exception ex)
			{
				Logger.AppendLine(ex.ToString(), StringTable.GetString(600573539), true);
			}
			finally
			{
				this.HideFloatingBar();
				this.SetOperationRunning(false);
			}
		}

		/// <summary>
		/// Reports whether the process named by the string table is running. Like
		/// EnsureEngineConnected, it replaces the wait token under the lock.
		/// </summary>
		public bool IsAnotherInstanceRunning()
		{
			bool result;
			lock (this.syncRoot)
			{
				this.waitCancelSource = new CancellationTokenSource();
				this.waitCancelToken = this.waitCancelSource.Token;
				try
				{
					if (MainWindow.IsProcessRunning(StringTable.GetString(600602010)))
					{
						Logger.AppendLine(StringTable.GetString(600573244), string.Empty, false);
						// Returning inside the lock releases it on the way out.
						return true;
					}
				}
				catch (Exception ex)
				{
					Logger.AppendLine(ex.ToString(), StringTable.GetString(600573554), true);
				}
				Logger.AppendLine(StringTable.GetString(600573688), StringTable.GetString(600573533), false);
				result = false;
			}
			return result;
		}

		public bool ShowPushUpdateDialog(bool prompt, bool showDialog)
		{
			// With false, only an information message is shown, and the result is always true.
			if (!prompt)
			{
				new MessageDialog(string.Format(StringResources.GetLocalizedString502(), LabelSetup.LabelName), true)
				{
					Owner = this
				}.ShowDialog();
				return true;
			}
			// showDialog chooses between two localized prompt texts. Both include the label name.
			string text = showDialog ? string.Format(StringResources.GetLocalizedString020(), LabelSetup.LabelName) : string.Format(StringResources.GetLocalizedString503(), LabelSetup.LabelName);
			this.pushUpdateDialog = new MessageDialog(text, false)
			{
				Owner = this
			};
			// Declining records the time of the push prompt. Accepting forces the close, notifies
			// the connectivity channel and clears the time.
			if (this.pushUpdateDialog.ShowDialog() != DialogResult.Yes)
			{
				if (Helper.Global.PushUpdate)
				{
					Helper.Helper.LastPushUpdateTime = DateTime.Now;
				}
				return false;
			}
			// forceClose is set before Close, so FormClosing skips the tray and calls
			// CloseApplication.
			this.forceClose = true;
			Connectivity.Send(StringTable.GetString(600573827), true);
			Helper.Helper.LastPushUpdateTime = DateTime.MinValue;
			Close();
			return true;
		}

		/// <summary>
		/// Opens the same product-options dialog as ShowOptionsDialog(true).
		/// </summary>
		public void ShowUpdateDialog()
		{
			this.ShowOptionsDialog(true);
		}

		private void WriteTrayFlag(bool inTray)
		{
			string text = Helper.Helper.AppData + StringTable.GetString(600586957);
			// Retries every 200 ms while the file stays locked (a plain IOException), so the caller
			// blocks until then; a missing or unwritable folder gives up at once.
			while (true)
			{
				try
				{
					// Convert.ToString turns the flag into "True" or "False".
					File.WriteAllText(text, Convert.ToString(inTray));
					break;
				}
				catch (IOException ex) when (ex.GetType() == typeof(IOException))
				{
				}
				catch
				{
					break;
				}
				Thread.Sleep(200);
			}
		}

		/// <summary>
		/// Static, with the same retry on a locked file as WriteTrayFlag. Both flags are formatted
		/// into one string.
		/// </summary>
		public static void WriteVisibilityState(bool inTray, bool showInTaskbar)
		{
			string text = Helper.Helper.AppData + StringTable.GetString(600602226);
			while (true)
			{
				try
				{
					File.WriteAllText(text, string.Format(StringTable.GetString(600573843), inTray, showInTaskbar));
					break;
				}
				catch (IOException ex) when (ex.GetType() == typeof(IOException))
				{
				}
				catch
				{
					break;
				}
				Thread.Sleep(200);
			}
		}

		/// <summary>
		/// True only while a proxy exists and reports BootScan. Any other state counts as not busy.
		/// </summary>
		public bool IsEngineBusy()
		{
			return Helper.Global.Proxy != null && Helper.Global.Proxy.AvState == SavapiHelper.SavapiState.BootScan;
		}

		/// <summary>
		/// Registered installs hide Buy Now and unregistered installs show it.
		/// </summary>
		public void UpdateBuyButtonVisibility()
		{
			this.buyNowButton.Visible = !Helper.Global.IsRegistered;
		}

		public void ShowQuarantineItems(HashSet<FileStatusData> items)
		{
			if (this.quarantinePanel != null)
			{
				this.quarantinePanel.SetItems(items);
				// The flag is set before navigation, so the Quarantine case takes its
				// injected-items branch and skips the reload.
				this.quarantineItemsShown = true;
				this.NavigateToPanel(MainWindow.PanelId.Quarantine, null, false);
			}
			// The window is brought out of the tray minimised, so the quarantine list can be
			// reached.
			if (this.isInTray)
			{
				// With inTray false the second argument is ignored. The window is restored to
				// Normal and shown.
				this.SetMainWindowVisible(false, true);
			}
		}

		/// <summary>
		/// Disposes the designer container when it exists, then the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed 800x600 layout: an 80-pixel side menu and a 720-pixel content panel
		/// holding the top bar and twenty panels docked Fill. Each panel's back-reference is null
		/// here, and the constructor assigns it later only for panels that implement IContentPanel.
		/// </summary>
		private void InitializeComponent()
		{
            this.sideMenuPanel = new Panel();
            this.sideMenuTopPanel = new Panel();
            this.buyNowButton = new ImageTextButton();
            this.settingsButton = new ImageTextButton();
            this.helpButton = new ImageTextButton();
            this.developersButton = new ImageTextButton();
            this.protectButton = new ImageTextButton();
            this.homeButton = new ImageTextButton();
            this.logoPicture = new PictureBox();
            this.topBar = new Panel();
            this.closeButton = new ImageTextButton();
            this.minimizeButton = new ImageTextButton();
            this.userContextPanel = new TableLayoutPanel();
            this.helpContactTable = new TableLayoutPanel();
            this.helpContactNameLabel = new Label();
            this.helpContactPhoneLabel = new Label();
            this.phoneIconPicture = new PictureBox();
            this.dashboardPanel = new StatusPanel();
            this.settingsPanel = new Settings();
            this.registrationPanel = new RegistrationControl();
            this.helpPanel = new HelpPanel();
            this.updateStatusView = new UpdateStatusView();
            this.shutdownPanel = new ShutdownPanel();
            this.scanSummaryPanel = new ScanSummaryControl();
            this.dashboardControl = new DashboardControl();
            this.protectionPanel = new ProtectionPanel();
            this.quarantinePanel = new Quarantine();
            this.scanProgressPanel = new ScanProgressPanel();
            this.alwaysAllowedPanel = new AlwaysAllowed();
            this.historyPanel = new History();
            this.exclusionsPanel = new ExclusionsView();
            this.scanResultsPanel = new ScanResults();
            this.autoScanResultsPanel = new ScanResultsAuto();
            this.firstLevelDetailsPanel = new FirstLevelDetails();
            this.detailsPanel = new DetailsPanel();
            this.notificationPanel = new NotificationPanel();
            this.infoListPanel = new InfoListPanel();
            this.layoutTable = new TableLayoutPanel();
            this.contentPanel = new Panel();
            this.sideMenuPanel.SuspendLayout();
            ((ISupportInitialize)this.buyNowButton).BeginInit();
            ((ISupportInitialize)this.settingsButton).BeginInit();
            ((ISupportInitialize)this.helpButton).BeginInit();
            ((ISupportInitialize)this.developersButton).BeginInit();
            ((ISupportInitialize)this.protectButton).BeginInit();
            ((ISupportInitialize)this.homeButton).BeginInit();
            ((ISupportInitialize)this.logoPicture).BeginInit();
            this.topBar.SuspendLayout();
            ((ISupportInitialize)this.closeButton).BeginInit();
            ((ISupportInitialize)this.minimizeButton).BeginInit();
            this.userContextPanel.SuspendLayout();
            this.helpContactTable.SuspendLayout();
            ((ISupportInitialize)this.phoneIconPicture).BeginInit();
            this.layoutTable.SuspendLayout();
            this.contentPanel.SuspendLayout();
            base.SuspendLayout();
            this.sideMenuPanel.BackColor = Color.FromArgb(32, 44, 57);
            this.sideMenuPanel.Controls.Add(this.sideMenuTopPanel);
            this.sideMenuPanel.Controls.Add(this.buyNowButton);
            this.sideMenuPanel.Controls.Add(this.settingsButton);
            this.sideMenuPanel.Controls.Add(this.helpButton);
            this.sideMenuPanel.Controls.Add(this.developersButton);
            this.sideMenuPanel.Controls.Add(this.protectButton);
            this.sideMenuPanel.Controls.Add(this.homeButton);
            this.sideMenuPanel.Controls.Add(this.logoPicture);
            this.sideMenuPanel.Dock = DockStyle.Fill;
            this.sideMenuPanel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.sideMenuPanel.Location = new Point(0, 0);
            this.sideMenuPanel.Margin = new Padding(0);
            this.sideMenuPanel.Name = "pnlSideMenu";
            this.sideMenuPanel.Size = new Size(80, 600);
            this.sideMenuPanel.TabIndex = 39;
            this.sideMenuTopPanel.Anchor = AnchorStyles.None;
            this.sideMenuTopPanel.BackColor = Color.FromArgb(32, 44, 57);
            this.sideMenuTopPanel.Location = new Point(0, 0);
            this.sideMenuTopPanel.Margin = new Padding(0);
            this.sideMenuTopPanel.Name = "pnlSideMenuTop";
            this.sideMenuTopPanel.Size = new Size(80, 29);
            this.sideMenuTopPanel.TabIndex = 3;
            this.sideMenuTopPanel.MouseDown += this.OnDragMouseDown;
            this.sideMenuTopPanel.MouseMove += this.OnDragMouseMove;
            this.sideMenuTopPanel.MouseUp += this.OnDragMouseUp;
            this.buyNowButton.Anchor = AnchorStyles.None;
            this.buyNowButton.BackColor = Color.FromArgb(32, 44, 57);
            this.buyNowButton.Cursor = Cursors.Hand;
            this.buyNowButton.HoverColorEnabled = false;
            this.buyNowButton.Image = ImageResources.GetBitmapResource70();
            this.buyNowButton.DisabledImage = null;
            this.buyNowButton.NormalImage = ImageResources.GetBitmapResource70();
            this.buyNowButton.CheckedImage = ImageResources.GetBitmapResource71();
            this.buyNowButton.HoverImage = ImageResources.GetBitmapResource69();
            this.buyNowButton.IsChecked = false;
            this.buyNowButton.Location = new Point(23, 546);
            this.buyNowButton.Margin = new Padding(0);
            this.buyNowButton.Name = "btnBuyNow";
            this.buyNowButton.Size = new Size(34, 34);
            this.buyNowButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.buyNowButton.TabIndex = 33;
            this.buyNowButton.TabStop = false;
            this.buyNowButton.Text = null;
            this.buyNowButton.TextAlignment = ContentAlignment.MiddleCenter;
            this.buyNowButton.CheckedTextColor = Color.White;
            this.buyNowButton.TextColor = Color.White;
            this.buyNowButton.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
            this.buyNowButton.TextFont = new Font("Tahoma", 7f);
            this.buyNowButton.Click += this.OnBuyNowClick;
            this.buyNowButton.MouseHover += this.OnBuyNowHover;
            this.settingsButton.Anchor = AnchorStyles.None;
            this.settingsButton.BackColor = Color.FromArgb(32, 44, 57);
            this.settingsButton.Cursor = Cursors.Hand;
            this.settingsButton.HoverColorEnabled = true;
            this.settingsButton.Image = ImageResources.GetBitmapResource61();
            this.settingsButton.DisabledImage = ImageResources.GetBitmapResource59();
            this.settingsButton.NormalImage = ImageResources.GetBitmapResource61();
            this.settingsButton.CheckedImage = ImageResources.GetBitmapResource58();
            this.settingsButton.HoverImage = ImageResources.GetBitmapResource60();
            this.settingsButton.IsChecked = false;
            this.settingsButton.Location = new Point(28, 231);
            this.settingsButton.Margin = new Padding(0);
            this.settingsButton.Name = "btnSettings";
            this.settingsButton.Size = new Size(24, 24);
            this.settingsButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.settingsButton.TabIndex = 34;
            this.settingsButton.TabStop = false;
            this.settingsButton.Text = null;
            this.settingsButton.TextAlignment = ContentAlignment.MiddleCenter;
            this.settingsButton.CheckedTextColor = Color.White;
            this.settingsButton.TextColor = Color.White;
            this.settingsButton.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
            this.settingsButton.TextFont = new Font("Tahoma", 7f);
            this.settingsButton.Click += this.OnMenuButtonClick;
            this.settingsButton.MouseHover += this.OnSettingsHover;
            this.helpButton.Anchor = AnchorStyles.None;
            this.helpButton.BackColor = Color.FromArgb(32, 44, 57);
            this.helpButton.Cursor = Cursors.Hand;
            this.helpButton.HoverColorEnabled = true;
            this.helpButton.Image = ImageResources.GetBitmapResource41();
            this.helpButton.DisabledImage = ImageResources.GetBitmapResource39();
            this.helpButton.NormalImage = ImageResources.GetBitmapResource41();
            this.helpButton.CheckedImage = ImageResources.GetBitmapResource38();
            this.helpButton.HoverImage = ImageResources.GetBitmapResource40();
            this.helpButton.IsChecked = false;
            this.helpButton.Location = new Point(28, 198);
            this.helpButton.Margin = new Padding(0);
            this.helpButton.Name = "btnHelp";
            this.helpButton.Size = new Size(24, 24);
            this.helpButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.helpButton.TabIndex = 35;
            this.helpButton.TabStop = false;
            this.helpButton.Text = null;
            this.helpButton.TextAlignment = ContentAlignment.MiddleCenter;
            this.helpButton.CheckedTextColor = Color.White;
            this.helpButton.TextColor = Color.White;
            this.helpButton.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
            this.helpButton.TextFont = new Font("Tahoma", 7f);
            this.helpButton.Click += this.OnMenuButtonClick;
            this.helpButton.MouseHover += this.OnHelpHover;
            this.developersButton.Anchor = AnchorStyles.None;
            this.developersButton.BackColor = Color.FromArgb(32, 44, 57);
            this.developersButton.Cursor = Cursors.Hand;
            this.developersButton.HoverColorEnabled = true;
            this.developersButton.Image = ImageResources.GetBitmapResource57();
            this.developersButton.DisabledImage = ImageResources.GetBitmapResource55();
            this.developersButton.NormalImage = ImageResources.GetBitmapResource57();
            this.developersButton.CheckedImage = ImageResources.GetBitmapResource54();
            this.developersButton.HoverImage = ImageResources.GetBitmapResource56();
            this.developersButton.IsChecked = false;
            this.developersButton.Location = new Point(28, 163);
            this.developersButton.Margin = new Padding(0);
            this.developersButton.Name = "btnDevelopers";
            this.developersButton.Size = new Size(24, 24);
            this.developersButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.developersButton.TabIndex = 36;
            this.developersButton.TabStop = false;
            this.developersButton.Text = null;
            this.developersButton.TextAlignment = ContentAlignment.MiddleCenter;
            this.developersButton.CheckedTextColor = Color.White;
            this.developersButton.TextColor = Color.White;
            this.developersButton.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
            this.developersButton.TextFont = new Font("Tahoma", 7f);
            this.developersButton.Click += this.OnMenuButtonClick;
            this.developersButton.MouseHover += this.OnDevelopersHover;
            this.protectButton.Anchor = AnchorStyles.None;
            this.protectButton.BackColor = Color.FromArgb(32, 44, 57);
            this.protectButton.Cursor = Cursors.Hand;
            this.protectButton.HoverColorEnabled = true;
            this.protectButton.Image = ImageResources.GetBitmapResource53();
            this.protectButton.DisabledImage = ImageResources.GetBitmapResource51();
            this.protectButton.NormalImage = ImageResources.GetBitmapResource53();
            this.protectButton.CheckedImage = ImageResources.GetBitmapResource50();
            this.protectButton.HoverImage = ImageResources.GetBitmapResource52();
            this.protectButton.IsChecked = false;
            this.protectButton.Location = new Point(28, 129);
            this.protectButton.Margin = new Padding(0);
            this.protectButton.Name = "btnProtect";
            this.protectButton.Size = new Size(24, 24);
            this.protectButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.protectButton.TabIndex = 37;
            this.protectButton.TabStop = false;
            this.protectButton.Text = null;
            this.protectButton.TextAlignment = ContentAlignment.MiddleCenter;
            this.protectButton.CheckedTextColor = Color.White;
            this.protectButton.TextColor = Color.White;
            this.protectButton.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
            this.protectButton.TextFont = new Font("Tahoma", 7f);
            this.protectButton.Click += this.OnMenuButtonClick;
            this.protectButton.MouseHover += this.OnProtectHover;
            this.homeButton.Anchor = AnchorStyles.None;
            this.homeButton.BackColor = Color.FromArgb(32, 44, 57);
            this.homeButton.Cursor = Cursors.Hand;
            this.homeButton.HoverColorEnabled = true;
            this.homeButton.Image = ImageResources.GetBitmapResource46();
            this.homeButton.DisabledImage = ImageResources.GetBitmapResource47();
            this.homeButton.NormalImage = ImageResources.GetBitmapResource49();
            this.homeButton.CheckedImage = ImageResources.GetBitmapResource46();
            this.homeButton.HoverImage = ImageResources.GetBitmapResource48();
            this.homeButton.IsChecked = true;
            this.homeButton.Location = new Point(28, 95);
            this.homeButton.Margin = new Padding(0);
            this.homeButton.Name = "btnHome";
            this.homeButton.Size = new Size(24, 24);
            this.homeButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.homeButton.TabIndex = 38;
            this.homeButton.TabStop = false;
            this.homeButton.Text = null;
            this.homeButton.TextAlignment = ContentAlignment.MiddleCenter;
            this.homeButton.CheckedTextColor = Color.White;
            this.homeButton.TextColor = Color.White;
            this.homeButton.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
            this.homeButton.TextFont = new Font("Tahoma", 10f);
            this.homeButton.Click += this.OnMenuButtonClick;
            this.homeButton.MouseHover += this.OnHomeHover;
            this.logoPicture.Anchor = AnchorStyles.None;
            this.logoPicture.BackColor = Color.FromArgb(32, 44, 57);
            this.logoPicture.Image = ImageResources.GetBitmapResource36();
            this.logoPicture.Location = new Point(13, 30);
            this.logoPicture.Margin = new Padding(0);
            this.logoPicture.Name = "picLogo";
            this.logoPicture.Size = new Size(54, 60);
            this.logoPicture.SizeMode = PictureBoxSizeMode.AutoSize;
            this.logoPicture.TabIndex = 4;
            this.logoPicture.TabStop = false;
            this.topBar.Anchor = AnchorStyles.None;
            this.topBar.BackColor = Color.White;
            this.topBar.Controls.Add(this.closeButton);
            this.topBar.Controls.Add(this.minimizeButton);
            this.topBar.Controls.Add(this.userContextPanel);
            this.topBar.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.topBar.Location = new Point(0, 0);
            this.topBar.Margin = new Padding(0);
            this.topBar.Name = "topBar";
            this.topBar.Size = new Size(720, 29);
            this.topBar.TabIndex = 12;
            this.topBar.MouseDown += this.OnDragMouseDown;
            this.topBar.MouseMove += this.OnDragMouseMove;
            this.topBar.MouseUp += this.OnDragMouseUp;
            this.closeButton.Anchor = AnchorStyles.None;
            this.closeButton.BackColor = Color.White;
            this.closeButton.Cursor = Cursors.Hand;
            this.closeButton.HoverColorEnabled = false;
            this.closeButton.Image = ImageResources.GetBitmapResource63();
            this.closeButton.DisabledImage = null;
            this.closeButton.NormalImage = ImageResources.GetBitmapResource63();
            this.closeButton.CheckedImage = ImageResources.GetBitmapResource64();
            this.closeButton.HoverImage = ImageResources.GetBitmapResource62();
            this.closeButton.IsChecked = false;
            this.closeButton.Location = new Point(657, 5);
            this.closeButton.Margin = new Padding(0);
            this.closeButton.Name = "btnClose";
            this.closeButton.Size = new Size(24, 24);
            this.closeButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.closeButton.TabIndex = 5;
            this.closeButton.TabStop = false;
            this.closeButton.Text = null;
            this.closeButton.TextAlignment = ContentAlignment.MiddleCenter;
            this.closeButton.CheckedTextColor = Color.White;
            this.closeButton.TextColor = Color.White;
            this.closeButton.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
            this.closeButton.TextFont = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.closeButton.Click += this.OnCloseClick;
            this.minimizeButton.Anchor = AnchorStyles.None;
            this.minimizeButton.BackColor = Color.White;
            this.minimizeButton.Cursor = Cursors.Hand;
            this.minimizeButton.HoverColorEnabled = false;
            this.minimizeButton.Image = ImageResources.GetBitmapResource31();
            this.minimizeButton.DisabledImage = null;
            this.minimizeButton.NormalImage = ImageResources.GetBitmapResource31();
            this.minimizeButton.CheckedImage = ImageResources.GetBitmapResource32();
            this.minimizeButton.HoverImage = ImageResources.GetBitmapResource30();
            this.minimizeButton.IsChecked = false;
            this.minimizeButton.Location = new Point(686, 5);
            this.minimizeButton.Margin = new Padding(0);
            this.minimizeButton.Name = "btnMinimize";
            this.minimizeButton.Size = new Size(24, 24);
            this.minimizeButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.minimizeButton.TabIndex = 6;
            this.minimizeButton.TabStop = false;
            this.minimizeButton.Text = null;
            this.minimizeButton.TextAlignment = ContentAlignment.MiddleCenter;
            this.minimizeButton.CheckedTextColor = Color.White;
            this.minimizeButton.TextColor = Color.White;
            this.minimizeButton.DisabledTextColor = Color.FromArgb(80, 255, 255, 255);
            this.minimizeButton.TextFont = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.minimizeButton.Click += this.OnMinimizeClick;
            this.userContextPanel.ColumnCount = 1;
            this.userContextPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.userContextPanel.Controls.Add(this.helpContactTable, 0, 0);
            this.userContextPanel.Location = new Point(0, 0);
            this.userContextPanel.Margin = new Padding(0);
            this.userContextPanel.Name = "pnlUserContext";
            this.userContextPanel.RowCount = 1;
            this.userContextPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.userContextPanel.Size = new Size(562, 29);
            this.userContextPanel.TabIndex = 11;
            this.userContextPanel.MouseDown += this.OnDragMouseDown;
            this.userContextPanel.MouseMove += this.OnDragMouseMove;
            this.userContextPanel.MouseUp += this.OnDragMouseUp;
            this.helpContactTable.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.helpContactTable.AutoSize = true;
            this.helpContactTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.helpContactTable.ColumnCount = 3;
            this.helpContactTable.ColumnStyles.Add(new ColumnStyle());
            this.helpContactTable.ColumnStyles.Add(new ColumnStyle());
            this.helpContactTable.ColumnStyles.Add(new ColumnStyle());
            this.helpContactTable.Controls.Add(this.helpContactNameLabel, 0, 0);
            this.helpContactTable.Controls.Add(this.helpContactPhoneLabel, 2, 0);
            this.helpContactTable.Controls.Add(this.phoneIconPicture, 1, 0);
            this.helpContactTable.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.helpContactTable.Location = new Point(428, 9);
            this.helpContactTable.Margin = new Padding(0);
            this.helpContactTable.Name = "tblHelpContact";
            this.helpContactTable.RowCount = 1;
            this.helpContactTable.RowStyles.Add(new RowStyle());
            this.helpContactTable.Size = new Size(125, 20);
            this.helpContactTable.TabIndex = 10;
            this.helpContactTable.MouseDown += this.OnDragMouseDown;
            this.helpContactTable.MouseMove += this.OnDragMouseMove;
            this.helpContactTable.MouseUp += this.OnDragMouseUp;
            this.helpContactNameLabel.Anchor = AnchorStyles.None;
            this.helpContactNameLabel.AutoSize = true;
            this.helpContactNameLabel.Cursor = Cursors.Hand;
            this.helpContactNameLabel.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.helpContactNameLabel.Location = new Point(0, 0);
            this.helpContactNameLabel.Margin = new Padding(0);
            this.helpContactNameLabel.Name = "lblHelpContactName";
            this.helpContactNameLabel.Size = new Size(0, 19);
            this.helpContactNameLabel.TabIndex = 7;
            this.helpContactNameLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.helpContactPhoneLabel.Anchor = AnchorStyles.Left;
            this.helpContactPhoneLabel.AutoSize = true;
            this.helpContactPhoneLabel.BackColor = Color.Transparent;
            this.helpContactPhoneLabel.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.helpContactPhoneLabel.Location = new Point(20, 0);
            this.helpContactPhoneLabel.Margin = new Padding(0);
            this.helpContactPhoneLabel.Name = "lblHelpContactPhone";
            this.helpContactPhoneLabel.Size = new Size(105, 19);
            this.helpContactPhoneLabel.TabIndex = 9;
            this.helpContactPhoneLabel.Text = "555-0100";
            this.helpContactPhoneLabel.TextAlign = ContentAlignment.MiddleRight;
            this.helpContactPhoneLabel.MouseDown += this.OnDragMouseDown;
            this.helpContactPhoneLabel.MouseMove += this.OnDragMouseMove;
            this.helpContactPhoneLabel.MouseUp += this.OnDragMouseUp;
            this.phoneIconPicture.Image = ImageResources.GetBitmapResource83();
            this.phoneIconPicture.Location = new Point(0, 0);
            this.phoneIconPicture.Margin = new Padding(0);
            this.phoneIconPicture.Name = "picPhoneIcon";
            this.phoneIconPicture.Size = new Size(20, 20);
            this.phoneIconPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            this.phoneIconPicture.TabIndex = 39;
            this.phoneIconPicture.TabStop = false;
            this.dashboardPanel.Dock = DockStyle.Fill;
            this.dashboardPanel.BackColor = Color.White;
            this.dashboardPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dashboardPanel.Location = new Point(0, 0);
            this.dashboardPanel.Margin = new Padding(0);
            this.dashboardPanel.Name = "ucControlPanel";
            this.dashboardPanel.Size = new Size(720, 600);
            this.dashboardPanel.TabIndex = 13;
            this.dashboardPanel.MainWindow = null;
            this.settingsPanel.Dock = DockStyle.Fill;
            this.settingsPanel.BackColor = Color.White;
            this.settingsPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.settingsPanel.Location = new Point(0, 0);
            this.settingsPanel.Margin = new Padding(0);
            this.settingsPanel.Name = "ucSettings";
            this.settingsPanel.Size = new Size(720, 600);
            this.settingsPanel.TabIndex = 14;
            this.settingsPanel.MainWindow = null;
            this.registrationPanel.BackColor = Color.White;
            this.registrationPanel.BackgroundImageLayout = ImageLayout.Center;
            this.registrationPanel.Dock = DockStyle.Fill;
            this.registrationPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.registrationPanel.Location = new Point(0, 0);
            this.registrationPanel.Margin = new Padding(0);
            this.registrationPanel.Name = "ucProtect";
            this.registrationPanel.Size = new Size(720, 600);
            this.registrationPanel.TabIndex = 15;
            this.registrationPanel.MainWindow = null;
            this.helpPanel.BackColor = Color.White;
            this.helpPanel.BackgroundImageLayout = ImageLayout.Center;
            this.helpPanel.Dock = DockStyle.Fill;
            this.helpPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.helpPanel.Location = new Point(0, 0);
            this.helpPanel.Margin = new Padding(0);
            this.helpPanel.Name = "ucAV";
            this.helpPanel.Size = new Size(720, 600);
            this.helpPanel.TabIndex = 16;
            this.helpPanel.MainWindow = null;
            this.updateStatusView.BackColor = Color.White;
            this.updateStatusView.Dock = DockStyle.Fill;
            this.updateStatusView.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.updateStatusView.ForeColor = Color.FromArgb(32, 44, 57);
            this.updateStatusView.Location = new Point(0, 0);
            this.updateStatusView.Margin = new Padding(0);
            this.updateStatusView.Name = "ucAP";
            this.updateStatusView.Size = new Size(720, 600);
            this.updateStatusView.TabIndex = 17;
            this.updateStatusView.OwnerWindow = null;
            this.shutdownPanel.BackColor = Color.White;
            this.shutdownPanel.BackgroundImageLayout = ImageLayout.Center;
            this.shutdownPanel.Dock = DockStyle.Fill;
            this.shutdownPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.shutdownPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.shutdownPanel.Location = new Point(0, 0);
            this.shutdownPanel.Margin = new Padding(0);
            this.shutdownPanel.Name = "ucClean";
            this.shutdownPanel.Size = new Size(720, 600);
            this.shutdownPanel.TabIndex = 18;
            this.shutdownPanel.MainWindow = null;
            this.scanSummaryPanel.BackColor = Color.White;
            this.scanSummaryPanel.BackgroundImageLayout = ImageLayout.Center;
            this.scanSummaryPanel.Dock = DockStyle.Fill;
            this.scanSummaryPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.scanSummaryPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.scanSummaryPanel.Location = new Point(0, 0);
            this.scanSummaryPanel.Margin = new Padding(0);
            this.scanSummaryPanel.Name = "ucToolbox";
            this.scanSummaryPanel.Size = new Size(720, 600);
            this.scanSummaryPanel.TabIndex = 19;
            this.scanSummaryPanel.MainWindow = null;
            this.dashboardControl.BackColor = Color.White;
            this.dashboardControl.BackgroundImageLayout = ImageLayout.Center;
            this.dashboardControl.Dock = DockStyle.Fill;
            this.dashboardControl.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dashboardControl.ForeColor = Color.FromArgb(32, 44, 57);
            this.dashboardControl.Location = new Point(0, 0);
            this.dashboardControl.Margin = new Padding(0);
            this.dashboardControl.Name = "ucReports";
            this.dashboardControl.Size = new Size(720, 600);
            this.dashboardControl.TabIndex = 20;
            this.dashboardControl.MainWindow = null;
            this.protectionPanel.BackColor = Color.White;
            this.protectionPanel.BackgroundImageLayout = ImageLayout.Center;
            this.protectionPanel.Dock = DockStyle.Fill;
            this.protectionPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.protectionPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.protectionPanel.Location = new Point(0, 0);
            this.protectionPanel.Margin = new Padding(0);
            this.protectionPanel.Name = "ucHelp";
            this.protectionPanel.Size = new Size(720, 600);
            this.protectionPanel.TabIndex = 21;
            this.protectionPanel.MainWindow = null;
            this.quarantinePanel.BackColor = Color.White;
            this.quarantinePanel.BackgroundImageLayout = ImageLayout.Center;
            this.quarantinePanel.Dock = DockStyle.Fill;
            this.quarantinePanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.quarantinePanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.quarantinePanel.Location = new Point(0, 0);
            this.quarantinePanel.Margin = new Padding(0);
            this.quarantinePanel.Name = "ucQuarantine";
            this.quarantinePanel.Size = new Size(720, 600);
            this.quarantinePanel.TabIndex = 22;
            this.quarantinePanel.MainWindow = null;
            this.scanProgressPanel.BackColor = Color.White;
            this.scanProgressPanel.BackgroundImageLayout = ImageLayout.Center;
            this.scanProgressPanel.Dock = DockStyle.Fill;
            this.scanProgressPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.scanProgressPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.scanProgressPanel.Location = new Point(0, 0);
            this.scanProgressPanel.Margin = new Padding(0);
            this.scanProgressPanel.Name = "ucScanProgress";
            this.scanProgressPanel.Size = new Size(720, 600);
            this.scanProgressPanel.TabIndex = 23;
            this.scanProgressPanel.MainWindow = null;
            this.alwaysAllowedPanel.BackColor = Color.White;
            this.alwaysAllowedPanel.BackgroundImageLayout = ImageLayout.Center;
            this.alwaysAllowedPanel.Dock = DockStyle.Fill;
            this.alwaysAllowedPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.alwaysAllowedPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.alwaysAllowedPanel.Location = new Point(0, 0);
            this.alwaysAllowedPanel.Margin = new Padding(0);
            this.alwaysAllowedPanel.Name = "ucAlwaysAllowed";
            this.alwaysAllowedPanel.Size = new Size(720, 600);
            this.alwaysAllowedPanel.TabIndex = 24;
            this.alwaysAllowedPanel.MainWindow = null;
            this.historyPanel.BackColor = Color.White;
            this.historyPanel.BackgroundImageLayout = ImageLayout.Center;
            this.historyPanel.Dock = DockStyle.Fill;
            this.historyPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.historyPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.historyPanel.Location = new Point(0, 0);
            this.historyPanel.Margin = new Padding(0);
            this.historyPanel.Name = "ucHistory";
            this.historyPanel.Size = new Size(720, 600);
            this.historyPanel.TabIndex = 25;
            this.historyPanel.MainWindow = null;
            this.exclusionsPanel.BackColor = Color.White;
            this.exclusionsPanel.BackgroundImageLayout = ImageLayout.Center;
            this.exclusionsPanel.Dock = DockStyle.Fill;
            this.exclusionsPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.exclusionsPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.exclusionsPanel.Location = new Point(0, 0);
            this.exclusionsPanel.Margin = new Padding(0);
            this.exclusionsPanel.Name = "ucSchedulers";
            this.exclusionsPanel.Size = new Size(720, 600);
            this.exclusionsPanel.TabIndex = 26;
            this.exclusionsPanel.Owner = null;
            this.scanResultsPanel.SetBusy(false);
            this.scanResultsPanel.BackColor = Color.White;
            this.scanResultsPanel.BackgroundImageLayout = ImageLayout.Center;
            this.scanResultsPanel.Dock = DockStyle.Fill;
            this.scanResultsPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.scanResultsPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.scanResultsPanel.Location = new Point(0, 0);
            this.scanResultsPanel.Margin = new Padding(0);
            this.scanResultsPanel.Name = "ucScanResults";
            this.scanResultsPanel.Size = new Size(720, 600);
            this.scanResultsPanel.TabIndex = 27;
            this.scanResultsPanel.MainWindow = null;
            this.autoScanResultsPanel.BackColor = Color.White;
            this.autoScanResultsPanel.BackgroundImageLayout = ImageLayout.Center;
            this.autoScanResultsPanel.Dock = DockStyle.Fill;
            this.autoScanResultsPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.autoScanResultsPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.autoScanResultsPanel.Location = new Point(0, 0);
            this.autoScanResultsPanel.Margin = new Padding(0);
            this.autoScanResultsPanel.Name = "ucScanResultsAuto";
            this.autoScanResultsPanel.Size = new Size(720, 600);
            this.autoScanResultsPanel.TabIndex = 28;
            this.autoScanResultsPanel.MainWindow = null;
            this.firstLevelDetailsPanel.BackColor = Color.White;
            this.firstLevelDetailsPanel.BackgroundImageLayout = ImageLayout.Center;
            this.firstLevelDetailsPanel.Dock = DockStyle.Fill;
            this.firstLevelDetailsPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.firstLevelDetailsPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.firstLevelDetailsPanel.Location = new Point(0, 0);
            this.firstLevelDetailsPanel.Margin = new Padding(0);
            this.firstLevelDetailsPanel.Name = "ucFirstLevelDetails";
            this.firstLevelDetailsPanel.Size = new Size(720, 600);
            this.firstLevelDetailsPanel.TabIndex = 29;
            this.firstLevelDetailsPanel.OwnerWindow = null;
            this.detailsPanel.BackColor = Color.White;
            this.detailsPanel.BackgroundImageLayout = ImageLayout.Center;
            this.detailsPanel.Dock = DockStyle.Fill;
            this.detailsPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.detailsPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.detailsPanel.Location = new Point(0, 0);
            this.detailsPanel.Margin = new Padding(0);
            this.detailsPanel.Name = "ucOptories";
            this.detailsPanel.Size = new Size(720, 600);
            this.detailsPanel.TabIndex = 30;
            this.detailsPanel.MainWindow = null;
            this.notificationPanel.BackColor = Color.White;
            this.notificationPanel.BackgroundImageLayout = ImageLayout.Center;
            this.notificationPanel.Dock = DockStyle.Fill;
            this.notificationPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.notificationPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.notificationPanel.Location = new Point(0, 0);
            this.notificationPanel.Margin = new Padding(0);
            this.notificationPanel.Name = "ucWebScannerConfig";
            this.notificationPanel.Size = new Size(720, 600);
            this.notificationPanel.TabIndex = 31;
            this.notificationPanel.MainWindow = null;
            this.infoListPanel.BackColor = Color.White;
            this.infoListPanel.BackgroundImageLayout = ImageLayout.Center;
            this.infoListPanel.Dock = DockStyle.Fill;
            this.infoListPanel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.infoListPanel.ForeColor = Color.FromArgb(32, 44, 57);
            this.infoListPanel.Location = new Point(0, 0);
            this.infoListPanel.Margin = new Padding(0);
            this.infoListPanel.Name = "ucWebScannerResult";
            this.infoListPanel.Size = new Size(720, 600);
            this.infoListPanel.TabIndex = 32;
            this.infoListPanel.MainWindow = null;
            this.layoutTable.ColumnCount = 2;
            this.layoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            this.layoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 90f));
            this.layoutTable.Controls.Add(this.sideMenuPanel, 0, 0);
            this.layoutTable.Controls.Add(this.contentPanel, 1, 0);
            this.layoutTable.Dock = DockStyle.Fill;
            this.layoutTable.Location = new Point(0, 0);
            this.layoutTable.Margin = new Padding(0);
            this.layoutTable.Name = "tbLayPanel";
            this.layoutTable.RowCount = 1;
            this.layoutTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.layoutTable.Size = new Size(800, 600);
            this.layoutTable.TabIndex = 1;
            this.contentPanel.Controls.Add(this.topBar);
            this.contentPanel.Controls.Add(this.dashboardPanel);
            this.contentPanel.Controls.Add(this.settingsPanel);
            this.contentPanel.Controls.Add(this.registrationPanel);
            this.contentPanel.Controls.Add(this.helpPanel);
            this.contentPanel.Controls.Add(this.updateStatusView);
            this.contentPanel.Controls.Add(this.shutdownPanel);
            this.contentPanel.Controls.Add(this.dashboardControl);
            this.contentPanel.Controls.Add(this.scanSummaryPanel);
            this.contentPanel.Controls.Add(this.protectionPanel);
            this.contentPanel.Controls.Add(this.historyPanel);
            this.contentPanel.Controls.Add(this.quarantinePanel);
            this.contentPanel.Controls.Add(this.alwaysAllowedPanel);
            this.contentPanel.Controls.Add(this.exclusionsPanel);
            this.contentPanel.Controls.Add(this.scanProgressPanel);
            this.contentPanel.Controls.Add(this.scanResultsPanel);
            this.contentPanel.Controls.Add(this.autoScanResultsPanel);
            this.contentPanel.Controls.Add(this.firstLevelDetailsPanel);
            this.contentPanel.Controls.Add(this.detailsPanel);
            this.contentPanel.Controls.Add(this.notificationPanel);
            this.contentPanel.Controls.Add(this.infoListPanel);
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Location = new Point(80, 0);
            this.contentPanel.Margin = new Padding(0);
            this.contentPanel.Name = "pnlContent";
            this.contentPanel.Size = new Size(720, 600);
            this.contentPanel.TabIndex = 2;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            base.ClientSize = new Size(800, 600);
            base.ControlBox = false;
            base.Controls.Add(this.layoutTable);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = ImageResources.GetIconResource22();
            base.Name = "MainWindow";
            this.Text = "Antivirus";
            this.sideMenuPanel.ResumeLayout(false);
            this.sideMenuPanel.PerformLayout();
            ((ISupportInitialize)this.buyNowButton).EndInit();
            ((ISupportInitialize)this.settingsButton).EndInit();
            ((ISupportInitialize)this.helpButton).EndInit();
            ((ISupportInitialize)this.developersButton).EndInit();
            ((ISupportInitialize)this.protectButton).EndInit();
            ((ISupportInitialize)this.homeButton).EndInit();
            ((ISupportInitialize)this.logoPicture).EndInit();
            this.topBar.ResumeLayout(false);
            this.topBar.PerformLayout();
            ((ISupportInitialize)this.closeButton).EndInit();
            ((ISupportInitialize)this.minimizeButton).EndInit();
            this.userContextPanel.ResumeLayout(false);
            this.userContextPanel.PerformLayout();
            this.helpContactTable.ResumeLayout(false);
            this.helpContactTable.PerformLayout();
            ((ISupportInitialize)this.phoneIconPicture).EndInit();
            this.layoutTable.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            base.ResumeLayout(false);
		}
	}
}
