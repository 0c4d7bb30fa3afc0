/*
 * Runs AudioURTForm for tests on one long-lived STA thread that has a Windows Forms
 * synchronization context and executes queued test bodies one after another; Run blocks the
 * calling test thread and rethrows any failure there. A Ui instance resets the service's static
 * state, sets Program._arguments, shows a new form and waits until its background worker is quiet.
 * Its members read and write the form's private fields by reflection and press its buttons, each
 * press followed by the same wait. Host writes an edited copy of the sample host description and
 * points URT_HOST at it; Dispose closes the form and clears that variable.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AudioURT;
using Gui.Wizard;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AudioURT.Tests
{
    /// <summary>
    /// Runs the form as Program does, on a thread of its own with a Windows Forms message loop,
    /// and drives it through its wizard, buttons and fields.
    /// </summary>
    sealed class Ui : IDisposable
    {
        /// <summary>
        /// host.json and mic.wav are read from this folder, and Service searches upward from it for
        /// the stubs folder.
        /// </summary>
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        // An applicant of the service's sample data whose machine is the sample host.
        public static readonly string[] Ana = { "-a", "-f", "Ana", "-l", "Lopez", "-@", "ana.lopez@example.com" };
        public readonly AudioURTForm Form;
        public readonly List<string> MessageBoxes = new List<string>();
        /// <summary>
        /// This timer ticks through the UI thread's message loop, so it runs only while messages
        /// are pumped. A modal message box runs such a loop itself, so the box can be closed from
        /// inside it.
        /// </summary>
        private readonly System.Windows.Forms.Timer _watcher = new System.Windows.Forms.Timer { Interval = 100 };

        public Ui(params string[] args)
        {
            // These statics live for the whole process, so values from a previous test are cleared
            // before the next form is built.
            AssessmentWebService.SessionId = null;
            AssessmentWebService.HirepointId = null;
            AssessmentWebService.CmdLineSuccess = false;
            Program._arguments = new CommandLine.Utility.Arguments(args);
            // Message boxes are answered as they come, and their captions kept.
            _watcher.Tick += (sender, e) =>
            {
                // The open forms are copied with ToList first, because closing a box changes
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => !(x is AudioURTForm)).ToList())
                {
                    MessageBoxes.Add(box.Text);
                    box.Close();
                }
            };
            // The timer starts before the form is created and shown, so boxes raised while it
            // loads are closed too.
            _watcher.Start();
            Form = new AudioURTForm();
            Form.Show();
            Idle();
        }

        // Mono's WindowsFormsSynchronizationContext posts to the thread that first made one, so
        // every form test runs on this one thread, one at a time.
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        /// <summary>
        /// Initialized once, the first time Ui is used. Every later Run call queues its work on
        /// this same thread.
        /// </summary>
        private static readonly Thread UiThread = StartUiThread();

        private static Thread StartUiThread()
        {
            Thread thread = new Thread(() =>
            {
                // The context must be set on this thread before any form is created on it.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // GetConsumingEnumerable blocks until work arrives and runs the actions in the
                // order they were added, so only one test body runs at a time.
                foreach (Action action in Work.GetConsumingEnumerable())
                    action();
            });
            // A background thread doesn't keep the test process alive after the tests finish.
            thread.IsBackground = true;
            // The apartment state can be set only before Start, and Windows Forms expects STA.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Runs a test body on the thread that pumps the forms' messages.
        /// </summary>
        public static void Run(Action body)
        {
            // The body's exception is captured inside the queued action and stored here.
            // ExceptionDispatchInfo rethrows it on the test thread with its original stack trace.
            // Calling Run from inside a body would deadlock, because the inner action waits in the
            // queue behind the one that is blocked.
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// A misspelt field name makes GetField return null and the call throw. A wrong T fails at
        /// the cast.
        /// </summary>
        public T Get<T>(string field)
        {
            return (T)typeof(AudioURTForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(AudioURTForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public Wizard Wizard
        {
            get { return Get<Wizard>("AudioURTWizard"); }
        }

        public WizardPage Page
        {
            get { return Wizard.Page; }
        }

        public WizardPage PageOf(string field)
        {
            return Get<WizardPage>(field);
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        /// <summary>
        /// Control.Visible is false also when a parent is hidden, so this reports whether the
        /// control is actually on screen.
        /// </summary>
        public bool Shown(string control)
        {
            return Get<Control>(control).Visible;
        }

        public void Type(string textBox, string text)
        {
            Get<TextBox>(textBox).Text = text;
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Idle();
        }

        public void Tick(string checkBox, bool value = true)
        {
            Get<CheckBox>(checkBox).Checked = value;
            Idle();
        }

        /// <summary>
        /// Setting Value from code doesn't raise Scroll, so the protected OnScroll is called to run
        /// the form's scroll handler. Unlike Click, this method doesn't wait afterwards.
        /// </summary>
        public void Slide(string trackBar, int value)
        {
            TrackBar bar = Get<TrackBar>(trackBar);
            bar.Value = value;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The wizard's Cancel button is a private field of Wizard itself, not of the form.
        /// </summary>
        public void Cancel()
        {
            ((Button)typeof(Wizard).GetField("_btnCancel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Wizard)).PerformClick();
            Idle();
        }

        public void Next()
        {
            // Failing here names the page on which Next was disabled.
            Assert.True(Wizard.NextEnabled, "Next is off on " + Page.Name);
            Wizard.Next();
            Idle();
        }

        public void GoTo(string page)
        {
            Wizard.NextTo(PageOf(page));
            Idle();
        }

        /// <summary>
        /// Pumps messages until condition holds, failing after 30 s.
        /// </summary>
        public void Until(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "Timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Pumps messages until the background workers are done and their handlers have run.
        /// </summary>
        public void Idle()
        {
            // Each time the worker is seen busy, the quiet deadline moves 300 ms ahead. If it is
            // busy until 1.0 s, the wait ends at about 1.3 s. Only the _backgroundWorker field is
            // watched; a null worker or a disposed form counts as idle, which leaves a plain 300
            // ms of pumping.
            DateTime quiet = DateTime.Now.AddMilliseconds(300);
            Until(() =>
            {
                if (!Form.IsDisposed && (Get<System.ComponentModel.BackgroundWorker>("_backgroundWorker")?.IsBusy ?? false))
                    quiet = DateTime.Now.AddMilliseconds(300);
                return DateTime.Now > quiet;
            }, "the background workers");
        }

        public void Dispose()
        {
            // The timer stops first so it no longer ticks during the close.
            _watcher.Stop();
            if (!Form.IsDisposed)
                Form.Close();
            Form.Dispose();
            // DoEvents handles the messages the close left queued before the next test's form is
            // created.
            Application.DoEvents();
            // Clearing the variable means the next test starts without this test's host edits.
            Environment.SetEnvironmentVariable("URT_HOST", null);
        }

        /// <summary>
        /// Writes a host description: the sample changed by edit, and makes it the one in use.
        /// </summary>
        public static string Host(Action<JObject> edit)
        {
            // The sample is read again on every call, so edits never build up across calls.
            JObject host = JObject.Parse(File.ReadAllText(Path.Combine(Bin, "host.json")));
            // The microphone path is set before edit runs, so an edit can still replace it.
            host["audio"]["microphone"] = Path.Combine(Bin, "mic.wav");
            edit(host);
            // Each call writes its own uniquely named temporary file.
            string path = Path.Combine(Path.GetTempPath(), "urt-host-" + Guid.NewGuid() + ".json");
            File.WriteAllText(path, host.ToString());
            Environment.SetEnvironmentVariable("URT_HOST", path);
            return path;
        }

        /// <summary>
        /// Namespace and class are looked up as keys under host["wmi"], with the default namespace
        /// root\cimv2.
        /// </summary>
        public static JToken Wmi(JObject host, string wmiClass, string wmiNamespace = @"root\cimv2")
        {
            return host["wmi"][wmiNamespace][wmiClass];
        }
    }
}
