using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using RSWebService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaldaRa.Tests
{
    /// <summary>
    /// Shared by every test: a temporary working folder holding a copy of the sample Mono
    /// registry, and the service stand-in on a free local port that the settings point at.
    /// </summary>
    static class TestEnvironment
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "caldara-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Url;
        public static readonly ServiceStandIn Service;

        static TestEnvironment()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            foreach (string file in Directory.GetFiles(Path.Combine(root, "stubs", "registry"), "values.xml", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(Dir, file.Substring(root.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "stubs", "registry"));
            Environment.CurrentDirectory = Dir;

            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Url = "http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port + "/RSWebService/Service.asmx";
            free.Stop();
            Service = new ServiceStandIn(Url, Path.Combine(root, "stubs", "RSWebService", "catalog.xml"), null);
            Service.Start();
            UseService(Url);
        }

        /// <summary>
        /// A fresh start: no stored configuration and an empty one in memory.
        /// </summary>
        public static void Reset()
        {
            Environment.CurrentDirectory = Dir;
            RSConfiguration.Delete();
            RSConfiguration.Create();
        }

        public static void UseService(string url)
        {
            Properties.Settings.Default["CaldaRa_RSWebService_Service"] = url;
        }

        /// <summary>
        /// Registers a new account on the stand-in; the e-mail is the name at example.com.
        /// </summary>
        public static int NewUser(string name)
        {
            return WSConnector.Register("Test", name, name + "@example.com", "secret1");
        }
    }

    /// <summary>
    /// Drives the program's windows as a user would: finds controls by name and raises their
    /// click events.
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Control control = Find<Control>(parent, name);
            object args = (control is LinkLabel) ? new LinkLabelLinkClickedEventArgs(null) : EventArgs.Empty;
            MethodInfo raise = control.GetType().GetMethod((control is LinkLabel) ? "OnLinkClicked" : "OnClick",
                BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { args.GetType() }, null);
            try
            {
                raise.Invoke(control, new object[] { args });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        public static void Type(Control parent, string name, string text)
        {
            Find<Control>(parent, name).Text = text;
        }

        public static void PumpUntil(Func<bool> done, bool pump = true)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                if (pump)
                    Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// Answers the program's modal windows in turn, while the test pumps messages: each new
    /// window gets the next answer of the script, a message box with none gets OK. The message
    /// codes shown are kept in order.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<Action<Form>> script;
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 };
        private Exception error;

        public Dialogs(params Action<Form>[] answers)
        {
            script = new Queue<Action<Form>>(answers);
            timer.Tick += Tick;
            timer.Start();
        }

        public static void Yes(Form form) { Ui.Click(form, "buttonYes"); }
        public static void No(Form form) { Ui.Click(form, "buttonNo"); }
        public static void Ok(Form form) { Ui.Click(form, "buttonOK"); }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form == Program.MainForm || !form.Visible || !seen.Add(form))
                    continue;
                ScanCompleteForm message = form as ScanCompleteForm;
                if (message != null)
                    Messages.Add(message.MessageCode);
                Action<Form> answer = (script.Count > 0) ? script.Dequeue() : Ok;
                // Answered from the message queue, not inside the tick, so the timer goes on
                // answering the windows that this answer opens.
                form.BeginInvoke((MethodInvoker)delegate
                {
                    try { answer(form); }
                    catch (Exception ex) { error = error ?? ex; }
                });
                return;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
