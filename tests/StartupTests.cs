/*
 * Checks that a fresh main window opens with the six default docked windows and a title ending in
 * v4.6. It also checks that closing the window writes DockPanel.config beside the executable, and
 * that the next window restores the same windows, size and location from that file. Windows reads
 * the form's private dock panel by reflection. Afterwards, Forget strips handlers of the closed,
 * disposed forms from the logic-layer classes so later tests in the same collection do not call
 * into them.
 */
using p16dbg.Common;
using p16dbg.LogicLayer;
using p16dbg.UI.Windows.Controls;
using p16dbg.UI.Windows.UserInterface;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace p16dbg.Tests
{
    /// <summary>
    /// Tests in the Form collection share one FormFixture, and xUnit runs them one at a time rather
    /// than in parallel.
    /// </summary>
    [Collection("Form")]
    public class StartupTests
    {
        private readonly FormFixture fixture;

        public StartupTests(FormFixture fixture)
        {
            this.fixture = fixture;
        }

        private static string[] Windows(UserInterface form)
        {
            DockPanel panel = (DockPanel)typeof(UserInterface).GetField("dockPanel1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            // Type names are sorted so the comparison does not depend on the order in which the
            // panes were docked.
            return panel.Contents.Select(c => c.GetType().Name).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// A closed form's handlers leave the static events, so later tests do not reach it
        /// </summary>
        private static void Forget(object source, Type type)
        {
            // Every non-public delegate field, static or instance, is treated as a list of event
            // handlers to prune.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
            {
                Delegate handlers = (Delegate)field.GetValue(field.IsStatic ? null : source);
                // A field with no handlers is null; it is walked as an empty list and written back
                // as null.
                foreach (Delegate handler in handlers?.GetInvocationList() ?? new Delegate[0])
                {
                    if (handler.Target is Control control && control.IsDisposed)
                        handlers = Delegate.Remove(handlers, handler);
                }
                // Delegate.Remove returns a new list, so the pruned list must be stored back; it
                // becomes null once the last handler is gone.
                field.SetValue(field.IsStatic ? null : source, handlers);
            }
        }

        [Fact]
        public void TheWindowStartsWithSixWindowsAndAClosedLayoutSizeAndPlaceComeBack()
        {
            string[] six = { "BreakPointWindow", "DebugWindow", "FlagsWindow", "MemoryWindow", "RegistersWindow", "SymbolsWindow" };
            string config = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.config");
            DebugState state = DebugLogic.State;
            // The flag is cleared so both forms start as if no target link were configured; the
            // saved state is put back in finally.
            DebugLogic.State &= ~DebugState.ProviderConfigured;
            try
            {
                fixture.Run(() =>
                {
                    // Deleting the layout file first makes the first form build the default
                    // layout, not one left by an earlier run.
                    File.Delete(config);
                    UserInterface first = new UserInterface();
                    first.Show();
                    Assert.Equal(six, Windows(first));
                    Assert.EndsWith("v4.6", first.Text);
                    first.Location = new Point(40, 30);
                    first.Size = new Size(900, 500);
                    first.Close();
                    // Closing the form is what writes the layout file that the second form reads.
                    Assert.True(File.Exists(config));

                    UserInterface second = new UserInterface();
                    second.Show();
                    Assert.Equal(six, Windows(second));
                    Assert.Equal(new Size(900, 500), second.Size);
                    Assert.Equal(new Point(40, 30), second.Location);
                    second.Close();
                });
            }
            finally
            {
                DebugLogic.State = state;
                // The source is null for LowLevelOperations, so only its static fields are read.
                Forget(null, typeof(LowLevelOperations));
                Forget(DebugLogic.RegisterManagerNormal, typeof(RegisterManager));
                Forget(DebugLogic.BreakPointManager, typeof(BreakPointManager));
            }
        }
    }
}
