// The tests' harness. It starts the SQL Server stand-in once for each site (인천, 충주, TEST),
// writes the program's settings so that every site points at them, lays the VLC stand-in where the
// program looks for it, and starts the program through Program.Main on a UI thread of its own,
// signing in as admin. It answers every dialog that a handler shows, so that no test hangs on one.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORDENOR.Tests
{
    public static class App
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static readonly string Root = FindRoot();
        /// <summary>The working folder; tests/run names it by its run so it can stop this run's servers.</summary>
        public static readonly string Work = Path.Combine(Path.GetTempPath(), "dordenor-tests-" + (Environment.GetEnvironmentVariable("DORDENOR_TEST_RUN") ?? Process.GetCurrentProcess().Id.ToString()));
        public static readonly Dictionary<string, string> Servers = new Dictionary<string, string>();
        /// <summary>The main form, as Program.Main opened it after the sign-in.</summary>
        public static AlfaOmega Main => startup.Value;
        static AlfaOmega main;
        static readonly Lazy<AlfaOmega> startup = new Lazy<AlfaOmega>(Start);
        /// <summary>The texts of the message boxes shown, in order.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Answers for the next message boxes; without one a box gets Yes or OK.</summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>What to do with the next form of a type (by name) that opens, such as a picker or a file dialog.</summary>
        public static readonly Dictionary<string, Action<Form>> OnForm = new Dictionary<string, Action<Form>>();

        static readonly List<Process> servers = new List<Process>();
        static readonly ManualResetEventSlim started = new ManualResetEventSlim();
        static readonly HashSet<Form> seen = new HashSet<Form>();

        static AlfaOmega Start()
        {
            Directory.CreateDirectory(Work);
            foreach (var site in new[] { "인천", "충주", "TEST" })
                Servers[site] = "127.0.0.1," + StartServer(site);
            Settings(Servers["인천"]);
            // The program checks for libvlc where VLC installs it; the stand-in player needs none, so an
            // empty file is laid there (Mono keeps the path as one file name in the working directory).
            Environment.CurrentDirectory = Work;
            File.WriteAllBytes(@"C:\Program Files (x86)\VideoLAN\VLC\libvlc.dll", new byte[0]);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nophoto.jpg"), Path.Combine(Work, "nophoto.jpg"), true);
            EventHandler stop = (s, e) =>
            {
                // When the run ends, Mono exits the UI thread's message loop through Application.Exit;
                // the program's FormClosing handler would call it again, then kill the runner itself.
                if (main != null)
                {
                    typeof(Form).GetEvent("FormClosing").RemoveEventHandler(main,
                        Delegate.CreateDelegate(typeof(FormClosingEventHandler), main, "ListWareHouse_FormClosing"));
                    // The form is disposed on its own thread, so Mono's finalizers find no control
                    // left to tear down once the UI thread is aborted.
                    try { main.Invoke(new Action(main.Dispose)); } catch { }
                }
                servers.ForEach(p => { try { p.Kill(); } catch { } });
            };
            AppDomain.CurrentDomain.ProcessExit += stop;
            AppDomain.CurrentDomain.DomainUnload += stop;

            var ui = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => Watch();
                timer.Start();
                typeof(AlfaOmega).Assembly.GetType("DORDENOR.Program").GetMethod("Main", Any).Invoke(null, null);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!started.Wait(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("the program did not open its main form: " + string.Join(" / ", Messages));
            return main;
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
            return dir.FullName;
        }

        static int StartServer(string site)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var p = Process.Start(new ProcessStartInfo("dotnet",
                $"\"{Path.Combine(Root, "stubs/SqlServer/bin/Release/net10.0/SqlServer.dll")}\" --port {port} --data \"{Path.Combine(Work, "db", site)}\" --schema \"{Path.Combine(Root, "src/schema.sql")}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            servers.Add(p);
            string line;
            while ((line = p.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            if (line == null) throw new InvalidOperationException("the SQL Server stand-in did not start");
            new Thread(() => { while (p.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            return port;
        }

        /// <summary>Writes config.json beside the program, as Login reads it, once the program runs.</summary>
        public static void WriteSettings(string signInServer)
        {
            startup.Value.GetType();
            Settings(signInServer);
        }

        static void Settings(string signInServer)
        {
            config.instance.MSSQLIP = signInServer;
            config.instance.SITE = "인천";
            config.instance.RS232USE = "N";
            config.instance.SERVERS = new Dictionary<string, string>(Servers);
            config.Save();
        }

        /// <summary>Runs on the UI thread every 100 ms, also inside modal dialogs.</summary>
        static void Watch()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                string type = form.GetType().Name;
                if (form is AlfaOmega shown)
                {
                    if (main == null && shown.Visible) { main = shown; started.Set(); }
                    continue;
                }
                if (type == "MessageBoxForm")
                {
                    var texts = form.GetType().GetFields(Any).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form));
                    Messages.Add(string.Join(" ", texts.Where(t => !string.IsNullOrEmpty(t))));
                    var buttons = form.Controls.OfType<Button>().Select(b => b.DialogResult).ToList();
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : buttons.Contains(DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                    continue;
                }
                if (form is Login login && main == null && !seen.Contains(form))
                {
                    seen.Add(form);
                    ((TextBox)Field(login, "txtId")).Text = "admin";
                    ((TextBox)Field(login, "txtPw")).Text = "admin";
                    Click(Field(login, "btnLogin"));
                    continue;
                }
                if (OnForm.TryGetValue(type, out var handle) && form.Visible)
                {
                    OnForm.Remove(type);
                    handle(form);
                }
            }
        }

        /// <summary>Runs an action on the program's UI thread and waits for it.</summary>
        public static void Ui(Action action)
        {
            Exception error = null;
            var done = Main.BeginInvoke(new Action(() => { try { action(); } catch (Exception e) { error = e; } }));
            if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(2))) throw new TimeoutException("the UI thread is stuck");
            if (error != null) throw new Exception(error.Message, error);
        }

        public static object Field(object owner, string name) => owner.GetType().GetField(name, Any).GetValue(owner);
        public static T Get<T>(string name) => (T)Field(Main, name);

        /// <summary>Clicks a control of the main form as a user would, through its Click event.</summary>
        public static void Click(string control) => Click(Field(Main, control));

        public static void Click(object control) => OnUi(() =>
            typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty }));

        /// <summary>Calls one of the main form's handlers or methods by name.</summary>
        public static object Call(string method, params object[] args) =>
            typeof(AlfaOmega).GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(Main, args);

        public static void Select(string tab) => OnUi(() =>
            Get<TabControl>("tabControl").SelectedTab = Get<TabPage>(tab));

        /// <summary>Runs an action on the UI thread: at once when already there, else through Ui.</summary>
        static void OnUi(Action action)
        {
            if (main != null && main.InvokeRequired) Ui(action); else action();
        }

        /// <summary>Rows of a query on a site's database, through a connection of the test's own.</summary>
        public static DataTable Rows(string site, string sql, params object[] args)
        {
            startup.Value.GetType();
            using (var conn = new SqlConnection("Data Source=" + Servers[site] + ";Initial Catalog=" + (site == "TEST" ? "TEST" : "VELVIVIO") + ";User ID=sa;Password=sa"))
            using (var cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                var table = new DataTable();
                new SqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }

        public static void Exec(string site, string sql, params object[] args) => Rows(site, sql, args);

        /// <summary>The message boxes shown while the action ran.</summary>
        public static List<string> Shown(Action action)
        {
            int from = Messages.Count;
            Ui(action);
            return Messages.Skip(from).ToList();
        }
    }
}
