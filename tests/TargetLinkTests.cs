/*
 * Drives the debugger's connection commands against the fixture's simulated target and checks the
 * form's visible reaction. The tests cover the title suffix and button states across a TCP connect
 * and disconnect, and the single error shown when the TCP port is closed or not a number. They
 * also cover the error for a serial connect with no port picked, and which bytes a memory read
 * past 0x3FFF marks as valid. Errors and Target are locked on each access because the command
 * worker runs on another thread.
 */
using p16dbg.Common;
using p16dbg.LogicLayer;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace p16dbg.Tests
{
    [Collection("Form")]
    public class TargetLinkTests
    {
        private const string SIMULATOR_ERROR = "Could not connect. Check the status of the P16 Simulator.";

        private readonly FormFixture fixture;

        public TargetLinkTests(FormFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ConnectShowsTheTargetVersionAndDisconnectRestoresTheTitle()
        {
            // Disconnecting first gives a known starting title, the one without the target suffix.
            fixture.Disconnect();
            string title = fixture.Text;
            fixture.Connect();
            Assert.True((DebugLogic.State & DebugState.ProviderConfigured) != 0);
            Assert.Equal(title + ": IN SIMULATION... P16 CPU v1.2", fixture.Text);
            Assert.True(fixture.Run(() => fixture.Field<ToolStripButton>("continueToolStripButton").Enabled));

            fixture.Disconnect();
            Assert.Equal(title, fixture.Text);
            Assert.Equal("Connect", fixture.Run(() => fixture.Field<ToolStripButton>("connSocketToolStripButton").Text));
            Assert.False(fixture.Run(() => fixture.Field<ToolStripButton>("continueToolStripButton").Enabled));
        }

        [Fact]
        public void ConnectWithNothingBehindThePortOrNoPortNumberReportsTheError()
        {
            fixture.Disconnect();
            // Port 0 lets the system pick a free port; stopping the listener leaves a port number
            // with nothing listening on it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string closedPort = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            // The error is raised on the command worker; the form must not touch its controls there
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // A numeric port with no listener and text that is no number must both give the
                // same message.
                foreach (string port in new[] { closedPort, "not a port" })
                {
                    // Errors from an earlier case are cleared so the exact-match check sees only
                    // this attempt.
                    lock (fixture.Errors)
                        fixture.Errors.Clear();
                    fixture.Run(() => fixture.Field<ToolStripTextBox>("portTextFieldControl").Text = port);
                    fixture.Handler("connSocketToolStripButton_Click");
                    FormFixture.WaitFor(() => { lock (fixture.Errors) return fixture.Errors.Contains(SIMULATOR_ERROR); }, "the error for port " + port);
                    // Running a no-op through the worker before asserting gives work still pending
                    // from the click a chance to finish, so a second error would show up in the
                    // exact-match check.
                    fixture.OnWorker(() => 0);
                    lock (fixture.Errors)
                        Assert.Equal(new[] { SIMULATOR_ERROR }, fixture.Errors);
                    Assert.Equal("Connect", fixture.Run(() => fixture.Field<ToolStripButton>("connSocketToolStripButton").Text));
                }
            }
            finally
            {
                // The check is set back to false even when an assertion fails, so later tests do
                // not inherit it.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void SerialConnectWithNoPortPickedReportsTheError()
        {
            fixture.Disconnect();
            lock (fixture.Errors)
                fixture.Errors.Clear();
            // The handler is called with no COM port selected beforehand.
            fixture.Handler("connComToolStripButton_Click");
            lock (fixture.Errors)
                Assert.Contains(fixture.Errors, e => e.StartsWith("Could not connect. Check if a port (COMn) has been selected"));
        }

        [Fact]
        public void ReadMemoryOutsideTheMapGivesBytesThatAreNotValid()
        {
            fixture.Connect();
            lock (fixture.Target)
                fixture.Target.Memory[0x3FFF] = 0xAB;
            // The read covers 0x3FFE, 0x3FFF, 0x4000 and 0x4001, so two bytes lie inside the map
            // and two past its end at 0x3FFF.
            List<ValueChecked> values = fixture.OnWorker(() => LowLevelOperations.ReadMemory(0x3FFE, 4));
            Assert.Equal(new[] { true, true, false, false }, values.Select(v => v.isValid));
            // values[1] is address 0x3FFF, the byte written above.
            Assert.Equal(0xAB, values[1].value);
        }
    }
}
