using p16dbg.Common;
using p16dbg.LogicLayer;
using p16dbg.UI.Windows.Controls;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace p16dbg.Tests
{
    [Collection("Form")]
    public class RunControlTests
    {
        /// <summary>
        /// Indices into the target's register array: R15 is the PC and 17 is the CPSR.
        /// </summary>
        private const int PC = 15;
        private const int CPSR = 17;

        private readonly FormFixture fixture;

        public RunControlTests(FormFixture fixture)
        {
            this.fixture = fixture;
            // One load serves the tests that follow it
            if (!fixture.Connected || (DebugLogic.State & DebugState.BinaryFileLoaded) == 0 || fixture.Run(() => fixture.TextArea.Items.Count) != 6)
                fixture.LoadProgram();
            fixture.ClearBreakPoints();
        }

        private void WaitForPcLine(int lineIdx)
        {
            FormFixture.WaitFor(() => fixture.Run(() => fixture.TextArea.PcLineIndex) == lineIdx, "the source window marks line " + lineIdx);
        }

        private ToolStripButton Button(string name)
        {
            return fixture.Field<ToolStripButton>(name);
        }

        [Fact]
        public void StepIntoMovesThePcAndThePcLine()
        {
            fixture.SetTargetRegister(PC, 0x0000);
            fixture.Handler("stepIntoToolStrip_Click");
            FormFixture.WaitFor(() => fixture.TargetRegister(PC) == 0x0002, "the PC moved by 2");
            WaitForPcLine(2);
        }

        [Fact]
        public void StepOverABlRunsToTheNextWordAndOtherWordsAreAPlainStep()
        {
            fixture.SetTargetRegister(PC, 0x0002);
            fixture.Handler("stepOverToolStrip_Click");
            FormFixture.WaitFor(() => fixture.TargetRegister(PC) == 0x0004, "stopped at 0004");
            WaitForPcLine(3);
            lock (fixture.Target)
                Assert.Equal(new ushort[] { 0x0004 }, fixture.Target.Breakpoints);

            // Empties the target's list so that the assert below shows the step over from 0x0004
            // set no breakpoint.
            lock (fixture.Target)
                fixture.Target.Breakpoints.Clear();
            fixture.Handler("stepOverToolStrip_Click");
            FormFixture.WaitFor(() => fixture.TargetRegister(PC) == 0x0006, "stepped to 0006");
            WaitForPcLine(4);
            lock (fixture.Target)
                Assert.Empty(fixture.Target.Breakpoints);
        }

        [Fact]
        public void ContinueStopsAtAnEnabledBreakpointAndPassesADisabledOne()
        {
            fixture.Run(() => fixture.TextArea.ToggleBreakPoint(3));
            fixture.Run(() => fixture.TextArea.ToggleBreakPoint(4));
            // The breakpoint at 0004 is unchecked in the breakpoints window
            ListView list = (ListView)fixture.Field<BreakPointWindow>("breakpointsWindow").Controls[0];
            // The list is edited on the UI thread; exactly one row must carry the address text
            // 0004.
            fixture.Run(() => list.Items.Cast<ListViewItem>().Single(i => i.Text == "0004").Checked = false);
            fixture.SetTargetRegister(PC, 0x0000);

            // From 0x0000 the target's run goes to the nearest breakpoint it was sent: 0x0004 lies
            // 4 away and 0x0006 lies 6 away, so a stop at 0x0006 shows that the unchecked
            // breakpoint was not sent.
            fixture.Handler("continueToolStrip_Click");
            FormFixture.WaitFor(() => fixture.TargetRegister(PC) == 0x0006, "stopped at 0006");
            WaitForPcLine(4);
            fixture.ClearBreakPoints();
        }

        [Fact]
        public void ContinueWithoutBreakpointsDisablesTheWindowsUntilStop()
        {
            fixture.SetTargetRegister(PC, 0x0000);
            fixture.Handler("continueToolStrip_Click");
            FormFixture.WaitFor(() => fixture.Run(() => Button("stopToolStripButton").Enabled && !Button("continueToolStripButton").Enabled), "only Stop enabled while running");
            lock (fixture.Target)
                Assert.True(fixture.Target.Running);

            fixture.Handler("stopToolStrip_Click");
            FormFixture.WaitFor(() => fixture.Run(() => !Button("stopToolStripButton").Enabled && Button("continueToolStripButton").Enabled), "the windows enabled after Stop");
            lock (fixture.Target)
                Assert.False(fixture.Target.Running);
            Assert.True(LowLevelOperations.IsCpuStopped);
        }

        [Fact]
        public void RunToCursorRunsToTheSelectedLineAndRefusesALineWithoutCode()
        {
            fixture.SetTargetRegister(PC, 0x0000);
            // Index 5 maps to address 0x0008 in the code-to-address table.
            fixture.Run(() => fixture.TextArea.SelectedIndex = 5);
            fixture.Handler("runToCursorToolStrip_Click");
            FormFixture.WaitFor(() => fixture.TargetRegister(PC) == 0x0008, "stopped at 0008");
            WaitForPcLine(5);

            FormatException error = Assert.Throws<FormatException>(() => CommonUITasks.RunToAddress(0, fixture.TextArea.Items[0]));
            Assert.Contains("Line 1", error.Message);
        }

        [Fact]
        public void ResetSetsThePcToZeroAndKeepsTheLowFlags()
        {
            fixture.SetTargetRegister(PC, 0x0006);
            // After the reset, 0x00F5 must have become 0x0005, keeping only the low bits 0101.
            fixture.SetTargetRegister(CPSR, 0x00F5);
            fixture.Handler("cpuRstButton_Click");
            FormFixture.WaitFor(() => fixture.TargetRegister(PC) == 0, "the PC is 0");
            Assert.Equal(0x0005, fixture.TargetRegister(CPSR));
            FlagsListView flags = fixture.Field<FlagsWindow>("flagsWindow").ListView;
            // The flags are bits 5 down to 0, so 0x0005 sets V (bit 2) and Z (bit 0) and reads
            // 000101 in the order M, I, N, V, C, Z.
            FormFixture.WaitFor(() => fixture.Run(() => string.Concat(new[] { "M", "I", "N", "V", "C", "Z" }.Select(f => flags[f, 1]))) == "000101", "the flags window shows the CPSR");
            ListView registers = (ListView)fixture.Field<RegistersWindow>("registersWindow").Controls[0];
            // The registers window should show R15 as 0000 and the CPSR as 0005, joined into one
            // string.
            FormFixture.WaitFor(() => fixture.Run(() => registers.Items[PC].SubItems[1].Text + registers.Items[CPSR].SubItems[1].Text) == "00000005", "the registers window shows R15 and the CPSR");
        }

        [Fact]
        public void TheInterruptButtonFlipsThePendingInterrupt()
        {
            bool pending;
            // The state is read before the click, under the target's lock, so the waits can check
            // that it flipped.
            lock (fixture.Target)
                pending = fixture.Target.IrqPending;
            fixture.Handler("irqToolStripButton_Click");
            FormFixture.WaitFor(() => { lock (fixture.Target) return fixture.Target.IrqPending != pending; }, "the interrupt flipped");
            // The button then offers the action opposite to the new state.
            FormFixture.WaitFor(() => fixture.Run(() => Button("irqToolStripButton").Text) == (pending ? "Activate ExtInt" : "Deactivate ExtInt"), "the button text flipped");
        }

        [Fact]
        public void FourBreakpointSlotsAreKeptAndARemovedSlotIsReused()
        {
            BreakPointManager manager = DebugLogic.BreakPointManager;
            fixture.Run(() =>
            {
                fixture.TextArea.ToggleBreakPoint(0);
                for (int line = 1; line <= 5; line++)
                    fixture.TextArea.ToggleBreakPoint(line);
            });
            Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(0, 4).Select(i => manager.PeekBreakPoint(i).Line));
            Assert.Null(fixture.Run(() => ((DebuggerTextArea.LineInformation)fixture.TextArea.Items[5]).BreakPoint));

            fixture.Run(() => fixture.TextArea.ToggleBreakPoint(2));
            Assert.True(manager.PeekBreakPoint(1).Killed);
            fixture.Run(() => fixture.TextArea.ToggleBreakPoint(5));
            Assert.Equal(5, manager.PeekBreakPoint(1).Line);
            Assert.Equal((ushort)0x0008, manager.PeekBreakPoint(1).Address);
            fixture.ClearBreakPoints();
        }

        [Fact]
        public void TheFlagsAreTheCpsrBitsFromMDownToZ()
        {
            RegisterManager.FlagIdx[] flags = { RegisterManager.FlagIdx.M, RegisterManager.FlagIdx.I, RegisterManager.FlagIdx.N, RegisterManager.FlagIdx.V, RegisterManager.FlagIdx.C, RegisterManager.FlagIdx.Z };
            // Setting only bit b must make exactly flag index 5 - b true, so bit 0 is Z and bit 5
            // is M.
            for (int bit = 0; bit < 6; bit++)
                Assert.Equal(new[] { 5 - bit }, Enumerable.Range(0, 6).Where(i => RegisterManager.GetFlagValue((ushort)(1 << bit), flags[i])));
        }

        [Fact]
        public void TheMemoryWindowShowsRowsFromTheTypedAddressAndDashesOutsideTheMap()
        {
            MemoryWindow memoryWindow = fixture.Field<MemoryWindow>("memoryWindow");
            ListView rows = memoryWindow.Controls.OfType<ListView>().Single();
            ToolStripTextBox address = memoryWindow.Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripTextBox>().Single();
            Action<string> type = text => fixture.Run(() =>
            {
                address.Text = text;
                // Enter is simulated by calling the private key-press handler with a carriage
                // return.
                typeof(MemoryWindow).GetMethod("addressTextBox_KeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(memoryWindow, new object[] { address, new KeyPressEventArgs('\r') });
            });
            type("3FF8");
            FormFixture.WaitFor(() => fixture.Run(() => rows.Items.Count > 0 && rows.Items[0].Text == "3FF8"), "the rows from 3FF8");
            // The first row, at 3FF8, holds a value in cell 8 and dashes in cell 9, so the memory
            // map is expected to end between the addresses those two cells show.
            Assert.Equal("--", fixture.Run(() => rows.Items[0].SubItems[9].Text));
            Assert.NotEqual("--", fixture.Run(() => rows.Items[0].SubItems[8].Text));

            // zz is not a hex address; the worker is drained so that any work queued for it has
            // run before the rows are checked.
            type("zz");
            fixture.OnWorker(() => 0);
            Assert.Equal("3FF8", fixture.Run(() => rows.Items[0].Text));
        }
    }
}
