/*
 * Runs a tray-resident monitor that measures this computer's energy use and savings, stores them
 * and passes them on. Main lets one instance through by means of a named mutex. OnLoad then loads
 * the shared ESSaverSingleton settings, checks the license file, finds the SQLite database,
 * fetches rights and hardware characteristics through WebServiceCaller, creates the monitor
 * objects and only then enables the timers. From then on, System.Timers callbacks sample
 * processes, idle time and screen state, push a running summary to the window titled "ESSaver"
 * every 2.5 seconds, and refresh rights hourly. SaveValuesToDB turns the counters gathered since
 * StartDateTime into usage and occurrence records and, as the Upload setting allows, uploads them
 * and resets the counters.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ErrorLogger;
using ESSaverBase;
using ESSaverInfo;
using ESSaverProcess;
using ESSaverWMI;
using ESSaverservice;
using Timer = System.Timers.Timer;

#endregion

namespace ESSaverMonitor
{
    /// <summary>
    /// Hidden main form that owns the tray icon, the monitor objects and the timers that drive
    /// them. It stays minimized and off the taskbar, and OnLoad hides it once setup is done.
    /// </summary>
    public class FrmMonitorMain : Form
    {
        /// <summary>
        /// Upload setting value that turns uploading off; SaveValuesToDB compares it
        /// case-insensitively.
        /// </summary>
        public const string UPLOAD_NEVER = "Never";
        /// <summary>
        /// Upload setting value that sends the report on every save. Any other value is treated as
        /// a number of days.
        /// </summary>
        public const string UPLOAD_DAILY = "Daily";

        private IContainer components;
        private OpenFileDialog openFileDialog;

        /// <summary>
        /// Supplies display-scheme usage and savings totals and the idle-period SuspendTime;
        /// assigned in OnLoad and cleared in part by ResetCounters.
        /// </summary>
        public EnergySchemeMonitor energyscheme;
        /// <summary>
        /// Shared settings object; OnLoad assigns it first because almost every later step reads or
        /// writes its values.
        /// </summary>
        public ESSaverSingleton essaversingleton;
        /// <summary>
        /// Occurrence log that SaveValuesToDB and the energy-scheme timer write named savings and
        /// usage entries to.
        /// </summary>
        public OccuranceLog occurrancelog;
        /// <summary>
        /// Samples per-process usage on the timeruserprocesses tick and feeds process kWh into
        /// SaveValuesToDB and the summary message.
        /// </summary>
        public ProcessMonitor processmonitor;
        /// <summary>
        /// Created in OnLoad with the monitor wattage from settings. SaveValuesToDB creates it
        /// again if it is still null.
        /// </summary>
        private ScreenMonitor screenmonitor;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Each System.Timers.Timer below raises Elapsed on a thread-pool thread, since none of
        /// them sets a SynchronizingObject, so their handlers run outside the UI thread.
        /// </summary>
        private Timer timerenergyscheme;
        private Timer timerproces;
        /// <summary>
        /// Hourly timer; its handler refreshes rights and resends usages that are still unsent.
        /// </summary>
        private Timer timerscheduler;
        /// <summary>
        /// Fires every 2500 ms to push the running summary to the ESSaver window.
        /// </summary>
        private Timer timersenddata;
        private Timer timeruserprocesses;
        private NotifyIcon trayIcon;
        private ContextMenu trayMenu;
        /// <summary>
        /// Background thread started from the Shown event to report program use to the web service.
        /// </summary>
        private Thread trd;

        public Usages usages;
        public USBMonitor usbmonitor;
        public UserIdleTime useridletime;
        public UserProcessMonitor userprocessmonitor;

        /// <summary>
        /// Set when a balloon tip has been shown or the tray icon was hovered, and cleared when a
        /// tip closes, the tray menu collapses or a child window opens. The ShowBalloontip
        /// overloads test it first.
        /// </summary>
        private bool TooltipShow;
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// Machine identifier read from WMIEvent in OnLoad; it is passed to every rights,
        /// characteristics and upload call.
        /// </summary>
        private string machineGUID = string.Empty;
        private DateTime m_dt;
        /// <summary>
        /// Culture name read from the registry in OnLoad, defaulting to "en-US", and applied to
        /// each timer thread in SendTheMessageToESSaver.
        /// </summary>
        private string strCulture;

        private string strResourcesPath =
            Application.StartupPath + "/Resources";

        /// <summary>
        /// Holds the SessionChangeHandler created in OnLoad with this form.
        /// </summary>
        private SessionChangeHandler sch;

        public WMI wmi;
        private WMIEvent wmiEvent;
        private static ResourceManager rm;
        /// <summary>
        /// Start of the current measurement window. OnLoad sets it, ResetCounters moves it forward
        /// after an upload, and SaveValuesToDB and the summary message measure elapsed seconds from
        /// it.
        /// </summary>
        private DateTime StartDateTime;
        /// <summary>
        /// Today's usage record as read from Usages during OnLoad.
        /// </summary>
        private UsagesStruct TodaysUsages;

        /// <summary>
        /// Builds the form, hooks the Closing and application-exit handlers, and registers the
        /// program to start automatically. Monitoring itself starts later, in OnLoad.
        /// </summary>
        public FrmMonitorMain()
        {
            InitializeComponent();

            Closing += Form_Closing;
            // OnApplicationExit is where the final totals are saved, so every way out that goes
            // through Application.Exit ends up saving.
            Application.ApplicationExit += OnApplicationExit;

            Autostart asa = new Autostart();
            asa.SetAutoStart();
        }
        /// <summary>
        /// Total current wattage summed from all monitors plus the base PC wattage;
        /// SendTheMessageToESSaver updates it every 2.5 s and SaveValuesToDB passes it to
        /// CalculateUsages.
        /// </summary>
        public double CurrentWattUsage { get; set; }

        /// <summary>
        /// Disposes the designer container, which holds timer1. The System.Timers timers and the
        /// tray icon are not added to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup for a small black tool window that starts minimized and hidden from the
        /// taskbar, with a file dialog preset for finding an .sqlite database.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FrmMonitorMain));
            openFileDialog = new OpenFileDialog();
            timer1 = new System.Windows.Forms.Timer(components);
            backgroundWorker = new BackgroundWorker();
            SuspendLayout();

            openFileDialog.DefaultExt = "sqlite";
            openFileDialog.FileName = "essaver.sqlite";
            openFileDialog.Filter = "SQLite files|*.sqlite";
            openFileDialog.Title = "Specify ESSaver database.";

            timer1.Tick += timer1_Tick;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new Size(296, 76);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmMonitorMain";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "ESSaver Monitor";
            WindowState = FormWindowState.Minimized;
            Shown += FrmMonitorMain_Shown;
            KeyDown += FrmMonitorMain_KeyDown;
            MouseMove += FrmMonitorMain_MouseMove;
            ResumeLayout(false);
        }

        /// <summary>
        /// Stops every timer before SaveValuesToDB, so no Elapsed handler changes counters while
        /// the final totals are written. The tray icon is switched back to the startup icon while
        /// this runs, and removed from the tray after the save.
        /// </summary>
        private void OnApplicationExit(object sender, EventArgs e)
        {
            // Any exception in the shutdown steps is logged, and the steps after it are skipped.
            try
            {
                Cursor = Cursors.WaitCursor;
                if (File.Exists(Application.StartupPath + "\\Ess_Start.ico"))
                    trayIcon.Icon = new Icon(Application.StartupPath + "\\Ess_Start.ico", 40, 40);
                timerproces.Enabled = false;
                timeruserprocesses.Enabled = false;
                timersenddata.Enabled = false;
                timerenergyscheme.Enabled = false;
                timerscheduler.Enabled = false;
                // Stopping the timers first means no Elapsed handler changes the counters while
                // SaveValuesToDB reads them.
                SaveValuesToDB();
                trayIcon.Dispose();

                // wmiEvent stays null if OnLoad failed before creating it, so the WMI stop is
                // guarded.
                if (wmiEvent != null)
                    wmiEvent.StopWMI();

                Cursor = Cursors.Default;

                // On a machine recorded as "Laptop / Mobile" the screen monitor gets
                // SetBrightness(0) at exit; other machine types are left as they are.
                if ((essaversingleton.ComputerTypeDescription == "Laptop / Mobile") &&
                    (screenmonitor != null))
                    screenmonitor.SetBrightness(0);
            }
            catch (Exception excep)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(excep.Message, excep.StackTrace, excep.InnerException + "ESSaverMonitor>OnApplicationExit");
            }
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the message loop and for the dialogs
        /// opened here.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            bool createdNew;

            // The named mutex is created already owned; when another process holds it, createdNew
            // is false and this copy quits before showing anything.
            var mutex = new Mutex(true, "ESSaverMonitor.exe", out createdNew);
            if (!createdNew)
                return;

            // Show startup screen
            SplashScreen.ShowSplashScreen();


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the message loop ends; OnLoad runs inside this call, before the form's
            // first display.
            Application.Run(new FrmMonitorMain());
            // The mutex has to live until the message loop ends, or a collection frees it.
            GC.KeepAlive(mutex);
            Application.DoEvents();
            SplashScreen.SetStatus("Loading ESSaverMonitor");
        }

        /// <summary>
        /// Builds the tray menu from AuthorizationLevel and shows the tray icon. For example, an
        /// ADMINISTRATOR in TestMode gets the shareware, save summary and print items, while a USER
        /// gets neither Register nor the separator before Exit. OnLoad calls it before licensing,
        /// so the icon is visible while the rest of startup runs.
        /// </summary>
        public void SysTrayApp()
        {
            trayMenu = new ContextMenu();
            if ((essaversingleton.AuthorizationLevel == "ADMINISTRATOR") && essaversingleton.TestMode)
                trayMenu.MenuItems.Add("Shareware dialog", OnClickShareWare);

            // '&' evaluates both sides. Register is offered only to non-USER levels while no
            // organisation is stored.
            if ((essaversingleton.AuthorizationLevel != "USER") &
                (essaversingleton.Organisation.Length == 0))
                trayMenu.MenuItems.Add("Register", OnClickRegister);

            trayMenu.MenuItems.Add("Configuration", OnClickConfiguration);
            if (essaversingleton.AuthorizationLevel == "ADMINISTRATOR")
                trayMenu.MenuItems.Add("Save summary", OnClickSaveSummary);

            trayMenu.MenuItems.Add("Active applications", OnClickActiveApplications);
            trayMenu.MenuItems.Add("-");
            trayMenu.MenuItems.Add("ESSaver Management Application", OnClickESSaver);

            if (essaversingleton.AuthorizationLevel == "ADMINISTRATOR")
                trayMenu.MenuItems.Add("Print Dashboard", OnClickPrintCenter);

            trayMenu.MenuItems.Add("Energy Dashboard", OnClickControlCenter);
            if (essaversingleton.AuthorizationLevel != "USER")
                trayMenu.MenuItems.Add("-");
            trayMenu.MenuItems.Add("Exit", OnExit);

            // Collapsing the menu clears TooltipShow, just as closing a balloon tip does.
            trayMenu.Collapse += OnBalloonTipClosed;

            trayIcon = new NotifyIcon();
            // The tray tooltip shows the running assembly's version number.
            String version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            trayIcon.Text = "ESSaver Monitor (Version: " + version + ")";
            // The startup icon stays until OnLoad finishes and swaps in Ess.ico; it is set only if
            // the icon file exists.
            if (File.Exists(Application.StartupPath + "\\Ess_Start.ico"))
                trayIcon.Icon = new Icon(Application.StartupPath + "\\Ess_Start.ico", 40, 40);
            trayIcon.MouseMove += OnMouseMove;
            trayIcon.BalloonTipClosed += OnBalloonTipClosed;
            trayIcon.DoubleClick += OnDoubleClick;

            trayIcon.ContextMenu = trayMenu;

            trayIcon.Visible = true;

        }

        private void SetUIChanges()
        {
        }


        /// <summary>
        /// Handles both the balloon-tip-closed event and the menu Collapse event; either one allows
        /// the next tip.
        /// </summary>
        private void OnBalloonTipClosed(Object sender, EventArgs e)
        {
            TooltipShow = false;
        }

        /// <summary>
        /// Double-clicking the tray icon opens the energy dashboard, logs any failure and always
        /// restores the cursor.
        /// </summary>
        private void OnDoubleClick(Object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                ShowControlCenter();
            }
            catch (Exception exep)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(exep.Message, exep.StackTrace, "FrmMain>doubleclick");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Hovering the tray icon sets TooltipShow, so tips shown by the overloads without the
        /// force flag stay out while the pointer is there.
        /// </summary>
        private void OnMouseMove(Object sender, EventArgs e)
        {
            TooltipShow = true;
        }

        /// <summary>
        /// Sets TooltipShow when it is clear; a second call leaves it set.
        /// </summary>
        private void ShowBalloontip(string applicationname)
        {
            if (!TooltipShow)
            {
                TooltipShow = true;
            }
        }

        /// <summary>
        /// Same gate as the one-argument overload, taking a message and a kind.
        /// </summary>
        public void ShowBalloontip(string message, string kind)
        {
            if (!TooltipShow)
            {
                TooltipShow = true;
            }
        }

        /// <summary>
        /// fromActiveApplications lets the call through even while TooltipShow is already set.
        /// </summary>
        public void ShowBalloontip(string message, string kind, bool fromActiveApplications)
        {
            if ((!TooltipShow) || (fromActiveApplications))
            {
                TooltipShow = true;
            }
        }

        /// <summary>
        /// Runs the whole startup sequence before the form is first shown. Object creation comes
        /// first and timers are enabled only after every monitor they use exists, because the
        /// Elapsed handlers read those fields directly. Errors in the inner block are logged and
        /// startup goes on to base.OnLoad; errors outside it are logged by the outer catch.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                SplashScreen.SetStatus("Loading objects");

                // Every later step reads settings from this instance, so it is fetched before
                // anything else.
                essaversingleton = ESSaverSingleton.Instance;
                bool blnShow = true;
                // '|' evaluates all four tests. A missing or "0" serial number, or a blank user
                // name or organisation, counts as a first run and turns hibernation on.
                if ((essaversingleton.ESSaverSerialNumber == "") | (essaversingleton.ESSaverSerialNumber == "0") |
                    (essaversingleton.UserName.Trim() == "") | (essaversingleton.Organisation.Trim() == ""))
                {
                    var wps = new WinPowerSchema();
                    wps.EnableHibernate(true);
                    ShowBalloontip("From now on, you can easily hibernate your system by simply pushing: " +
                                   Environment.NewLine + " <Windows> + 'L' ");
                }

                // The tray icon is built here, before the license check, so the menu exists even
                // if the license check closes the form.
                SysTrayApp();

                SplashScreen.SetStatus("Loading characteristics");

                // With no license file the program runs as a trial and the window title gets "
                // UNREGISTERED".
                if (!File.Exists(Path.Combine(Application.StartupPath,
                    "license.license")))
                {
                    ShowBalloontip(
                        "This ESSaver trial version is fully functional, however, no company reports are available and some reports are disabled." +
                        Environment.NewLine +
                        "Get the licensensed version to review all reports!, by clicking 'Register' in the ESSaver menu",
                        "Info");
                    Text = Text + " UNREGISTERED";
                }
                else
                {
                    // A license file that RegistrationOK rejects for the stored key and this
                    // machine name ends in a warning and Close().
                    if (
                        !(Crypt.RegistrationOK(
                            Path.Combine(Application.StartupPath, "license.license"),
                            essaversingleton.Key,
                            Environment.MachineName)))
                    {
                        MessageBox.Show(
                            "Licensefile and regcode do not match or are invalid. This program will shut down, please contact support@vendor.example",
                            "Trial limitations", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Close();
                    }
                    else
                    {
                        // The title gets "REGISTERED", either by replacing an earlier UNREGISTERED
                        // marker or by appending it.
                        if (Text.Contains("UNREGISTERED"))
                            Text = Text.Replace("UNREGISTERED", "REGISTERED");
                        else
                            Text = Text + "  REGISTERED";
                    }
                }

                if (blnShow)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        // Language falls back to "en-US" when the registry holds no value.
                        strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");

                        // Opens the first measurement window; SaveValuesToDB and the summary
                        // message count seconds from here.
                        StartDateTime = DateTime.Now;
                        useridletime = UserIdleTime.Instance;

                        sch = new SessionChangeHandler(this);

                        // When the configured database is missing, the default under the user's
                        // ApplicationData folder is tried first, and the stored paths are
                        // rewritten to the default install location. Otherwise the user is asked
                        // to pick a file, and cancelling or choosing a file that does not exist
                        // calls Application.Exit.
                        if (!File.Exists(essaversingleton.DatabaseLocation))
                        {
                            string userappdata =
                                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            string defaultessaverlocation = userappdata + "\\ESSaver\\ESSaver.sqlite";
                            string defaultmonitorlocation =
                                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) +
                                "\\ESSaver\\ESSaver.exe";
                            if (File.Exists(defaultessaverlocation))
                            {
                                essaversingleton.DatabaseLocation = defaultessaverlocation;
                                essaversingleton.ControlCenterApplication = defaultmonitorlocation;
                                essaversingleton.ESSaverApplication = defaultmonitorlocation;
                                // SetIniValues persists the changed locations so the next start
                                // finds the database directly.
                                essaversingleton.SetIniValues();
                            }
                            else
                            {
                                openFileDialog.FileName = defaultessaverlocation;
                                if (openFileDialog.ShowDialog() == DialogResult.OK)
                                {
                                    if (!File.Exists(openFileDialog.FileName))
                                    {
                                        Application.Exit();
                                    }
                                    else
                                    {
                                        essaversingleton.DatabaseLocation = openFileDialog.FileName;
                                        essaversingleton.SetIniValues();
                                    }
                                }
                                else
                                {
                                    Application.Exit();
                                }
                            }
                        }

                        SplashScreen.SetStatus("Checking Internet");
                        // Missing write permission only brings up a warning; startup goes on.
                        if (!essaversingleton.HaveWritePermissions(essaversingleton.DatabaseLocation))
                            MessageBox.Show(
                                "ESSaver does not have the nessecary rights to write data to your system. This is a requirement for running ESSaver.",
                                "ESSaver is unable to write data", MessageBoxButtons.OK, MessageBoxIcon.Warning);


                        usages = Usages.Instance;
                        // Totals are calculated before today's usage is read so that both reflect
                        // the stored records.
                        usages.CalculateTotals();
                        TodaysUsages = usages.GetTodaysUsage();

                        wmiEvent = WMIEvent.Instance;
                        machineGUID = wmiEvent.GetMachineGUID();
                        wmiEvent.ShowUSBMessages = essaversingleton.ShowUSBMessages;

                        SplashScreen.SetStatus("Retrieving rights");

                        var wsc = new WebServiceCaller();

                        // The rights returned for this machine decide which tray items appear on
                        // the next SysTrayApp call and feed the hourly refresh.
                        essaversingleton.AuthorizationLevel = wsc.GetRights(machineGUID);


                        // The hardware is detected again only when the stored CPU name differs
                        // from the one WMI reports, which covers the first run and a changed CPU.
                        // The CPU power index, memory, video and computer type are then stored
                        // together.
                        if (essaversingleton.CPUType != wmiEvent.GetCPUName())
                        {
                            essaversingleton.CPUType = wmiEvent.GetCPUName();
                            var cpuset = new CPUCharacterization();
                            essaversingleton.CPUBenchMark = cpuset.SetPowerIndex(essaversingleton.CPUType);

                            essaversingleton.MemoryType = wmiEvent.GetMemoryDeviceName();
                            essaversingleton.VideoType = wmiEvent.GetVideoController();

                            essaversingleton.ComputerTypeDescription = wmiEvent.GetComputerType();
                            essaversingleton.SetIniValues();

                            // '&' evaluates both comparisons. The balloons are skipped only when
                            // either value equals "cydador" in lower case.
                            if ((essaversingleton.ESSaverSerialNumber.ToLower() != "cydador") &
                                (essaversingleton.Organisation.Trim().ToLower() != "cydador"))
                            {
                                ShowBalloontip("ESSaver", "ESSaver has determined that the CPU type of this system = " +
                                                          essaversingleton.CPUType +
                                                          ". The appropriate powerusagesettings have been selected for your system.",
                                    false);
                                ShowBalloontip("ESSaver", "ESSaver has determined that the memory type of this system = " +
                                                          essaversingleton.MemoryType +
                                                          ". The appropriate powerusage settings for the memory have been selected for your system.",
                                    false);
                            }
                        }

                        var chr = new Characteristics();
                        // When no local characteristics exist for this CPU, they are downloaded as
                        // XML. Old rows are deleted before the new ones are stored, so the CPU
                        // never has two sets.
                        if (!chr.CheckCharacteristics(essaversingleton.CPUType))
                        {
                            ShowBalloontip("ESSaver", "Retrieving CPU characteristics from server.", false);
                            string sxml = wsc.GetCharacteristics(essaversingleton.ESSaverSerialNumber, machineGUID, "CPU",
                                essaversingleton.CPUType);
                            chr.DeleteOldCharacteristics(essaversingleton.CPUType);
                            chr.GetCharacteristics(essaversingleton.CPUType, sxml);
                        }


                        XmlCharacterisations xmlCharacterisations = XmlCharacterisations.Instance;
                        // Memory wattage comes from the characterisation data loaded above.
                        essaversingleton.PowerMemory = xmlCharacterisations.MemoryWatt;

                        SplashScreen.SetStatus("Starting monitoring");

                        energyscheme = EnergySchemeMonitor.Instance;
                        processmonitor = ProcessMonitor.Instance;

                        wmi = WMI.Instance;
                        // WMI refreshes at the same interval that timerproces uses.
                        wmi.RefreshInterval = essaversingleton.RefreshProcesses;

                        // The threshold from settings is passed to the user-process monitor; its
                        // Update and Suspend calls run on each timerproces tick.
                        userprocessmonitor = new UserProcessMonitor(essaversingleton.Threshold);
                        screenmonitor = new ScreenMonitor(essaversingleton.PowerPCMonitor);

                        occurrancelog = OccuranceLog.Instance;


                        // Only machines recorded as "Laptop / Mobile" have their brightness set at
                        // start, using SaveValuesAmount as the level; the value applied is shown
                        // in a tip.
                        if (essaversingleton.ComputerTypeDescription == "Laptop / Mobile")
                        {
                            SplashScreen.SetStatus("Applying screen brightness save settings");
                            int intMSettings = screenmonitor.SetBrightness(Convert.ToInt16(essaversingleton.SaveValuesAmount));

                            ShowBalloontip("ESSaver", "Applied brightness of " + intMSettings + "%", false);
                        }

                        var _WPS = new WinPowerSchema();
                        // Hibernation is on only when SuspendState is exactly "Hibernate"; any
                        // other value turns it off.
                        bool blnHiber = essaversingleton.SuspendState == "Hibernate";
                        _WPS.EnableHibernate(blnHiber);


                        usbmonitor = new USBMonitor();
                        SplashScreen.SetStatus("Killing unnessecary processes");
                        var killp = new KillProcess();
                        // Only a positive kill count is written to the occurrence log, with zero
                        // time and energy values.
                        int intkilled = killp.Kill();
                        if (intkilled > 0)
                            occurrancelog.FindAddUpdateOccuranceSQlite("Killed " + intkilled + " unnessecary processes",
                                0, 0, 0, 0,
                                false);


                        // The four timers below are created disabled and are only switched on
                        // together once monitoring starts, so no handler runs against a half-built
                        // set of monitors.
                        timersenddata = new Timer();
                        ((ISupportInitialize)(timersenddata)).BeginInit();
                        timersenddata.Interval = 2500;
                        timersenddata.Elapsed += timersenddata_Elapsed;
                        ((ISupportInitialize)(timersenddata)).EndInit();


                        timerproces = new Timer();
                        ((ISupportInitialize)(timerproces)).BeginInit();
                        // Interval values from settings are in milliseconds, as
                        // System.Timers.Timer expects.
                        timerproces.Interval = essaversingleton.RefreshProcesses;
                        timerproces.Elapsed += timerproces_Elapsed;
                        ((ISupportInitialize)(timerproces)).EndInit();

                        timeruserprocesses = new Timer();
                        ((ISupportInitialize)(timeruserprocesses)).BeginInit();
                        timeruserprocesses.Interval = essaversingleton.RefreshUserProces;
                        timeruserprocesses.Elapsed += timeruserprocesses_Elapsed;
                        ((ISupportInitialize)(timeruserprocesses)).EndInit();

                        timerenergyscheme = new Timer();
                        ((ISupportInitialize)(timerenergyscheme)).BeginInit();
                        timerenergyscheme.Interval = essaversingleton.RefreshEnergyScheme;
                        timerenergyscheme.Elapsed += timerenergyscheme_Elapsed;
                        ((ISupportInitialize)(timerenergyscheme)).EndInit();

                        // Started at once with AutoReset, so it fires every hour from this moment
                        // rather than on the clock hour; Start and Enabled = true do the same
                        // thing.
                        timerscheduler = new Timer();
                        timerscheduler.Interval = 1000*3600; //every 60 minutes
                        timerscheduler.Elapsed += timerscheduler_Elapsed;
                        timerscheduler.AutoReset = true;
                        timerscheduler.Start();
                        timerscheduler.Enabled = true;

                        #region CheckUpdate and retrieve settings

                        SplashScreen.SetStatus("Starting monitoringprocess");

                        timerproces.Enabled = true;
                        timeruserprocesses.Enabled = true;
                        timersenddata.Enabled = true;
                        timerenergyscheme.Enabled = true;

                        // The update check and the min/max save settings need the web service; if
                        // it cannot be reached, startup goes on with the stored values.
                        if (wsc.IsAbleToCommunicate())
                        {
                            if (essaversingleton.CheckUpdates)
                            {
                                SplashScreen.SetStatus("Checking for updates");

                                if (wsc.CheckVersion(essaversingleton.ESSaverSerialNumber))
                                {
                                    // A newer version reported by CheckVersion opens FrmUpdate as
                                    // a modal dialog, placed at the bottom of the working area 100
                                    // px from the right edge, so startup waits for it.
                                    var fm = new FrmUpdate(machineGUID);

                                    fm.RetrievedVersionString = wsc.RetrievedVersionString;
                                    Rectangle resolution = Screen.PrimaryScreen.WorkingArea;
                                    fm.Top = resolution.Height - fm.Height;
                                    fm.Left = resolution.Width - fm.Width - 100;
                                    fm.ShowDialog();
                                }
                            }
                            SplashScreen.SetStatus("Retrieving rights");

                            essaversingleton.SetIniValues();

                            // Communication is checked again because the update dialog may have
                            // been open for a long time.
                            if (wsc.IsAbleToCommunicate())
                            {
                                SetMinMaxSaveSetting();
                            }
                        }

                        #endregion

                        // Change icon to normal executing icon
                        if (File.Exists(Application.StartupPath + "\\Ess.ico"))
                            trayIcon.Icon = new Icon(Application.StartupPath + "\\Ess.ico", 40, 40);
                        // Startup ends by hiding the form and closing the splash screen, leaving
                        // only the tray icon.
                        Hide();
                        SplashScreen.CloseForm();
                        Cursor = Cursors.Default;
                    }
                    catch (Exception _er)
                    {
                        var err = new ErrorLogger.ErrorLogger();
                        err.WriteToErrorLog(_er.Message, _er.StackTrace, _er.InnerException + "Constructor EssaverMonitor");
                    }
                    Cursor = Cursors.Default;
                }
                // Raises the Load event after the setup above, whether or not it succeeded.
                base.OnLoad(e);
            }
            catch (Exception excep)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(excep.Message, excep.StackTrace, "FrmMain>Onload");
            }
        }

        /// <summary>
        /// Hourly housekeeping. On a Tuesday tick that falls in hour 10, a STANDALONE organisation
        /// with a working connection sees the shareware dialog; with a 60-minute interval only one
        /// tick normally lands in that hour. After that, rights are fetched again and saved, and
        /// any usages not yet sent are resent.
        /// </summary>
        private void timerscheduler_Elapsed(Object sender, EventArgs e)
        {
            try
            {
                int inthours = DateTime.Now.Hour;
                DayOfWeek dow = DateTime.Now.DayOfWeek;
                if ((dow == DayOfWeek.Tuesday) && (inthours == 10) &&
                    (essaversingleton.Organisation.ToUpper() == "STANDALONE"))
                {
                    WebServiceCaller wsc = new WebServiceCaller();
                    if (wsc.IsAbleToCommunicate())
                    {
                        FrmShareWareInfo fm = new FrmShareWareInfo();
                        // ShowDialog here runs on a timer thread, so the dialog blocks that
                        // callback until it closes.
                        fm.ShowDialog();
                    }
                }

                if (essaversingleton == null)
                {
                    essaversingleton = ESSaverSingleton.Instance;
                }

                var wsc1 = new WebServiceCaller();
                if (wsc1.IsAbleToCommunicate())
                {
                    essaversingleton.AuthorizationLevel = wsc1.GetRights(machineGUID);
                    essaversingleton.SetIniValues();

                    if (usages == null)
                    {
                        usages = Usages.Instance;
                    }

                    wsc1.SendNotSentUsages();
                }
            }
            catch (Exception _er)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(_er.Message, _er.StackTrace, "FrmMain.TimerScheduler_Elapsed");
            }
        }

        /// <summary>
        /// Reads the organisation's save range as "min|max" text, for example "10|40", which sets
        /// MinSaveValue 10 and MaxSaveValue 40 and persists them. An empty reply leaves the stored
        /// values unchanged.
        /// </summary>
        private void SetMinMaxSaveSetting()
        {
            var wsc = new WebServiceCaller();
            if (wsc.IsAbleToCommunicate())
            {
                string strMinMax = wsc.GetMinMaxSaveValue(essaversingleton.Organisation);
                if (strMinMax.Length > 0)
                {
                    string[] arr = strMinMax.Split('|');
                    essaversingleton.MinSaveValue = Convert.ToInt16(arr[0]);
                    essaversingleton.MaxSaveValue = Convert.ToInt16(arr[1]);
                    essaversingleton.SetIniValues();
                }
            }
        }

        /// <summary>
        /// Opens the energy dashboard modally unless one is already open, placing it at the bottom
        /// of the working area 100 px from the right edge.
        /// </summary>
        private void ShowControlCenter()
        {
            if (!Application.OpenForms.OfType<FrmControlCenter>().Any())
            {
                Cursor = Cursors.WaitCursor;
                TooltipShow = false;

                var fm = new FrmControlCenter();

                Rectangle resolution = Screen.PrimaryScreen.WorkingArea;
                fm.Top = resolution.Height - fm.Height;
                fm.Left = resolution.Width - fm.Width - 100;


                fm.ShowDialog();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same pattern as ShowControlCenter, for the print dashboard.
        /// </summary>
        private void ShowPrintCenter()
        {
            if (!Application.OpenForms.OfType<FrmPrintCenter>().Any())
            {
                Cursor = Cursors.WaitCursor;
                TooltipShow = false;

                var fm = new FrmPrintCenter();

                Rectangle resolution = Screen.PrimaryScreen.WorkingArea;
                fm.Top = resolution.Height - fm.Height;
                fm.Left = resolution.Width - fm.Width - 100;


                fm.ShowDialog();
                Cursor = Cursors.Default;
            }
        }

        private void OnClickControlCenter(Object sender, EventArgs e)
        {
            ShowControlCenter();
        }
        private void OnClickPrintCenter(Object sender, EventArgs e)
        {
            ShowPrintCenter();
        }

        /// <summary>
        /// Saves first so the management application sees up-to-date totals, then starts it with
        /// "/savesummary". If the executable path does not exist, nothing is launched.
        /// </summary>
        private void OnClickSaveSummary(Object sender, EventArgs e)
        {
            TooltipShow = false;
            SaveValuesToDB();

            Cursor = Cursors.WaitCursor;

            Process p = new Process();

            string StrProgram = essaversingleton.ESSaverApplication;
            if (File.Exists(StrProgram))
            {
                p.StartInfo.FileName = StrProgram;
                p.StartInfo.Arguments = "/savesummary";
                p.Start();
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Without a license file the user only gets the choice of opening the registration page in
        /// the browser. With one, the management application starts with "/configuration".
        /// </summary>
        private void OnClickConfiguration(Object sender, EventArgs e)
        {
            if (!File.Exists(Path.Combine(Application.StartupPath, "license.license")))
            {
                if (MessageBox.Show("This unlicensed version cannot show reports" + Environment.NewLine +
                                    "Click OK to visit the register site, cancel to quit.", "Unlicensed limitations!",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
                    Process.Start("https://secure.avangate.com/order/checkout.php?PRODS=4570755&QTY=1&CART=1");
                return;
            }
            TooltipShow = false;
            Cursor = Cursors.WaitCursor;

            Process p = new Process();

            string StrProgram = essaversingleton.ESSaverApplication;
            if (File.Exists(StrProgram))
            {
                p.StartInfo.FileName = StrProgram;
                p.StartInfo.Arguments = "/configuration";
                p.Start();
            }


            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the license dialog modally.
        /// </summary>
        private void OnClickRegister(Object sender, EventArgs e)
        {
            TooltipShow = false;
            Cursor = Cursors.WaitCursor;
            var fnd = new FrmLicense();

            fnd.ShowDialog();


            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens a non-modeless list of the applications that the user-process monitor tracks, one
        /// panel per entry in list order, with the count passed to SetTotals. The window gets this
        /// form so it can call back, for instance the forced ShowBalloontip overload.
        /// </summary>
        private void OnClickActiveApplications(Object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            FrmActiveApplications fm = new FrmActiveApplications(this);

            Rectangle resolution = Screen.PrimaryScreen.WorkingArea;
            fm.Top = resolution.Height - fm.Height;
            fm.Left = resolution.Width - fm.Width - 100;

            fm.ClearListbox();
            if (userprocessmonitor.activeApplications.ApplicationList.Count > 0)
            {
                for (int i = 0; i < userprocessmonitor.activeApplications.ApplicationList.Count; i++)
                {
                    fm.AddPanels(userprocessmonitor.activeApplications.ApplicationList[i].ApplicationName, i,
                        userprocessmonitor.activeApplications.ApplicationList[i].Handle,
                        userprocessmonitor.activeApplications.ApplicationList[i].Status,
                        userprocessmonitor.activeApplications.ApplicationList[i].TimeOfLastFocus);
                }
                fm.SetTotals(userprocessmonitor.activeApplications.ApplicationList.Count, 0);
            }
            fm.Show();


            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shown only from the admin TestMode menu item.
        /// </summary>
        private void OnClickShareWare(Object sender, EventArgs e)
        {
            var fm = new FrmShareWareInfo();
            fm.ShowDialog();
        }

        /// <summary>
        /// Licensed users get a save first, so the management application reads fresh totals, and
        /// the application is then started without arguments.
        /// </summary>
        private void OnClickESSaver(Object sender, EventArgs e)
        {
            if (!File.Exists(Path.Combine(Application.StartupPath, "license.license")))
            {
                if (MessageBox.Show("This unlicensed version cannot show reports" + Environment.NewLine +
                                    "Click OK to visit the register site, cancel to quit.", "Unlicensed limitations!",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
                    Process.Start("https://secure.avangate.com/order/checkout.php?PRODS=4570755&QTY=1&CART=1");
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                SaveValuesToDB();
                TooltipShow = false;

                Process p = new Process();

                string StrProgram = essaversingleton.ESSaverApplication;
                if (File.Exists(StrProgram))
                {
                    p.StartInfo.FileName = StrProgram;
                    p.Start();
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handler attached to Closing in the constructor.
        /// </summary>
        public void Form_Closing(Object sender, CancelEventArgs cArgs)
        {
            if ((sender == this) & (sender != this))
            {
                // Cancel the Closing event from closing the form.
                cArgs.Cancel = true;
            }
        }

        /// <summary>
        /// Asks for confirmation; Application.Exit then raises ApplicationExit, so
        /// OnApplicationExit saves the totals.
        /// </summary>
        private void OnExit(Object sender, EventArgs e)
        {
            DialogResult dlgresult = MessageBox.Show(
                "Are you sure you want to close ESSaverMonitor?", "Close ESSaverMonitor",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgresult == DialogResult.No)
            {
                return;
            }
            try
            {
                Application.Exit();
            }
            catch (Exception _er)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(_er.Message, _er.StackTrace, _er.InnerException + "FrmMain>OnExit");
            }
        }

        /// <summary>
        /// Uploads one report when the service is reachable. The counters are reset after every
        /// upload attempt, but the day is marked as sent only on "Inserted OK". When the service
        /// cannot be reached, nothing is reset and the next save covers a longer window.
        /// </summary>
        private void SendToWebServer(ESSaverReportFields _erf)
        {
            try
            {
                var wsc = new WebServiceCaller();
                if (wsc.IsAbleToCommunicate())
                {
                    ShowBalloontip("Energieverbruiken worden gedeeld met centrale server.","");
                    string uploaded = wsc.UploadStatistics(_erf, machineGUID);
                    ResetCounters();
                    // Rows that did not reach the server stay unsent, for SendNotSentUsages.
                    if (uploaded == "Inserted OK")
                        usages.SetUsagesSend(DateTime.Now.Date);
                }
            }
            catch (Exception _er)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(_er.Message, _er.StackTrace, _er.InnerException + "FrmMain>OnExit>SendToWebServer");
            }
        }

        /// <summary>
        /// Starts a new measurement window: StartDateTime moves to now, and the idle, usage and
        /// saving counters that SaveValuesToDB reads go back to zero. energyscheme.TotalkWhSaved is
        /// not among them.
        /// </summary>
        private void ResetCounters()
        {
            StartDateTime = DateTime.Now;
            useridletime.SavingsTime = 0;
            useridletime.TotaalIdle = 0;
            usages.KiloWattUsage = 0;
            energyscheme.TotalkWhUsage = 0;
            usages.CarbonUsage = 0;
            usages.EuroSaved = 0;
            usages.KiloWattSaved = 0;
            usages.CarbonHardwareSaved = 0;
            usages.CarbonProcessesSaved = 0;
            usages.EuroSaved = 0;
            usages.TotalUsageHardware = 0;
            usages.TotalUsageProcess = 0;
            usages.TotalUsageUsers = 0;
            usages.TotalSavehardwarekwh = 0;
            usages.TotalSaveprocessorkwh = 0;
            usages.TotalSaveuserkwh = 0;
        }

        /// <summary>
        /// Update runs before Suspend on each tick, so Suspend acts on the list just refreshed.
        /// </summary>
        private void timerproces_Elapsed(Object sender, EventArgs e)
        {
            userprocessmonitor.Update();
            userprocessmonitor.Suspend();
        }

        /// <summary>
        /// Re-shows the tray icon, then refreshes process usage in a fixed order: read usages, turn
        /// them into watts, update figures, then shutdown times. On a portable chassis with WiFi
        /// active, the signal strength is read as well; '&amp;' evaluates both tests.
        /// </summary>
        private void timeruserprocesses_Elapsed(Object sender, EventArgs e)
        {
            try
            {
                trayIcon.Visible = true;
                processmonitor.GetProcessUsages();
                processmonitor.CalculateWatt();
                processmonitor.UpdateFigures();
                processmonitor.UpdateShutdownProcessTimes();
                if ((
                    essaversingleton.Chassistype == ESSaverSingleton.ChassisTypes.Portable) &
                    (wmi.WifiActive))
                    wmi.GetWIFISignalStrength();
            }
            catch (Exception _er)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(_er.Message, _er.StackTrace, _er.InnerException + "Processes and Wifstatus");
            }
        }

        /// <summary>
        /// Runs every 2.5 s; failures are logged and the next tick tries again.
        /// </summary>
        private void timersenddata_Elapsed(Object sender, EventArgs e)
        {      
           try
            {
              SendTheMessageToESSaver();            
            }       

            catch (Exception _er)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(_er.Message, _er.StackTrace, _er.InnerException + "timer send data");
            }
        }

        /// <summary>
        /// Tracks display idle periods on each tick. Once the seconds since the last interaction
        /// pass PowerDownDisplayTime minutes, for example 5 minutes giving 300 s, the energy scheme
        /// is applied once and UserWasIdle is set. The first tick after the user returns logs the
        /// idle saving and clears the flag.
        /// </summary>
        private void timerenergyscheme_Elapsed(Object sender, EventArgs e)
        {
            try
            {
                // Dual-monitor detection runs on every tick, before the idle test.
                screenmonitor.DetectDualMonitor();
                if (useridletime.AantalSecondenSindsLaatsteInteractie >
                    (essaversingleton.PowerDownDisplayTime*60))
                {
                    if (!useridletime.UserWasIdle)
                    {
                        useridletime.UserWasIdle = true;
                        energyscheme.ProcessEnergyScheme();
                    }
                }
                else
                {
                    if (useridletime.UserWasIdle)
                    {
                        // Random.Next(0, 14) adds 0 to 13 extra seconds to the suspended time. For
                        // example, 600 s since SuspendTime plus 7 gives 607 s, costed at the
                        // monitor wattage.
                        var r = new Random();
                        int waitingaddition = r.Next(0, 14);
                        TimeSpan ts = DateTime.Now - energyscheme.SuspendTime;

                        ESSaverFunctions esf = ESSaverFunctions.Instance;
                        KWHCarbonEuro kce = esf.CalculateSavings(ts.TotalSeconds + waitingaddition,
                            essaversingleton.PowerPCMonitor);
                        occurrancelog = OccuranceLog.Instance;
                        occurrancelog.FindAddUpdateOccuranceSQlite("Suspended Display",
                            Convert.ToInt32(ts.TotalSeconds + waitingaddition), kce.KWH, kce.Carbon, kce.Euro, true);
                        // Adds this idle period's saving to the running total once per return
                        // from idle.
                        energyscheme.TotalkWhSaved = energyscheme.TotalkWhSaved + kce.KWH;
                        useridletime.UserWasIdle = false;
                    }
                    else
                    {
                        useridletime.UserWasIdle = false;
                    }
                }
            }
            catch (Exception _er)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(_er.Message, _er.StackTrace, _er.InnerException + "Timer energy scheme");
            }
        }


        /// <summary>
        /// Closes the current measurement window. Total usage is computed from the monitors,
        /// written as a session occurrence with optional screen and WiFi saving occurrences, stored
        /// as one or two usage records, mirrored as running totals in the ini file, and uploaded
        /// when the Upload setting allows. The screen and WiFi steps each have their own try, so a
        /// failure there still lets the records be written.
        /// </summary>
        private void SaveValuesToDB()
        {       
            ShowBalloontip("Usages are stored.", "ESSaver is saving");

            // Seconds since StartDateTime: since startup, or since the last upload reset the
            // counters.
            TimeSpan ts = DateTime.Now - StartDateTime;

            try
            {
                double _totalkWh = energyscheme.TotalkWhUsage + processmonitor.TotalkWhUsage +
                                    screenmonitor.TotalkWhUsage + wmiEvent.TotalkWhUsage;

                if (usages == null)
                {
                    usages = Usages.Instance;
                }
                // Usages turns the window length and current wattage into kWh, carbon and euro
                // values that the session occurrence and report below use.
                usages.CalculateUsages(ts.TotalSeconds, CurrentWattUsage);

                if (occurrancelog == null)
                    occurrancelog = OccuranceLog.Instance;

                occurrancelog.FindAddUpdateOccuranceSQlite("This system: Normal user session",
                                                           Convert.ToInt32(ts.TotalSeconds), usages.KiloWattUsage,
                                                           usages.CarbonUsage, usages.EuroUsage, true);

                if (screenmonitor == null)
                    screenmonitor = new ScreenMonitor(essaversingleton.PowerPCMonitor);

                // Stays 0 if CalculateSavings throws, so the records below still add up without a
                // screen saving.
                double dblScreenSavings = 0;
                try
                {
                    dblScreenSavings = screenmonitor.CalculateSavings(Convert.ToInt32(ts.TotalSeconds),
                                                                      Convert.ToInt16(essaversingleton.BrightnessBattery));
                    if (dblScreenSavings > 0)
                    {
                        ESSaverFunctions esf = ESSaverFunctions.Instance;
                        KWHCarbonEuro kce = esf.ConvertUsages(dblScreenSavings);

                        occurrancelog.FindAddUpdateOccuranceSQlite("Saved by dim screen",
                            Convert.ToInt32(ts.TotalSeconds), kce.KWH, kce.Carbon, kce.Euro,
                            true);
                    }
                }
                catch (Exception _er)
                {
                    var err = new ErrorLogger.ErrorLogger();
                    err.WriteToErrorLog(_er.Message, _er.StackTrace, _er.InnerException + "Brightness Savings");
                }

                try
                {
                    // WiFi savings are logged only when positive, converted to carbon and euro.
                    if (wmi.TotalkWhSavedWifi > 0)
                    {
                        ESSaverFunctions esf = ESSaverFunctions.Instance;
                        KWHCarbonEuro kce = esf.ConvertUsages(wmi.TotalkWhSavedWifi);

                        occurrancelog.FindAddUpdateOccuranceSQlite("WiFi savings",
                            Convert.ToInt32(ts.TotalSeconds), kce.KWH, kce.Carbon, kce.Euro,
                            true);
                    }
                }
                catch (Exception _er)
                {
                    var err = new ErrorLogger.ErrorLogger();
                    err.WriteToErrorLog(_er.Message, _er.StackTrace, _er.InnerException + "Wifi Savings");
                }

                
                    #region averaging

                    // Stays 0 if the seconds do not fit an Int32; that case is logged and the
                    // single-record branch then stores MonitorTime 0.
                    int _mt = 0;
                    try
                    {
                        // Convert.ToInt32 rounds to the nearest whole second.
                        _mt = Convert.ToInt32(ts.TotalSeconds);
                    }
                    catch (Exception exc)
                    {
                        var err = new ErrorLogger.ErrorLogger();
                        err.WriteToErrorLog(exc.Message, exc.StackTrace, exc.InnerException + "monitortime");
                    }

                    // A window longer than 24 hours is split into two AddUsage records. The first
                    // is scaled by _perc to a 24-hour share: a 36-hour window (129600 s) gives
                    // _perc = 86400/129600 ≈ 0.667. The second takes the remaining share _diff,
                    // 43200/129600 ≈ 0.333, and the remaining seconds.
                    if (_mt > (60*60*24))
                    {
                        // 24 uur
                        double _perc = (60.0*60*24)/_mt;
                        // MonitorTime in this record is fixed at 86400 s.
                        usages.AddUsage(
                            (usages.KiloWattUsage + energyscheme.TotalkWhUsage)*_perc,
                            processmonitor.TotalkWhUsage*_perc,
                            processmonitor.TotalkWhUsageUserProcesses*_perc, 
                            (usages.KiloWattUsage + energyscheme.TotalkWhUsage) * _perc,   
                            (processmonitor.TotalkWhSaved+dblScreenSavings+usages.KiloWattSaved)*_perc,     
                            userprocessmonitor.CalculateActiveApplicationSavings() * _perc, 
                            60*60*24,
                            Convert.ToInt32(useridletime.TotaalIdle*_perc),
                            Convert.ToInt32(useridletime.SavingsTime*_perc),
                            (essaversingleton.SaveValuesAmount * 0.001));
                        double _diff = (_mt - (60.0*60*24))/_mt;
                        // The second record carries the same fields scaled by _diff; _perc + _diff
                        // = 1, so the two records together hold the full totals.
                        usages.AddUsage(
                            (usages.KiloWattUsage + energyscheme.TotalkWhUsage)*_diff,

                            processmonitor.TotalkWhUsage*_diff,
                            processmonitor.TotalkWhUsageUserProcesses*_diff,
                            (usages.KiloWattUsage + energyscheme.TotalkWhUsage) * _diff,
                            (processmonitor.TotalkWhSaved + dblScreenSavings + usages.KiloWattSaved) * _diff,
                            userprocessmonitor.CalculateActiveApplicationSavings() * _diff,
                            _mt - (60 * 60 * 24),
                            Convert.ToInt32(useridletime.TotaalIdle*_diff),
                            Convert.ToInt32(useridletime.SavingsTime*_diff),
                            (essaversingleton.SaveValuesAmount * 0.001));
                    }
                    else
                    {
                        // niks bijzonders

                        usages.AddUsage(usages.KiloWattUsage + energyscheme.TotalkWhUsage,
                            processmonitor.TotalkWhUsage,
                            processmonitor.TotalkWhUsageUserProcesses,
                            usages.KiloWattUsage + energyscheme.TotalkWhUsage,
                            (processmonitor.TotalkWhSaved + dblScreenSavings + usages.KiloWattSaved),
                            userprocessmonitor.CalculateActiveApplicationSavings() , _mt,
                            useridletime.TotaalIdle,
                            useridletime.SavingsTime,
                            (essaversingleton.SaveValuesAmount * 0.001));
                    }

                    #endregion

                // Per-process usages are saved after the usage records, with this window's
                // figures.
                processmonitor.SaveProcessUsages();

                // Builds the report for upload from the same window as the records above. Carbon
                // and euro come from converting the kWh values, and the hardware fields also count
                // WiFi usage and savings.
                ESSaverReportFields _erf = new ESSaverReportFields();


                string _StrESSaverDate = essaversingleton.FormatESSaverDatetime(DateTime.Now, true);

                _erf.UserName = essaversingleton.UserName;
                _erf.Organisation = essaversingleton.Organisation;
                _erf.ESSaverSerialNumber = essaversingleton.ESSaverSerialNumber;
                _erf.MachineID = machineGUID;
                _erf.ESSaverDate = _StrESSaverDate;
                _erf.MonitorTime = _mt;
                _erf.SavingsTime = useridletime.SavingsTime;
                _erf.IdleTime = useridletime.TotaalIdle;
                _erf.KWH = usages.KiloWattUsage + energyscheme.TotalkWhUsage;
                ESSaverFunctions esf1 = ESSaverFunctions.Instance;
                KWHCarbonEuro kce1 = esf1.ConvertUsages(_erf.KWH);
                _erf.Carbon = kce1.Carbon;
                _erf.Euro = kce1.Euro;
                // The hardware-side saving from the energy scheme, the dimmed screen and the usage
                // object; process savings are kept apart in KWHProcessSaved.
                _erf.KWHSaved = energyscheme.TotalkWhSaved + dblScreenSavings + usages.KiloWattSaved;
                kce1 = esf1.ConvertUsages(_erf.KWHSaved);
                _erf.CarbonSaved = kce1.Carbon;
                _erf.EuroSaved = kce1.Euro;
                _erf.SaveSetting = (essaversingleton.SaveValuesAmount * 0.001);
                _erf.KWHHardware = usages.KiloWattUsage + energyscheme.TotalkWhUsage + wmi.TotalkWhUsageWifi;
                _erf.KWHProcess = processmonitor.TotalkWhUsage;
                _erf.KWHUserIdle = processmonitor.TotalkWhUsageUserProcesses;


                _erf.KWHHardwareSaved = energyscheme.TotalkWhSaved + dblScreenSavings + wmi.TotalkWhSavedWifi;
                _erf.KWHProcessSaved = processmonitor.TotalkWhSaved;
                _erf.KWHUserIdleSaved = processmonitor.TotalkWhSavedUserProcesses;

                if (essaversingleton == null)
                {
                    essaversingleton = ESSaverSingleton.Instance;
                }

                // The ini totals are running sums across sessions. They are written only when
                // positive, as absolute values, in invariant format with four decimals for kWh and
                // two for carbon and euro.
                double _totkwh = usages.TotalSavehardwarekwh + usages.TotalSaveprocessorkwh + usages.TotalSaveuserkwh + wmi.TotalkWhSavedWifi;
                if (_totkwh > 0)
                {
                    ESSaverFunctions esf = ESSaverFunctions.Instance;
                    KWHCarbonEuro kce = esf.ConvertUsages(_totkwh);

                    essaversingleton.IniWriteValue("Totals", "KWHTOTAL",
                        Math.Abs(kce.KWH).ToString("0.0000", CultureInfo.InvariantCulture));
                    essaversingleton.IniWriteValue("Totals", "CARBONTOTAL",
                        Math.Abs(kce.Carbon).ToString("0.00", CultureInfo.InvariantCulture));
                    essaversingleton.IniWriteValue("Totals", "EUROTOTAL",
                        Math.Abs(kce.Euro).ToString("0.00", CultureInfo.InvariantCulture));
                }




                if (essaversingleton.Upload.ToLower() != UPLOAD_NEVER.ToLower()) // Als ingesteld never dan niet versturen
                {
                    // "Daily" means every save uploads, including saves from menu clicks and exit.
                    if (essaversingleton.Upload.ToLower() == UPLOAD_DAILY.ToLower())
                    {
                        SendToWebServer(_erf);
                    }
                    else
                    {
                        // Otherwise, when IsTextValidated accepts Upload, it is read as a day
                        // count: with "7", day of year 14 gives remainder 0 and uploads, day 15
                        // gives 1 and does not. A value of 0 makes DivRem throw, which the outer
                        // catch logs, and nothing is sent.
                        if (essaversingleton.IsTextValidated(essaversingleton.Upload))
                        {
                            int _reliablevalue = Convert.ToInt16(essaversingleton.Upload);
                            int _remainder = 0;

                            // Every _reliablevalue days: on the days of the year that it divides.
                            Math.DivRem(DateTime.Now.DayOfYear, _reliablevalue, out _remainder);
                            if (_remainder == 0)
                            {
                                SendToWebServer(_erf);
                            }
                        }
                    }
                }
            }
            catch (Exception _er)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(_er.Message, _er.StackTrace, "SaveValuesXML Essaverservice");
            }
        }

        /// <summary>
        /// Runs on a timer thread every 2.5 s. It sums current watts and total kWh across the
        /// monitors, and if a window titled "ESSaver" exists it sends one "|"-separated line to it
        /// and also stores it under Totals/Temp. The line holds nine fields: switched-off process
        /// time, process kWh saved, idle kWh saved, user time, user kWh, the fixed 5, current
        /// watts, total kWh and elapsed seconds, for example
        /// "120|0.0150|0.0300|3600|0.250|5|45.300|0.120|3600".
        /// </summary>
        private void SendTheMessageToESSaver()
        {
            try{
             // Thread-pool threads do not carry the UI culture, so the configured culture is
             // applied on every call.
             Thread.CurrentThread.CurrentCulture = new CultureInfo(strCulture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCulture);         

                   

                    // PowerPC is the fixed base wattage from settings; the other terms are live
                    // readings from each monitor.
                    CurrentWattUsage = energyscheme.CurrentWattUsage + usbmonitor.usbhandler.CurrentWattUsage +
                                       processmonitor.CurrentWattUsage + screenmonitor.CurrentWattUsage +
                                       wmiEvent.CurrentWattUsage + essaversingleton.PowerPC + wmi.CurrentWifiWattUsage;

                    double _totalkWh = energyscheme.TotalkWhUsage + usbmonitor.usbhandler.TotalkWhUsage + processmonitor.TotalkWhUsage  +
                             screenmonitor.TotalkWhUsage + wmiEvent.TotalkWhUsage + wmi.TotalkWhUsageWifi;

                    // FindWindow returns 0 when no window has that title, and the message is then
                    // skipped.
                    int _hWnd = Win32Api.FindWindow(null, "ESSaver");
                    if (_hWnd == 0)
                        _hWnd = Win32Api.FindWindow(null, "ESSaver");
                    if (_hWnd != 0)
                    {
                        string _strTotalProcesses =
                            processmonitor.SwitchedOffProcessTime.ToString("0",
                                CultureInfo.InvariantCulture);

                        string _strTotalProcessEnergySaved =
                            usages.TotalSaveprocessorkwh .ToString("0.0000",
                                CultureInfo.InvariantCulture);

                        string _totalIdleEnergySaved = (wmi.TotalkWhSavedWifi + usages.TotalSavehardwarekwh ).ToString("0.0000",
                            CultureInfo.InvariantCulture);

                        string _totalkWhUser = usages.Totaluserkwh.ToString("0.000",
                            CultureInfo.InvariantCulture);

                        string _strTotalUserTime = usages.TotalUserTime.ToString("0",
                            CultureInfo.InvariantCulture);

                        TimeSpan ts = DateTime.Now - StartDateTime;

                        string _message = _strTotalProcesses + "|" + _strTotalProcessEnergySaved + "|" +
                                          _totalIdleEnergySaved + "|" + _strTotalUserTime + "|" + _totalkWhUser +
                                          "|5|" + CurrentWattUsage.ToString("0.000",
                                              CultureInfo.InvariantCulture) + "|" + _totalkWh.ToString("0.000",
                                                  CultureInfo.InvariantCulture) + "|" +
                                          Math.Round(ts.TotalSeconds).ToString();

                        essaversingleton.IniWriteValue("Totals", "Temp", _message);
                        Win32Api.SendArgs((IntPtr) _hWnd, _message);
                    }
                
            }

            catch (Exception _er)
            {
                var err = new ErrorLogger.ErrorLogger();
                err.WriteToErrorLog(_er.Message, _er.StackTrace, "SendTheMessageToESSaver");
            }
        }

        /// <summary>
        /// Closes the form once more than 2 seconds have passed since m_dt.
        /// </summary>
        private void timer1_Tick(Object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now.Subtract(m_dt);
            if (ts.TotalSeconds > 2)
            {
                Close();
            }
        }

        /// <summary>
        /// Moving the mouse over the form turns the monitor back on when the Windows+L setting is
        /// Archived or Disabled.
        /// </summary>
        private void FrmMonitorMain_MouseMove(Object sender, MouseEventArgs e)
        {
            if ((essaversingleton.WindowsKeyL == ESSaverSingleton.WindowsL.Archived) |
                (essaversingleton.WindowsKeyL == ESSaverSingleton.WindowsL.Disabled))
                energyscheme.TrunOnMonitor();
        }

        /// <summary>
        /// Pressing the left Windows key on this form shows the key name in a message box.
        /// </summary>
        private void FrmMonitorMain_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.LWin)
            {
                MessageBox.Show(e.KeyData.ToString());
            }
        }

        /// <summary>
        /// The use report runs on a background thread so the web call does not hold up the UI, and
        /// IsBackground keeps that thread from delaying process exit.
        /// </summary>
        private void FrmMonitorMain_Shown(Object sender, EventArgs e)
        {
            trd = new Thread(ThreadESSaverUseTask);
            trd.IsBackground = true;
            trd.Start();
        }

        /// <summary>
        /// Reports program use once; any failure is shown in a message box from this background
        /// thread.
        /// </summary>
        private void ThreadESSaverUseTask()
        {
            try
            {
                var wsc = new WebServiceCaller();
                wsc.ReportEssaverUse();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }

            return;
        }
    }
}
