using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PMHelpDesk.Tests
{
    /// <summary>
    /// Runs test bodies on a UI thread of their own, reaches the forms' private controls, and
    /// answers the dialogs the program opens, since nobody sits at the Xvfb screen.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> s_work = new BlockingCollection<Action>();

        /// <summary>
        /// One UI thread serves every test: Mono's forms misbehave once a second UI thread
        /// follows an ended one.
        /// </summary>
        static Ui()
        {
            Thread t = new Thread(() => { foreach (Action a in s_work.GetConsumingEnumerable()) a(); });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                s_work.Add(() => { try { body(); } catch (Exception e) { failure = e; } finally { done.Set(); } });
                done.WaitOne();
            }
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Runs a body on the main form as Main starts it, shown with its Load run, answering its dialogs.</summary>
        public static void WithMainForm(Action<FormPMHelpDesk, Dialogs> body)
        {
            Run(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (FormPMHelpDesk form = new FormPMHelpDesk())
                {
                    form.Show();
                    body(form, dialogs);
                }
            });
        }
    }

    /// <summary>
    /// Records and closes every modal window that opens on this thread while it is alive: each
    /// entry is the window's title, a newline, then its message or its labels.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        public readonly List<string> Seen = new List<string>();

        public Dialogs()
        {
            m_timer.Interval = 100;
            m_timer.Tick += delegate
            {
                foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible)
                        continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string body = text != null ? (string)text.GetValue(f) : Labels(f);
                    Seen.Add(f.Text + "\n" + body);
                    f.Close();
                }
            };
            m_timer.Start();
        }

        private static string Labels(Control c)
        {
            string s = "";
            foreach (Control child in c.Controls)
                s += child.Text + "\n" + Labels(child);
            return s;
        }

        public string All { get { return string.Join("\n--\n", Seen.ToArray()); } }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }

    /// <summary>The directory stand-in: stopped for the tests of a missing directory, then started again.</summary>
    internal static class Ldap
    {
        private const string PidFile = "/tmp/pmhelpdesk-ldap/slapd.pid";

        public static void Start()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/ldap/start.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            Process.Start("bash", Path.Combine(dir, "stubs/ldap/start.sh")).WaitForExit();
        }

        public static void Stop()
        {
            // slapd removes its pid file once it has shut down.
            Process.Start("kill", File.ReadAllText(PidFile).Trim()).WaitForExit();
            while (File.Exists(PidFile))
                Thread.Sleep(100);
        }
    }
}
