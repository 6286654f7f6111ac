/*
 * Loads a program for debugging in three stages: the source text into the debug window, the list
 * file into the DebugLogic tables and the symbol view, and the hex binary through the command
 * queue. The list and hex files are looked for beside the source by swapping its extension, and a
 * file dialog asks for each one that is missing. Each stage sets its own DebugState flag, and the
 * parameterless LoadFiles clears all three flags again when any stage fails or is cancelled. The
 * binary stage runs later on the command worker, so a true result means that load was queued, not
 * finished.
 */
using p16dbg.Common;
using p16dbg.LogicLayer;
using p16dbg.UI.Windows.Controls;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace p16dbg.UI.Windows.UserInterface
{
    public partial class UserInterface
    {
        /// <summary>
        /// Loads the source, list and binary files of a program
        /// </summary>
        public class Controller
        {
            /// <summary>
            /// Owning form; because Controller is nested in UserInterface it can reach the form's
            /// private windows and lastLoadedFilePathname.
            /// </summary>
            private UserInterface userInterface;

            public Controller(UserInterface ui)
            {
                userInterface = ui;
            }

            /// <summary>
            /// Loads the source file and the matching list and binary files
            /// </summary>
            /// <param name="srcFilePathname">Source code file</param>
            /// <returns>true when all files were loaded</returns>
            public bool LoadFiles(string srcFilePathname)
            {
                Stream myStream;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                DateTime srcWriteTime;
                DateTime lstWriteTime = DateTime.MinValue;
                DateTime hexWriteTime = DateTime.MinValue;

                // The list and binary flags of any earlier program are cleared before anything is
                // read; the source flag is set again only once the new source has been read.
                DebugLogic.State &= ~(DebugState.ListFileLoaded | DebugState.BinaryFileLoaded);

                if (srcFilePathname == null || !File.Exists(srcFilePathname))
                    return false;

                // Source code file
                if ((myStream = File.OpenRead(srcFilePathname)) == null)
                    return false;

                // Each source line becomes one LineInformation item, so an item's index is the
                // zero-based line number; clearing the text area first keeps a reload from
                // appending to the old text.
                using (StreamReader reader = new StreamReader(myStream, Encoding.Default))
                {
                    userInterface.debugWindow.DebuggerTextArea.Clear();
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        DebuggerTextArea.LineInformation lineInformation = new DebuggerTextArea.LineInformation(line);
                        userInterface.debugWindow.DebuggerTextArea.Items.Add(lineInformation);
                    }
                }
                LowLevelOperations.OnDiagnosticMessageReceived("Source code file loaded successfully");
                myStream.Close();
                DebugLogic.State |= DebugState.SourceFileLoaded;
                // Kept so the list file's write time can be compared with it below.
                srcWriteTime = File.GetLastWriteTime(srcFilePathname);

                // List file
                int extensionIndex = srcFilePathname.LastIndexOf('.');
                // The extension is swapped at the last dot, so "work/prog.s" gives
                // "work/prog.lst", and the same extensionIndex later gives "work/prog.hex".
                string lstFilePathname = srcFilePathname.Substring(0, extensionIndex) + ".lst";
                if (!File.Exists(lstFilePathname))
                {
                    openFileDialog.FileName = "";
                    openFileDialog.Filter = "LST files (*.lst)|*.lst";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.Title = "Choose list file...";
                    // Cancelling returns false with SourceFileLoaded still set; the parameterless
                    // LoadFiles clears it.
                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                        return false;
                    lstFilePathname = openFileDialog.FileName;
                }
                lstWriteTime = File.GetLastWriteTime(lstFilePathname);
                // CompareTo greater than zero means the source was written after the list file;
                // only then is the user asked, and answering No aborts the load.
                if (srcWriteTime.CompareTo(lstWriteTime) > 0
                    && MessageBox.Show("The source code file is more recent than the list file. This may indicate that the source code file has not yet been successfully compiled. Do you wish to continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;

                if ((myStream = File.OpenRead(lstFilePathname)) == null)
                    return false;

                userInterface.debugWindow.DebuggerTextArea.Enabled = true;
                // The debug collections are emptied before LoadListFile refills them, so symbols,
                // translations and breakable lines of the previous program are not mixed in.
                DebugLogic.ClearCollectionsForDebugInformation();
                try
                {
                    LogicOperations.LoadListFile(myStream, DebugLogic.SectionInfo, DebugLogic.SymbolicTable, DebugLogic.ByteCodes, DebugLogic.AddressCodeTranslation, DebugLogic.CodeAddressTranslation, DebugLogic.BreakableLines);
                    LowLevelOperations.OnDiagnosticMessageReceived("List file loaded successfully");
                }
                finally
                {
                    // The stream is closed even when LoadListFile throws; the exception then
                    // leaves this method and ListFileLoaded stays unset.
                    myStream.Close();
                }
                DebugLogic.State |= DebugState.ListFileLoaded;

                // Breakpoints are kept only when the same file is loaded again
                string lastLoaded = userInterface.lastLoadedFilePathname;
                // string.Equals is ordinal and case-sensitive, so "Prog.s" and "prog.s" count as
                // different files and their breakpoints are dropped.
                bool sameFile = lastLoaded != null && lastLoaded.Equals(srcFilePathname);
                // Every slot up to MAX_BREAKPOINTS is visited: for the same file each breakpoint
                // that is not killed is drawn again in the text area, while for a different file
                // every slot is removed from the manager.
                for (int idx = 0; idx < BreakPointManager.MAX_BREAKPOINTS; idx++)
                {
                    if (sameFile)
                    {
                        BreakPoint breakPoint = DebugLogic.BreakPointManager.PeekBreakPoint(idx);
                        if (!breakPoint.Killed)
                        {
                            userInterface.debugWindow.DebuggerTextArea.LineInformationAddBreakPoint(idx, breakPoint);
                        }
                    }
                    else
                    {
                        DebugLogic.BreakPointManager.RemoveBreakPointByIdx(idx);
                    }
                }
                userInterface.debugWindow.DebuggerTextArea.Refresh();
                userInterface.debugWindow.DebuggerTextArea.UpdateHScroll();
                // The views are redrawn only after the list tables have been rebuilt, so they show
                // the new program.
                userInterface.symbolsWindow.SetSymbolInformation();

                // Binary file
                string hexFilePathname = srcFilePathname.Substring(0, extensionIndex) + ".hex";
                if (!File.Exists(hexFilePathname))
                {
                    openFileDialog.FileName = "";
                    openFileDialog.Filter = "HEX files (*.hex)|*.hex";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.Title = "Choose binary file...";
                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                        return false;
                    hexFilePathname = openFileDialog.FileName;
                }
                hexWriteTime = File.GetLastWriteTime(hexFilePathname);
                // The same staleness check one stage later: it warns when the list file was
                // written after the hex file.
                if (lstWriteTime.CompareTo(hexWriteTime) > 0
                    && MessageBox.Show("The list file is more recent than the binary file. This may indicate that the source code file has not yet been successfully compiled. Do you wish to continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;

                Stream binaryStream = File.OpenRead(hexFilePathname);
                if (binaryStream == null)
                    return false;

                // The binary is loaded on the command worker so it runs in order with other debug
                // commands; the command owns binaryStream and closes it in its finally, and it
                // sets BinaryFileLoaded and refreshes the registers and memory windows through
                // Invoke because those belong to the UI thread.
                LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
                {
                    try
                    {
                        LogicOperations.LoadBinaryFile(binaryStream);
                    }
                    finally
                    {
                        binaryStream.Close();
                    }
                    LowLevelOperations.OnDiagnosticMessageReceived("Binary file loaded successfully");
                    userInterface.Invoke((MethodInvoker)delegate
                    {
                        DebugLogic.State |= DebugState.BinaryFileLoaded;
                        userInterface.registersWindow.RefreshRegisters();
                        userInterface.memoryWindow.RefreshContents();
                    });
                }));
                return true;
            }

            /// <summary>
            /// Asks the user for a source code file and loads it
            /// </summary>
            public void LoadFiles()
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();

                // All three flags are cleared and every breakpoint is disabled before the dialog
                // opens, so even a cancelled dialog leaves no program marked as loaded.
                DebugLogic.State &= ~(DebugState.SourceFileLoaded | DebugState.ListFileLoaded | DebugState.BinaryFileLoaded);
                DebugLogic.BreakPointManager.DisableAllBreakpoints();

                openFileDialog.Filter = "ASM files (*.s)|*.s";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Title = "Choose source code file...";

                if (openFileDialog.ShowDialog() == DialogResult.OK && LoadFiles(openFileDialog.FileName))
                {
                    // Only a complete load records the path that Reload later passes to
                    // LoadFiles(string).
                    userInterface.lastLoadedFilePathname = openFileDialog.FileName;
                    return;
                }

                userInterface.lastLoadedFilePathname = null;
                DebugLogic.State &= ~(DebugState.SourceFileLoaded | DebugState.ListFileLoaded | DebugState.BinaryFileLoaded);
                // This calls the form's status handler directly and shows the text for 5000 ms
                // before statusClearTimer blanks the label.
                userInterface.LowLevelOperations_DiagnosticMessageReceived("Operation canceled", 5000);
            }
        }
    }
}
