/*
 * Checks program loading through the shared form. The source, the line and address tables, the
 * byte codes and the symbols must be filled, and the binary must reach the target's memory.
 * Further tests check that a bad hex record stops the binary, that a reload keeps breakpoints, and
 * how the listing parser treats its header and lines without code.
 */
using p16dbg.Common;
using p16dbg.LogicLayer;
using p16dbg.UI.Windows.Controls;
using p16dbg.UI.Windows.UserInterface;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace p16dbg.Tests
{
    [Collection("Form")]
    public class LoadTests
    {
        private readonly FormFixture fixture;

        public LoadTests(FormFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void LoadFilesShowsTheSourceFillsTheTablesAndWritesTheBinaryToTheTarget()
        {
            // Zeroing this byte first means the later check for 0x34 passes only if the load wrote
            // it.
            lock (fixture.Target)
                fixture.Target.Memory[0x8001] = 0;
            fixture.LoadProgram();

            Assert.Equal(6, fixture.Run(() => fixture.TextArea.Items.Count));
            Assert.Equal("        bl  sub", fixture.Run(() => fixture.TextArea.Items[2].ToString()));
            Assert.Equal(new List<int> { 1, 2, 3, 4, 5 }, DebugLogic.BreakableLines);
            // Holds only when address 0x0004 translates to 3.
            Assert.Equal(2, DebugLogic.AddressCodeTranslation[0x0004] - 1);
            Assert.Equal((ushort)0x0008, DebugLogic.CodeAddressTranslation[5]);
            Assert.Equal((byte)0x5C, DebugLogic.ByteCodes[0x0003]);
            ListView symbols = fixture.Field<SymbolsWindow>("symbolsWindow").Controls[0] as ListView;
            Assert.Equal(new[] { "sub", "LABEL", "0008", ".text" }, fixture.Run(() => new[] { 0, 1, 2, 3 }.Select(i => symbols.Items[1].SubItems[i].Text).ToArray()));
            lock (fixture.Target)
            {
                // The first four bytes of the target's memory must match the start of the loaded
                // binary; the last of them, 0x5C, is also the byte code checked above.
                Assert.Equal(new byte[] { 0x01, 0x60, 0x02, 0x5C }, fixture.Target.Memory.Take(4));
                Assert.Equal(0x34, fixture.Target.Memory[0x8001]);
            }
            FormFixture.WaitFor(() => fixture.Run(() => fixture.Field<ToolStripStatusLabel>("toolStripStatusLabel1").Text) == "Binary file loaded successfully", "the status message");
        }

        [Fact]
        public void ABadHexRecordIsReportedAndTheBinaryIsNotLoaded()
        {
            fixture.Connect();
            // Draining the worker first keeps errors from commands queued by the connect out of
            // the list that is cleared next.
            fixture.OnWorker(() => 0);
            // This binary file holds one data record, which the loader is expected to reject for
            // its checksum, followed by an end record.
            string src = TestProgram.Write(":0A0000000160025C91A0FF5B0F2C72\n:00000001FF\n");
            lock (fixture.Errors)
                fixture.Errors.Clear();
            Assert.True(fixture.Run(() => fixture.Field<UserInterface.Controller>("controller").LoadFiles(src)));
            FormFixture.WaitFor(() => { lock (fixture.Errors) return fixture.Errors.Contains("Wrong checksum at line 1 of the binary file"); }, "the checksum error");
            // With the connection flag masked out, only the source and list flags may remain, so
            // the binary flag was never set.
            Assert.Equal(DebugState.SourceFileLoaded | DebugState.ListFileLoaded, DebugLogic.State & ~DebugState.ProviderConfigured);
        }

        [Fact]
        public void ReloadKeepsTheBreakpoints()
        {
            string src = fixture.LoadProgram();
            fixture.ClearBreakPoints();
            fixture.Run(() => fixture.TextArea.ToggleBreakPoint(3));
            // Sets the form's private last-loaded path so the reload handler has the test source
            // to load.
            typeof(UserInterface).GetField("lastLoadedFilePathname", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fixture.Form, src);

            fixture.Handler("reloadToolStrip_Click");
            BreakPoint breakPoint = fixture.Run(() => ((DebuggerTextArea.LineInformation)fixture.TextArea.Items[3]).BreakPoint);
            Assert.Equal((ushort)0x0004, breakPoint.Address);
            Assert.False(breakPoint.Killed);
            fixture.ClearBreakPoints();
        }

        [Fact]
        public void TheListingHeaderIsSkippedAndLinesWithoutCodeAreNotBreakable()
        {
            string listing = "   1 1234 FF FF\theader line that looks like code\n" + TestProgram.LISTING.Replace("   4 0004 91 A0", "   4          ");
            List<Section> sections = new List<Section>();
            List<Symbol> symbols = new List<Symbol>();
            Dictionary<ushort, byte> byteCodes = new Dictionary<ushort, byte>();
            Dictionary<ushort, int> addressToLine = new Dictionary<ushort, int>();
            Dictionary<int, ushort> lineToAddress = new Dictionary<int, ushort>();
            List<int> breakable = new List<int>();
            // The parser is called directly with fresh collections; no form or target takes part.
            LogicOperations.LoadListFile(new MemoryStream(Encoding.ASCII.GetBytes(listing)), sections, symbols, byteCodes, addressToLine, lineToAddress, breakable);

            Assert.Equal(new List<int> { 1, 2, 4, 5 }, breakable);
            Assert.False(addressToLine.ContainsKey(0x1234));
            Assert.False(byteCodes.ContainsKey(0x0004));
            Assert.Equal(".text", sections[0].Name);
            Assert.Equal((ushort)10, sections[0].Size);
            Assert.Equal(2, symbols.Count);
        }
    }
}
