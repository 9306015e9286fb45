using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using StandIn;
using Telrino.OnTime.Stopwatch;
using Xunit;

// The program keeps its state in statics (StopWatchSave.Instance, OnTimeHandler.user, FrmMain.Instance).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OnTimeStopwatch.Tests
{
    /// <summary>
    /// Starts the stand-in server on a free loopback port with a fresh copy of its data, and
    /// points the save file at a folder of its own, away from the user's.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        public readonly string Url;
        private readonly StandInServer server;
        private readonly string saveFolder = Path.Combine(Path.GetTempPath(), "ontime-tests-" + Guid.NewGuid().ToString("N"));

        public StandInFixture()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saveFolder);
            StopWatchSave.Instance = null;

            int port = FreePort();
            server = new StandInServer(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            server.Start();
            Url = "http://127.0.0.1:" + port;
        }

        /// <summary>
        /// A loopback port that nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            server.Stop();
            if (Directory.Exists(saveFolder)) Directory.Delete(saveFolder, true);
        }
    }

    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action, closing each message box it shows, and returns their texts.
        /// </summary>
        public static List<string> Dismissing(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// Signs in as the program does: FrmConfig's Login opens FrmLogin, whose Login signs in.
        /// Returns the config form, which FrmLogin closes with OK on success.
        /// </summary>
        public static FrmConfig SignIn(string url, string userName, string password)
        {
            StopWatchSave.Load();

            FrmConfig config = new FrmConfig();
            config.Show();
            Field<TextBox>(config, "txtUrl").Text = url;
            Click(config, "btnLogin_Click");

            FrmLogin login = Application.OpenForms.OfType<FrmLogin>().Last();
            Field<TextBox>(login, "txtUserName").Text = userName;
            Field<TextBox>(login, "txtPassword").Text = password;
            Click(login, "btnLogin_Click");
            return config;
        }

        /// <summary>
        /// Signs in as alice and opens the tracker window, emptied of earlier tests' rows, with the
        /// tray icon that Program makes.
        /// </summary>
        public static FrmMain OpenTracker(StandInFixture server)
        {
            SignIn(server.Url, "alice", "secret").Close();
            StopWatchSave.Instance.activeUserReference.TimerItems.Clear();
            typeof(Program).GetField("notifyIcon", Any).SetValue(null, new NotifyIcon());
            FrmMain main = new FrmMain();
            main.Show();
            return main;
        }

        public static ListViewItem AddRow(FrmMain main, int itemId, string name)
        {
            TimerItem item = new TimerItem(itemId, (int)item_type.defects, itemId.ToString(), "Defect", name, "Website", "High", 1);
            Call(main, "AddItemToTracker", item);
            return Field<ListView>(main, "lvwTracker").Items.Cast<ListViewItem>().Single(r => r.Tag == item);
        }

        /// <summary>
        /// Selects just the given rows and clicks a toolbar button.
        /// </summary>
        public static void ClickOn(FrmMain main, string handler, params ListViewItem[] rows)
        {
            foreach (ListViewItem row in Field<ListView>(main, "lvwTracker").Items) row.Selected = rows.Contains(row);
            Click(main, handler);
        }
    }
}
