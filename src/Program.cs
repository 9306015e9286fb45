/*
 * Runs the tray application that hosts the stopwatch. Main exits if another process with the same
 * name is already running. Otherwise InitializeComponents installs a certificate check, loads
 * saved state and requires the login dialog to be confirmed. It then builds the tray icon and menu
 * and shows the main form. Main then runs the message loop until ExitProgram calls ExitThread, and
 * disposes the tray objects afterwards. The tray handlers, the tooltip update and the exit path
 * all share the static notifyIcon, contextMenu and appContext. They also read timers through
 * StopWatchSave.Instance.activeUserReference.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Telrino.OnTime.Stopwatch.Properties;

namespace Telrino.OnTime.Stopwatch {
    public static class Program {
        /// <summary>
        /// Used as the title of the login prompt, the balloon tips and the idle tray tooltip.
        /// </summary>
        private const string msgBoxCaption = "OnTime Stopwatch";

        /// <summary>
        /// Created in InitializeComponents and disposed by Main; SetIconInfo and ShowNotifyBalloon
        /// dereference notifyIcon, so they must not run before setup.
        /// </summary>
        private static NotifyIcon notifyIcon;
        private static ContextMenuStrip contextMenu;
        private static ApplicationContext appContext;

        [STAThread]
        public static void Main() {
            // The process list includes this instance, so a count above one means another copy is
            // open; the new one exits with code -1 before building any UI.
            if (Process.GetProcessesByName("OnTimeStopwatch").Length > 1) {
                MessageBox.Show("An instance of OnTime Stopwatch is already running!");
                Environment.Exit(-1);

            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Setup may end the process itself with code -2 when login is not confirmed; otherwise
            // Run blocks until ExitProgram calls ExitThread on appContext.
            InitializeComponents();
            Application.Run(appContext);

            // Runs after the message loop returns, releasing the menu, the tray icon and the
            // context.
            if (contextMenu != null) { contextMenu.Dispose(); }
            if (notifyIcon != null) { notifyIcon.Dispose(); }
            if (appContext != null) { appContext.Dispose(); }
        }

        private static void InitializeComponents() {

            //setup cert stuff
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateRemoteCertificate);

            OnTimeHandler.user = new UserInformation();
            OnTimeHandler.user.access_token = "a";

            // SetIconInfo and the timer checks read StopWatchSave.Instance later, so saved state
            // has to be loaded first.
            StopWatchSave.Load();
            
            //Login
            MessageBox.Show("Please enter your OnTime information to connect.", msgBoxCaption);
            Form login = new FrmConfig();
            login.ShowDialog();
            // Any result but OK, including closing the dialog, ends the process with code -2
            // before the tray icon exists.
            if (login.DialogResult != DialogResult.OK) {
                Environment.Exit(-2);
            }

            appContext = new ApplicationContext();

            contextMenu = new ContextMenuStrip();

            ToolStripMenuItem item;
            item = new ToolStripMenuItem("Show Stopwatch", Resources.stopwatch.ToBitmap());
            contextMenu.Items.Add(item);

            item = new ToolStripMenuItem("Login", Resources.settings.ToBitmap());
            contextMenu.Items.Add(item);

            contextMenu.Items.Add(new ToolStripSeparator());

            item = new ToolStripMenuItem("Exit", Resources.exit.ToBitmap());
            contextMenu.Items.Add(item);

            // contextMenu_ItemClicked dispatches on item text, so these captions must match its
            // case labels exactly.
            contextMenu.ItemClicked += new ToolStripItemClickedEventHandler(contextMenu_ItemClicked);

            notifyIcon = new NotifyIcon();
            // Sets the tooltip and icon from the current timer state; the active user must already
            // be located, because the timer checks read activeUserReference.
            SetIconInfo();
            notifyIcon.Visible = true;

            notifyIcon.MouseDoubleClick += new MouseEventHandler(notifyIcon_MouseDoubleClick);
            notifyIcon.MouseClick += new MouseEventHandler(notifyIcon_MouseClick);
            notifyIcon.BalloonTipClicked += new EventHandler(notifyIcon_BalloonTipClicked);
            notifyIcon.ContextMenuStrip = contextMenu;

            // 7500 is the balloon timeout in milliseconds; clicking the balloon opens the
            // stopwatch through notifyIcon_BalloonTipClicked.
            notifyIcon.ShowBalloonTip(7500, msgBoxCaption, "Click here to start!", ToolTipIcon.None);

            // Stored in FrmMain.Instance, which the Exit menu item and ExitProgram read.
            FrmMain.Instance = new FrmMain();
            FrmMain.Instance.Show();
        }

        private static bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Rebuilds the tooltip and icon from the number of running timers. Two running gives
        /// "OnTime Stopwatch: 2 Tasks In Progress." and one gives "1 Task". The previous icon is
        /// disposed only after the new one is assigned.
        /// </summary>
        public static void SetIconInfo() {
            Icon oldIcon = notifyIcon.Icon;

            if(AreTimersRunning()) {
                int numTimersRunning = NumTimersRunning();

                notifyIcon.Text = "OnTime Stopwatch: " + numTimersRunning.ToString() + " Task";

                if (numTimersRunning > 1) {
                    notifyIcon.Text += "s";
                }

                notifyIcon.Text += " In Progress.";

                notifyIcon.Icon = Resources.run;
            } else {
                notifyIcon.Text = msgBoxCaption;
                notifyIcon.Icon = Resources.stopwatch;
            }
            if (oldIcon != null) oldIcon.Dispose();
        }

        #region notify icon events

        private static void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
            ShowStopwatch();
        }

        /// <summary>
        /// Only the left button opens the stopwatch; the right button is left to the attached
        /// context menu.
        /// </summary>
        private static void notifyIcon_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                ShowStopwatch();
            }
        }

        #endregion

        #region context menu events

        private static void contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            switch (e.ClickedItem.Text) {
                case "Show Stopwatch":
                    ShowStopwatch();
                    break;
                case "Login":
                    ShowSettings();
                    break;
                case "Exit":
                    // With unposted work logs, exit waits on the warning dialog and proceeds only
                    // on OK; the break skips the unconditional ExitProgram below.
                    if(FrmMain.Instance != null && FrmMain.Instance.unpostedWorklogs()) {
                       FrmWorklogWarning worklogWarning = new FrmWorklogWarning();
                            worklogWarning.ShowDialog();
                            if(worklogWarning.DialogResult == DialogResult.OK) {
                                ExitProgram();
                            }
                            break;
                        }
                        ExitProgram();           
                    break;
            }
        }

        #endregion

        #region notify balloon click event

        private static void notifyIcon_BalloonTipClicked(object sender, EventArgs e) {
            ShowStopwatch();
        }

        #endregion

        /// <summary>
        /// Running timers need a Yes confirmation, after which they are stopped and the state
        /// saved. With no timers running, nothing is saved here before the main form closes and the
        /// message loop ends.
        /// </summary>
        private static void ExitProgram() {
            if (AreTimersRunning()) {
                DialogResult dr = MessageBox.Show("There are still timers running.\n\nAre you sure you wish to exit the program?\nRunning timers will be stopped.", "Confirm Exit", MessageBoxButtons.YesNo);
                if (dr == DialogResult.No) { return; }

                StopRunningTimers();

                StopWatchSave.Save();
            }

            if (FrmMain.Instance != null) { FrmMain.Instance.Close(); }
            appContext.ExitThread();
        }

        private static void ShowSettings() {
            using (FrmConfig config = new FrmConfig()) {
                config.ShowDialog();

                // State is persisted only when the login dialog was confirmed.
                if (config.DialogResult == DialogResult.OK) {
                    StopWatchSave.Save();
                }
            }
        }

        private static void ShowStopwatch() {
            ShowStopwatch(false);
        }
        /// <summary>
        /// An IsShown count above zero means the form is open, so it is brought forward, with any
        /// open config dialog in front of it, instead of creating another main form.
        /// </summary>
        private static void ShowStopwatch(bool firstRun) {
            if (FrmMain.IsShown > 0) {
                FrmMain.Instance.Activate();
                if(FrmConfig.IsShown > 0) {
                    FrmConfig.Instance.Activate();
                }
            } else {
                (new FrmMain(){FirstRun = firstRun})
                .Show();
            }
        }

        /// <summary>
        /// Stops at the first running timer; a null timer list counts as none running.
        /// </summary>
        private static bool AreTimersRunning() {
            if (StopWatchSave.Instance.activeUserReference.TimerItems == null) {
                return false;
            } else {
                foreach (TimerItem item in StopWatchSave.Instance.activeUserReference.TimerItems) {
                    if (item.IsRunning()) {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Counts every running timer of the active user, returning 0 when the list is null.
        /// </summary>
        private static int NumTimersRunning() {
            int count = 0;

            if (StopWatchSave.Instance.activeUserReference.TimerItems == null) {
                return count;
            } else {
                foreach (TimerItem item in StopWatchSave.Instance.activeUserReference.TimerItems) {
                    if (item.IsRunning()) {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Stops only timers reported as running; saving is left to the caller.
        /// </summary>
        private static void StopRunningTimers() {
            if (StopWatchSave.Instance.activeUserReference.TimerItems == null) {
                return;
            } else {
                foreach (TimerItem item in StopWatchSave.Instance.activeUserReference.TimerItems) {
                    if (item.IsRunning()) {
                        item.Stop();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the background hint for 7500 ms; notifyIcon must already exist.
        /// </summary>
        public static void ShowNotifyBalloon() {
            notifyIcon.ShowBalloonTip(7500, msgBoxCaption, "The Stopwatch runs in the background while you are working.", ToolTipIcon.None);
        }
    }
}
