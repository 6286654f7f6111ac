using p16dbg.Common;
using p16dbg.LogicLayer;
using p16dbg.UI.Windows.Controls;
using p16dbg.UI.Windows.UserInterface;
using P16Target;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace p16dbg.Tests
{
    /// <summary>
    /// The program's main window on its own UI thread, and a stand-in target in this process
    /// </summary>
    public sealed class FormFixture : IDisposable
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public readonly Target Target;
        public UserInterface Form;
        /// <summary>
        /// Filled from the error event on whatever thread raises it, so it is locked whenever it is
        /// read or written.
        /// </summary>
        public readonly List<string> Errors = new List<string>();
        private readonly Thread ui;

        public FormFixture()
        {
            // Port 0 lets the listener pick a free port, which Target.Port then reports.
            Target = new Target(0);
            Target.Start();
            LowLevelOperations.Error += message => { lock (Errors) Errors.Add(message); };
            ManualResetEventSlim loaded = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                Form = new UserInterface();
                // The constructor waits on this event, so tests start only after the form has
                // loaded.
                Form.Load += (s, e) => loaded.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive if the form never closes.
            ui.IsBackground = true;
            ui.Start();
            Assert.True(loaded.Wait(60000), "the main window did not load" + OpenForms());
            // Message boxes would wait for a click; each one is closed as it opens
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    try
                    {
                        // Boxes are found by type name; ToList copies the open forms first, and
                        // each Close is posted to the box's own thread.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox") && f.IsHandleCreated).ToList())
                            box.BeginInvoke((MethodInvoker)box.Close);
                    }
                    catch (Exception)
                    {
                        // A box that closes meanwhile is looked at again on the next round
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private static string OpenForms()
        {
            return "; open: " + string.Join("; ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + string.Join("|", f.Controls.Cast<Control>().Select(c => c.GetType().Name + ":" + c.Text))));
        }

        public void Run(Action action)
        {
            Form.Invoke(action);
        }

        public T Run<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(UserInterface).GetField(name, ANY).GetValue(Form);
        }

        /// <summary>
        /// Calls one of the form's own event handlers on the UI thread
        /// </summary>
        public void Handler(string name)
        {
            // Handlers receive a null sender and EventArgs.Empty.
            Run(() => typeof(UserInterface).GetMethod(name, ANY).Invoke(Form, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>
        /// Runs a function on the command worker, after the commands queued before it
        /// </summary>
        public T OnWorker<T>(Func<T> func)
        {
            T result = default(T);
            ManualResetEventSlim done = new ManualResetEventSlim();
            // The worker runs queued commands in order, so once this one has run, every earlier
            // one has run too; finally sets the event even if the function throws, which leaves
            // the default result.
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() => { try { result = func(); } finally { done.Set(); } }));
            Assert.True(done.Wait(20000), "the command worker did not answer");
            return result;
        }

        public static void WaitFor(Func<bool> condition, string what)
        {
            // Polls every 50 ms for up to 20 seconds; the condition is checked once more for the
            // assert, so a success in the last moment still passes.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
                Thread.Sleep(50);
            Assert.True(condition(), what + OpenForms());
        }

        public string Text
        {
            get { return Run(() => Form.Text); }
        }

        public bool Connected
        {
            // Counts as connected only when the provider flag is set and the connect button reads
            // Disconnect.
            get { return (DebugLogic.State & DebugState.ProviderConfigured) != 0 && Field<ToolStripButton>("connSocketToolStripButton").Text == "Disconnect"; }
        }

        /// <summary>
        /// Connects through the toolbar, as a user would, unless connected already
        /// </summary>
        public void Connect()
        {
            if (Connected)
                return;
            Run(() => Field<ToolStripTextBox>("portTextFieldControl").Text = Target.Port.ToString());
            Handler("connSocketToolStripButton_Click");
            // Waits until the title shows a CPU version and the IRQ button is enabled, the form's
            // visible signs that the connect has finished.
            WaitFor(() => Text.Contains(" P16 CPU v"), "the version reached the title");
            WaitFor(() => Run(() => Field<ToolStripButton>("irqToolStripButton").Enabled), "the IRQ button enabled");
        }

        public void Disconnect()
        {
            if (Connected)
                Handler("connSocketToolStripButton_Click");
        }

        /// <summary>
        /// Connects and loads the test program through the form's loader
        /// </summary>
        public string LoadProgram()
        {
            Connect();
            string src = TestProgram.Write();
            // LoadFiles runs on the UI thread and must return true; the binary counts as loaded
            // only once its state flag appears.
            Assert.True(Run(() => Field<UserInterface.Controller>("controller").LoadFiles(src)));
            WaitFor(() => (DebugLogic.State & DebugState.BinaryFileLoaded) != 0, "the binary file loaded");
            return src;
        }

        public ushort TargetRegister(int idx)
        {
            // Locking the target, as its command handler does, keeps a read or write from
            // interleaving with a command.
            lock (Target)
                return Target.Registers[idx];
        }

        public void SetTargetRegister(int idx, ushort value)
        {
            lock (Target)
                Target.Registers[idx] = value;
        }

        public DebuggerTextArea TextArea
        {
            get { return Field<DebugWindow>("debugWindow").DebuggerTextArea; }
        }

        /// <summary>
        /// Removes every breakpoint, through the source window's margin
        /// </summary>
        public void ClearBreakPoints()
        {
            Run(() =>
            {
                // Only live breakpoints are toggled, so a line without one, or with a killed one,
                // does not gain a breakpoint.
                for (int idx = 0; idx < TextArea.Items.Count; idx++)
                {
                    BreakPoint breakPoint = ((DebuggerTextArea.LineInformation)TextArea.Items[idx]).BreakPoint;
                    if (breakPoint != null && !breakPoint.Killed)
                        TextArea.ToggleBreakPoint(idx);
                }
            });
        }

        public void Dispose()
        {
            // Closing the form ends Application.Run, so the UI thread can be joined, for at most
            // 20 seconds, before the target stops.
            Run(Form.Close);
            ui.Join(20000);
            Target.Stop();
        }
    }

    /// <summary>
    /// xUnit creates one FormFixture for all test classes in the Form collection and runs their
    /// tests one after another, which the shared form and target need.
    /// </summary>
    [CollectionDefinition("Form")]
    public class FormCollection : ICollectionFixture<FormFixture>
    {
    }
}
