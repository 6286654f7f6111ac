/*
 * Main debugger form: it builds the docking windows, connects to the target through a serial or
 * socket provider, and turns menu and toolbar clicks into DebugCommand objects placed on
 * LowLevelOperations.CommandQueue. Those commands run on a worker thread, so results come back
 * through LowLevelOperations events such as CPUStopped, ProviderSetUp, Error and
 * DiagnosticMessageReceived, and every handler that touches controls marshals to the UI thread
 * with Invoke. DebugLogic.State flags and DebugLogic.StepTimestamp are shared with the worker: the
 * step counter lets a late CPU-stopped refresh be dropped when a newer step has begun. Window
 * layout, toolbar positions and settings are kept in Settings.Default and DockPanel.config between
 * runs.
 */
using log4net;
using log4net.Config;
using p16dbg.Common;
using p16dbg.Configuration;
using p16dbg.ErrorHandling;
using p16dbg.LogicLayer;
using p16dbg.LogicLayer.HostCommunicationProvider;
using p16dbg.UI.Windows.Controls;
using p16dbg.UI.Windows.UserInterface.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace p16dbg.UI.Windows.UserInterface
{
    /// <summary>
    /// Main window
    /// </summary>
    public partial class UserInterface : Form
    {
        /// <summary>
        /// Joined as "v4.6" onto the title in the constructor and again when the provider closes.
        /// </summary>
        private const byte MAJOR_VERSION = 4;
        private const byte MINOR_VERSION = 6;

        /// <summary>
        /// Milliseconds a wait for the CPU to stop may last before the windows are disabled.
        /// </summary>
        private const int WAITING_FOR_CPU_STOPPED_TIMEOUT = 500;
        /// <summary>
        /// Milliseconds between a CPU-stopped event and the refresh of the registers and memory
        /// windows.
        /// </summary>
        private const int REFRESH_WINDOWS_ON_CPU_STOPPED_TIMEOUT = 100;

        private const int STATUS_STRONG_TIMEOUT = 400;
        private const int STATUS_WEAK_TIMEOUT = 200;

        /// <summary>
        /// One timer is queued for each CPU-stopped event and each delayed callback dequeues one,
        /// so the queue holds one entry per refresh still pending and keeps those timers referenced
        /// until they fire.
        /// </summary>
        private ConcurrentQueue<Timer> delay_timers = new ConcurrentQueue<Timer>();

        /// <summary>
        /// The IRQ button text doubles as the IRQ state: irqToolStripButton_Click treats the line
        /// as pending only when the text equals IRQ_PENDING_STR, so "External IRQ" counts as not
        /// pending.
        /// </summary>
        private string IRQ_PENDING_STR = "Deactivate ExtInt";
        private string IRQ_NOT_PENDING_STR = "Activate ExtInt";

        /// <summary>
        /// Source path of the last complete load; Reload uses it, and null means there is none.
        /// </summary>
        private string lastLoadedFilePathname;

        private Controller controller;

        /// <summary>
        /// One-shot timer that blanks the status label; each diagnostic message rearms it through
        /// Change.
        /// </summary>
        private Timer statusClearTimer;

        /// <summary>
        /// Timer da função que espera que a CPU pare
        /// </summary>
        public System.Threading.Timer waitingForCpuStoppedTimer { get; private set; }

        /// <summary>
        /// Saved just before a connection changes the title and label colours, and restored on
        /// disconnect.
        /// </summary>
        private Color normalTitleColor;
        private string normalTitleText;

        private RegistersWindow registersWindow;
        private FlagsWindow flagsWindow;
        private DebugWindow debugWindow;
        private ConfigurationWindow configurationWindow;
        private MemoryWindow memoryWindow;
        private BreakPointWindow breakpointsWindow;
        private SymbolsWindow symbolsWindow;
        private DeserializeDockContent deserializeDockContent;

        /// <summary>
        /// Constructor
        /// </summary>
        public UserInterface()
        {
            // Every docking window is built up front so GetContentFromPersistString can hand the
            // existing instances to the docking panel when a saved layout is restored.
            registersWindow = new RegistersWindow();
            flagsWindow = new FlagsWindow();
            debugWindow = new DebugWindow();
            memoryWindow = new MemoryWindow();
            breakpointsWindow = new BreakPointWindow();
            symbolsWindow = new SymbolsWindow();
            deserializeDockContent = new DeserializeDockContent(this.GetContentFromPersistString);

            // The configuration window starts from the current Settings; its PropertyChanged
            // writes edits back through saveSettings.
            ConfigurationProperties settings = ConfigurationProperties.GetConfigurationPropertiesFrom(Settings.Default);
            this.configurationWindow = new ConfigurationWindow(settings);
            this.configurationWindow.PropertyChanged += ConfigurationWindow_PropertyChanged;

            InitializeComponent();

            // Must follow InitializeComponent, which sets Text to "p16dbg"; the result is "p16dbg
            // v4.6".
            Text += "   v" + MAJOR_VERSION + "." + MINOR_VERSION;

            controller = new UserInterface.Controller(this);

            // Windows start disabled once the handle exists and are enabled only when a provider
            // is set up.
            this.HandleCreated += UserInterface_HandleCreated;

            // Several of these events are raised on the command worker, which is why their
            // handlers go through Invoke.
            LowLevelOperations.ProviderSetUp += LowLevelOperations_ProviderSetUp;

            DebugLogic.RegisterManagerNormal.RegisterChanged += RegisterManagerNormal_RegisterChanged;

            LowLevelOperations.CPUStopped += LowLevelOperations_CPUStopped;

            LowLevelOperations.WaitingForCPUStopped += LowLevelOperations_WaitingForCPUStopped;

            LowLevelOperations.Error += LowLevelOperations_Error;
            LowLevelOperations.Warning += LowLevelOperations_Warning;

            // Log4Net
            BasicConfigurator.Configure();
            ILog log = LogManager.GetLogger(typeof(UserInterface));
        }

        private void ConfigurationWindow_PropertyChanged(object sender, EventArgs e)
        {
            // Every change in the configuration window is saved and applied at once.
            this.saveSettings(this.configurationWindow.NewSettings);
        }

        private void LowLevelOperations_Error(string message)
        {
            // Raised on the command worker too; the windows and the box belong to the UI thread
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { LowLevelOperations_Error(message); });
                return;
            }
            // With no provider configured, for example after a failed connect, the windows stay
            // disabled, Stop included.
            if((DebugLogic.State & DebugState.ProviderConfigured) == 0)
            {
                EnableWindows(false, false);
            }
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.toolStripStatusLabel1.Text = string.Empty;
        }

        private void LowLevelOperations_Warning(string message)
        {
            // Same rule as the error handler: without a provider the windows stay disabled.
            if ((DebugLogic.State & DebugState.ProviderConfigured) == 0)
            {
                EnableWindows(false, false);
            }

            MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            this.toolStripStatusLabel1.Text = string.Empty;
        }

        private void UserInterface_HandleCreated(object sender, EventArgs e)
        {
            EnableWindows(false, false);
        }

        private void LowLevelOperations_WaitingForCPUStopped(int command)
        {
            // The timer fires once after 500 ms (no period); if the CPU has not stopped by then,
            // the windows are disabled and only Stop stays enabled. A newer wait disposes the
            // older timer before it replaces this field.
            if (this.waitingForCpuStoppedTimer != null)
                this.waitingForCpuStoppedTimer.Dispose();
            this.waitingForCpuStoppedTimer = new System.Threading.Timer(LowLevelOperations_WaitingForCPUStoppedTimeoutCallback, command, UserInterface.WAITING_FOR_CPU_STOPPED_TIMEOUT, Timeout.Infinite);
            // Timeout.Infinite as the view time keeps this message on the status bar until another
            // message rearms the clear timer.
            LowLevelOperations.OnDiagnosticMessageReceived("Wainting for Target to stop...", Timeout.Infinite);
        }

        private void LowLevelOperations_WaitingForCPUStoppedTimeoutCallback(object command)
        {
            this.waitingForCpuStoppedTimer.Dispose();
            // The timer callback runs on a thread-pool thread, so the controls are changed through
            // Invoke; EnableWindows(false, true) leaves Stop enabled for the user.
            this.Invoke((MethodInvoker)delegate
            {
                EnableWindows(false, true);
            });
        }

        private void LowLevelOperations_CPUStopped(LowLevelOperations.CpuStoppedRVal arg)
        {
            // The stop ends the wait, so the 500 ms callback cannot disable the windows after it.
            if (this.waitingForCpuStoppedTimer != null)
                this.waitingForCpuStoppedTimer.Dispose();
            // The refresh waits 100 ms; the timer is queued so it stays referenced until it fires.
            Timer timer = new Timer(LowLevelOperations_CPUStopped_delayed, arg, REFRESH_WINDOWS_ON_CPU_STOPPED_TIMEOUT, Timeout.Infinite);
            delay_timers.Enqueue(timer);
        }

        private void LowLevelOperations_CPUStopped_delayed(object arg)
        {
            Timer timer;
            // An empty queue means a callback ran without a matching stop event; it is reported
            // and nothing is refreshed.
            if (!delay_timers.TryDequeue(out timer))
            {
                LowLevelOperations.OnDiagnosticMessageReceived("Unrecognized state: no timer to delay refresh windows on CPUStopped event.");
                return;
            }
            int ts = ((LowLevelOperations.CpuStoppedRVal)arg).timestamp;
            int current = DebugLogic.StepTimestamp;
            // A newer step makes this stop stale: if the event carries timestamp 4 and a later
            // step has raised StepTimestamp to 5, the refresh is dropped so old values do not
            // overwrite the new ones.
            if (current > ts)
            {
                Console.WriteLine("Drop UserInterface::LowLevelOper_CPUStopped refresh: CurrentStepTimestamp [" + current+ "] > timestamp [" + ts + "]");
                return;
            }
            registersWindow.RefreshRegisters();
            memoryWindow.RefreshContents();
            this.Invoke((MethodInvoker)delegate
            {
                // A disabled Continue button means the windows were disabled while waiting, so
                // they are enabled again only in that case.
                if (!continueToolStripButton.Enabled)
                    EnableWindows(true, false);
                LowLevelOperations.OnDiagnosticMessageReceived("CPU stopped");
            });
        }

        private void RegisterManagerNormal_RegisterChanged(int regIdx, ushort newValue)
        {
            this.Invoke((MethodInvoker)delegate
            {
                // Register 17 holds the flags; each of the six flags is read with GetFlagValue and
                // written as "1" or "0" into column 1 of its row, while changes to other registers
                // leave this view untouched.
                if (regIdx == 17)
                {
                    flagsWindow.ListView["M", 1] = RegisterManager.GetFlagValue(newValue, RegisterManager.FlagIdx.M) ? "1" : "0";
                    flagsWindow.ListView["I", 1] = RegisterManager.GetFlagValue(newValue, RegisterManager.FlagIdx.I) ? "1" : "0";
                    flagsWindow.ListView["N", 1] = RegisterManager.GetFlagValue(newValue, RegisterManager.FlagIdx.N) ? "1" : "0";
                    flagsWindow.ListView["V", 1] = RegisterManager.GetFlagValue(newValue, RegisterManager.FlagIdx.V) ? "1" : "0";
                    flagsWindow.ListView["C", 1] = RegisterManager.GetFlagValue(newValue, RegisterManager.FlagIdx.C) ? "1" : "0";
                    flagsWindow.ListView["Z", 1] = RegisterManager.GetFlagValue(newValue, RegisterManager.FlagIdx.Z) ? "1" : "0";
                }
            });
        }

        private void LowLevelOperations_ProviderSetUp()
        {
            // The windows are enabled and the state marked configured before the version read is
            // queued.
            EnableWindows(true, false);
            DebugLogic.State |= DebugState.ProviderConfigured;
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() => {
                ushort version = LowLevelOperations.ReadCPUVersion();
                LowLevelOperations.OnDiagnosticMessageReceived("Version read successfully");
                this.Invoke((MethodInvoker)delegate
                {
                    // The high byte is the major version and the low byte the minor, so 0x0203
                    // appends " P16 CPU v2.3".
                    Text += " P16 CPU v" + ((version >> 8) & 0xFF) + "." + (version & 0xFF);
                });
            }));
            // Only a socket provider is asked for the external IRQ state, and only then are the
            // IRQ button and menu item enabled with text that matches that state.
            if (LowLevelOperations.Provider is SocketHostProvider)
            {
                LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() => {
                    
                    IrqCmdParams irqState = LowLevelOperations.GetExtIrq();

                    this.Invoke((MethodInvoker)delegate
                    {
                        irqToolStripButton.Text = irqState == IrqCmdParams.IRQ_SET_PENDING? this.IRQ_PENDING_STR : this.IRQ_NOT_PENDING_STR;
                        irqToolStripMenuItem.Text = irqState == IrqCmdParams.IRQ_SET_PENDING? this.IRQ_PENDING_STR : this.IRQ_NOT_PENDING_STR;
                        irqToolStripButton.Enabled = true;
                        irqToolStripMenuItem.Enabled = true;
                    });
                }));
            }
            // Subscribed on each newly set-up provider so its closing resets the form.
            LowLevelOperations.Provider.ProviderClosed += Provider_ProviderClosed;
        }

        private void Provider_ProviderClosed(object sender, EventArgs e)
        {
            // The running command is told to abort before the windows are disabled.
            LowLevelOperations.AbortCurrentCommand = true;
            EnableWindows(false, false);

            irqToolStripButton.Enabled = false;
            irqToolStripMenuItem.Enabled = false;

            irqToolStripButton.Text = "External IRQ";
            irqToolStripMenuItem.Text = "&External IRQ";


            DebugLogic.State &= ~DebugState.ProviderConfigured;
            // The title is rebuilt from scratch, dropping the CPU version and connection suffixes
            // added after connecting.
            Text = "p16dbg v" + MAJOR_VERSION + "." + MINOR_VERSION;
        }

        /// <summary>
        /// state enables the windows and most commands, waitingForCPU enables only the Stop button
        /// and item, and the step commands are set enabled in every case; the calls used are
        /// (false, false) with no provider, (false, true) while waiting for the CPU, and (true,
        /// false) for normal use.
        /// </summary>
        private void EnableWindows(bool state, bool waitingForCPU)
        {
            registersWindow.Enabled = state;
            flagsWindow.Enabled = state;
            debugWindow.Enabled = state;
            memoryWindow.Enabled = state;
            breakpointsWindow.Enabled = state;
            symbolsWindow.Enabled = state;
            loadToolStripButton.Enabled = state;

            reloadToolStripButton.Enabled = state;
            stopToolStripButton.Enabled = waitingForCPU;
            cpuRstButton.Enabled = state;

            stepIntoToolStripButton.Enabled = true;
            stepOverToolStripButton.Enabled = true;
            continueToolStripButton.Enabled = state;
            runToCursorToolStripButton.Enabled = state;
            debugWindowToolStripButton.Enabled = state;
            breakpointsToolStripButton.Enabled = state;
            symbolsToolStripButton.Enabled = state;
            registersToolStripButton.Enabled = state;
            memoryToolStripButton.Enabled = state;
            flagsToolStripButton.Enabled = state;
            loadToolStripMenuItem.Enabled = state;

            this.reloadToolStripMenuItem.Enabled = state;

            continueToolStripMenuItem.Enabled = state;
            runToCursorToolStripMenuItem.Enabled = state;
            stepIntoToolStripMenuItem.Enabled = true;
            stepOverToolStripMenuItem.Enabled = true;
            stopToolStripMenuItem.Enabled = waitingForCPU;

            this.resetAoCPUToolStripMenuItem.Enabled = state;


            janelaDeDebugToolStripMenuItem.Enabled = state;
            breakpointsToolStripMenuItem.Enabled = state;
            tabelaDeSímbolosToolStripMenuItem.Enabled = state;
            flagsDoProcessadorToolStripMenuItem.Enabled = state;
            memóriaToolStripMenuItem.Enabled = state;
            registosToolStripMenuItem.Enabled = state;
        }

        private IDockContent GetContentFromPersistString(string persistString)
        {
            // Persist strings in DockPanel.config are full type names; each one maps to the
            // matching window built in the constructor, and an unknown string yields null.
            if (persistString == typeof(RegistersWindow).ToString())
                return this.registersWindow;
            else if (persistString == typeof(FlagsWindow).ToString())
                return this.flagsWindow;
            else if (persistString == typeof(MemoryWindow).ToString())
                return this.memoryWindow;
            else if (persistString == typeof(DebugWindow).ToString())
                return this.debugWindow;
            else if (persistString == typeof(ConfigurationWindow).ToString())
                return this.configurationWindow;
            else if (persistString == typeof(BreakPointWindow).ToString())
                return this.breakpointsWindow;
            else if (persistString == typeof(SymbolsWindow).ToString())
                return this.symbolsWindow;
            else
                return null;
        }

        private void CloseAllDocuments()
        {
            // With SystemMdi the documents are MDI child forms; in other styles each docked
            // document is closed through its DockHandler.
            if (dockPanel1.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form form in this.MdiChildren)
                    form.Close();
            }
            else
            {
                foreach (IDockContent document in dockPanel1.Documents)
                    document.DockHandler.Close();
            }
        }

        private void UserInterface_Load(object sender, EventArgs e)
        {
            // Settings are read before the saved window position, size and state are applied.
            this.CarregarConfiguracao();
            this.Location = Settings.Default.WindowLocation;
            this.Size = Settings.Default.WindowSize;
            this.WindowState = Settings.Default.WindowState;

            LowLevelOperations.ProgressChangedEventHandler += LowLevelOperations_ProgressChangedEventHandler;
            LowLevelOperations.DiagnosticMessageReceived += LowLevelOperations_DiagnosticMessageReceived;

            // Built with no due time, so the timer fires only after a diagnostic message arms it
            // with Change.
            statusClearTimer = new Timer((object arg) =>
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.toolStripStatusLabel1.Text = string.Empty;
                });
            });

            // The layout file sits beside the executable; when it is missing the default set of
            // windows is shown, the configuration window not among them.
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.config");
            if (File.Exists(configFile))
                this.dockPanel1.LoadFromXml(configFile, this.deserializeDockContent);
            else
            {
                this.registersWindow.Show(this.dockPanel1);
                this.flagsWindow.Show(this.dockPanel1);
                this.memoryWindow.Show(this.dockPanel1);
                this.debugWindow.Show(this.dockPanel1);
                this.symbolsWindow.Show(this.dockPanel1);
                this.breakpointsWindow.Show(this.dockPanel1);
            }
        }

        /// <summary>
        /// Loads the debugger windwos configuration
        /// </summary>
        public void CarregarConfiguracao()
        {
            // Reload discards any Settings changes held only in memory, such as positions recorded
            // by the Move handlers, and reads back the saved values.
            Settings.Default.Reload();
            this.toolStrip1.Location = Settings.Default.ToolStrip1Position;
            this.toolStrip3.Location = Settings.Default.ToolStrip3Position;
            this.debugWindow.DebuggerTextArea.Font = Settings.Default.DebugWindowFont;
        }

        private void LowLevelOperations_DiagnosticMessageReceived(string message, int timeToView)
        {
            // The label is set and the clear timer rearmed on the UI thread; timeToView is in
            // milliseconds.
            this.Invoke((MethodInvoker)delegate
            {
                this.toolStripStatusLabel1.Text = message;
                statusClearTimer.Change(timeToView, Timeout.Infinite);
            });
        }

        private void LowLevelOperations_ProgressChangedEventHandler(int percentage)
        {
            if (!this.toolStripProgressBar1.Visible)
            {
                this.toolStripProgressBar1.Visible = true;
            }
            this.Invoke((MethodInvoker)delegate
            {
                this.toolStripProgressBar1.Value = percentage;
                // At 100 percent the bar is reset to 0 and hidden until the next report.
                if (percentage == 100)
                {
                    this.toolStripProgressBar1.Value = 0;
                    this.toolStripProgressBar1.Visible = false;
                }
            });
        }

        private void UserInterface_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // A minimized state is saved as Normal so the next start does not open minimized.
                WindowState = FormWindowState.Normal;
            }

            Settings.Default.WindowState = WindowState;
            // This save also persists the location, size and toolbar positions recorded by the
            // Move and Resize handlers.
            Settings.Default.Save();

            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.config");
            this.dockPanel1.SaveAsXml(configFile);

            // The provider is closed only when one was configured.
            if ((DebugLogic.State & DebugState.ProviderConfigured) != 0)
            {
                LowLevelOperations.Provider.Close();
            }
        }

        private void toolStrip1_Move(object sender, EventArgs e)
        {
            // Kept in memory only; it is written to disk by the Save in FormClosing or
            // saveSettings.
            Settings.Default.ToolStrip1Position = ((ToolStrip)sender).Location;
        }

        private void toolStrip3_Move(object sender, EventArgs e)
        {
            Settings.Default.ToolStrip3Position = ((ToolStrip)sender).Location;
        }

        private void UserInterface_Move(object sender, EventArgs e)
        {
            Settings.Default.WindowLocation = ((UserInterface)sender).Location;
        }

        private void UserInterface_Resize(object sender, EventArgs e)
        {
            Settings.Default.WindowSize = ((UserInterface)sender).Size;
        }

        /// <summary>
        /// Evento para abrir a janela de configuração da aplicação 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Verificar se a janela não existe.
            if (this.configurationWindow.IsDisposed)
            {
                // Closing the docked configuration window disposes it, so a fresh one is built
                // from the current Settings and subscribed again.
                ConfigurationProperties settings = ConfigurationProperties.GetConfigurationPropertiesFrom(Settings.Default);
                this.configurationWindow = new ConfigurationWindow(settings);
                this.configurationWindow.PropertyChanged += ConfigurationWindow_PropertyChanged;
            }

            this.configurationWindow.Show(this.dockPanel1);
        }

        /// <summary>
        /// Guarda as configurações alteradas na janela de configuração
        /// </summary>
        /// <param name="configurationSettings"></param>
        private void saveSettings(ConfigurationProperties configurationSettings)
        {
            Type propertiesType = typeof(ConfigurationProperties);
            Type settingsType = Settings.Default.GetType();
            // Each public instance property of ConfigurationProperties is copied to the Settings
            // property of the same name, so every one must have a settable counterpart there or
            // GetProperty returns null and SetValue throws.
            foreach (PropertyInfo property in propertiesType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                PropertyInfo propInUser = settingsType.GetProperty(property.Name, BindingFlags.Instance | BindingFlags.Public);
                propInUser.SetValue(Settings.Default, property.GetValue(configurationSettings, null), null);
            }
            Settings.Default.Save();
            // The saved values are then applied to the toolbars and the debug window font.
            this.CarregarConfiguracao();
        }

        private void connComToolStripButton_Click(object sender, EventArgs e)
        {
            bool error = false;
            try
            {
                // The button text doubles as the connection state: "Connect" means disconnected.
                if (connComToolStripButton.Text == "Connect")
                {
                    // The port is read on the UI thread before queuing, because the command runs
                    // on the worker; with no port chosen SelectedItem is null and the outer catch
                    // reports the connect failure.
                    string porta = this.connComCombo.SelectedItem.ToString();
                        
                    LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
                    {
                        try
                        {
                            // Nova porta Série
                            IHostCommunicationProvider provider = new SerialHostProvider(porta, 57600, Parity.None, 8, StopBits.One);

                            this.Invoke((MethodInvoker)delegate
                            {
                                this.EnableWindows(false, true);
                            });

                            // Assigning the provider comes after the windows are disabled, with
                            // Stop left enabled while it is set up.
                            LowLevelOperations.Provider = provider;

                            this.Invoke((MethodInvoker)delegate
                            {
                            connComToolStripButton.Text = "Disconnect";
                            // The simulator button is disabled while the serial link is open, so
                            // only one provider is in use.
                            connSocketToolStripButton.Enabled = false;

                            normalTitleColor = this.BackColor;
                            normalTitleText = this.Text;

                            this.toolStripLabel1.BackColor = System.Drawing.Color.Blue;
                            this.toolStripLabel1.ForeColor = System.Drawing.Color.White;
                            this.Text = normalTitleText + ": SDP16 Connected ...";
                            });

                            LowLevelOperations.MakeRom16MemoryMap();
                        }
                        catch (System.Exception)
                        {
                            error = true;
                            LowLevelOperations.OnError("Could not connect. Check if a port (COMn) has been selected or if the selected port is in use by another application");
                        }
                    }));
                    
                }
                else
                {
                    //Fechar a porta
                    LowLevelOperations.Provider.Close();
                    // After disconnecting, the text area is cleared and the file flags dropped, so
                    // the program must be loaded again after reconnecting.
                    connComToolStripButton.Text = "Connect";
                    connSocketToolStripButton.Enabled = true;

                    toolStripLabel1.BackColor = normalTitleColor;
                    toolStripLabel1.ForeColor = System.Drawing.Color.Black;
                    Text = normalTitleText;
                    debugWindow.DebuggerTextArea.Clear();
                    DebugLogic.State &= ~(DebugState.ListFileLoaded | DebugState.BinaryFileLoaded | DebugState.SourceFileLoaded);
                }
            }
            catch (HostCommunicationProviderException ex)
            {
                error = true;
                LowLevelOperations.OnError(ex.Message);
            }
            catch (System.Exception)
            {
                error = true;
                if (connComToolStripButton.Text == "Connect")
                {
                    LowLevelOperations.OnError("Could not connect. Check if a port (COMn) has been selected or if the selected port is in use by another application");
                }
                else
                {
                    LowLevelOperations.OnError("Could not close specified port...");
                }
            }
            finally
            {
                // Any error reported here closes the provider if one exists.
                if (error && LowLevelOperations.Provider != null)
                    LowLevelOperations.Provider.Close();
            }
        }

        /// <summary>
        /// Preenche a lista com as portas série disponíveis
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void connComCombo_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt from the ports present each time it opens.
            connComCombo.Items.Clear();
            foreach (String s in SerialPort.GetPortNames())
            {
                connComCombo.Items.Add(s);
            }
        }

        private void connSocketToolStripButton_Click(object sender, EventArgs e)
        {
            bool error = false;
            try
            {
                
                if (connSocketToolStripButton.Text == "Connect")
                {
                    // Both fields are read on the UI thread before the command is queued, since
                    // the command runs on the worker.
                    string ip = this.ipTextFieldControl.Text;
                    string port = this.portTextFieldControl.Text;

                    LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(()=>
                    {
                        try
                        {
                            // Nova porta socket
                            IHostCommunicationProvider provider = new SocketHostProvider(ip, port);

                            this.Invoke((MethodInvoker)delegate
                            {
                                this.EnableWindows(false, true);
                            });

                            LowLevelOperations.Provider = provider;

                            this.Invoke((MethodInvoker)delegate
                            {
                                // The serial button is disabled while the simulator link is open.
                                connSocketToolStripButton.Text = "Disconnect";

                                connComToolStripButton.Enabled = false;

                                normalTitleColor = this.BackColor;
                                normalTitleText = this.Text;

                                this.toolStripLabel2.BackColor = System.Drawing.Color.Green;
                                this.toolStripLabel3.BackColor = System.Drawing.Color.Green;
                                this.toolStripLabel2.ForeColor = System.Drawing.Color.White;
                                this.toolStripLabel3.ForeColor = System.Drawing.Color.White;
                                this.Text = normalTitleText + ": IN SIMULATION...";
                            });

                            LowLevelOperations.MakeRom16MemoryMap();
                        }
                        catch (System.Exception)
                        {
                            error = true;
                            LowLevelOperations.OnError("Could not connect. Check the status of the P16 Simulator.");
                        }
                    }));
                }
                else //Close

                {
                    //Fechar a porta
                    LowLevelOperations.Provider.Close();
                    connSocketToolStripButton.Text = "Connect";
                    connComToolStripButton.Enabled = true;

                    // The labels get back the form colour saved when connecting.
                    toolStripLabel2.BackColor = normalTitleColor;
                    toolStripLabel3.BackColor = normalTitleColor;
                    toolStripLabel2.ForeColor = System.Drawing.Color.Black;
                    toolStripLabel3.ForeColor = System.Drawing.Color.Black;
                    Text = normalTitleText;
                    debugWindow.DebuggerTextArea.Clear();
                    DebugLogic.State &= ~(DebugState.ListFileLoaded | DebugState.BinaryFileLoaded | DebugState.SourceFileLoaded);
                }
            }
            catch (HostCommunicationProviderException ex)
            {
                error = true;
                LowLevelOperations.OnError(ex.Message);
                MessageBox.Show(ex.Message, "Problem with communications...");
            }
            catch (System.Exception)
            {
                error = true;
                if (connSocketToolStripButton.Text == "Connect")
                {
                    LowLevelOperations.OnError("Could not connect. Check the status of the P16 Simulator.");
                }
                else
                {
                    LowLevelOperations.OnError("Could not close specified connection...");
                }
            }
            finally
            {
                if (error && LowLevelOperations.Provider != null)
                    LowLevelOperations.Provider.Close();
            }
        }

        private void portTextFieldControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key connects with the current IP and port.
            if (e.KeyChar == (char)Keys.Enter)    //If User pressed enter key
                connSocketToolStripButton_Click(this, null);

        }

        private void loadToolStrip_Click(object sender, EventArgs e)
        {
            controller.LoadFiles();
            // The debug window is shown whether or not the load succeeded.
            this.debugWindow.Show(this.dockPanel1);
        }

        /// <summary>
        /// Exits the application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void stopToolStrip_Click(object sender, EventArgs e)
        {
            // The flag is set at once on the UI thread so the running command can see it; the
            // queued command then waits for the stop and clears the flag.
            LowLevelOperations.AbortCurrentCommand = true;
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() => {
                LowLevelOperations.WaitForCPUStop();
                LowLevelOperations.AbortCurrentCommand = false;
            }));
        }

        private void stepOverToolStrip_Click(object sender, EventArgs e)
        {
            // Step commands are accepted only while the CPU is stopped.
            if (!LowLevelOperations.IsCpuStopped)
            {
                Console.WriteLine("Drop step command. Cpu not stopped.");
                return;
            }
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
            {
                ushort instructionAddress = DebugLogic.RegisterManagerActual.PeekRegister(RegisterManager.PC_REGISTER);
                List<ValueChecked> data = LowLevelOperations.ReadMemory(instructionAddress, 2);

                // The low byte is at the PC address and the high byte follows, so bytes 0x12 and
                // 0x5C form 0x5C12.
                ushort instruction = (ushort)((data[1].value << 8) | data[0].value);

                // A word whose top six bits match 0x5C00, such as 0x5C12, is run with Go to an
                // auxiliary breakpoint at the next word rather than stepped: at PC 0x0100 the
                // breakpoint goes to 0x0102.
                if (data[0].isValid && (instruction & 0xFC00) == 0x5C00)
                {
                    DebugLogic.BreakPointManager.SetBreakpointAux((ushort)(instructionAddress + 2));
                    DebugLogic.BreakPointManager.SendBreakpointsToTarget();
                    // Go receives the current timestamp without raising it; the auxiliary
                    // breakpoint is cleared only if the CPU has stopped once Go returns.
                    LowLevelOperations.Go(DebugLogic.StepTimestamp);
                    if (LowLevelOperations.IsCpuStopped)
                    {
                        DebugLogic.BreakPointManager.ClearBreakpointAux();
                    }
                }
                else
                {
                    // Interlocked keeps the increment atomic with the UI thread, which also raises
                    // this counter.
                    LowLevelOperations.Step(Interlocked.Increment(ref DebugLogic.StepTimestamp));
                }
            }));
        }

        private void stepIntoToolStrip_Click(object sender, EventArgs e)
        {
            if (!LowLevelOperations.IsCpuStopped)
            {
                Console.WriteLine("Drop step command. Cpu not stopped.");
                return;
            }
            // The counter is raised at the click, so any CPU-stopped refresh queued earlier with
            // an older timestamp is dropped.
            int stepIdx = Interlocked.Increment(ref DebugLogic.StepTimestamp);
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
            {
                LowLevelOperations.Step(stepIdx);
            }));
        }

        private void continueToolStrip_Click(object sender, EventArgs e)
        {
            if (!LowLevelOperations.IsCpuStopped)
            {
                Console.WriteLine("Drop step command. Cpu not stopped.");
                return;
            }
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
            {
                // The breakpoints are sent before Go so the target stops at the current set.
                DebugLogic.BreakPointManager.SendBreakpointsToTarget();
                LowLevelOperations.Go();
            }));
        }

        private void debugWindowToolStrip_Click(object sender, EventArgs e)
        {
            this.debugWindow.Show(this.dockPanel1, DockState.Document);
        }

        private void breakpointsWindowToolStrip_Click(object sender, EventArgs e)
        {
            this.breakpointsWindow.Show(this.dockPanel1);
        }

        private void symbolsWindowToolStrip_Click(object sender, EventArgs e)
        {
            this.symbolsWindow.Show(this.dockPanel1);
        }

        private void registersWindowToolStrip_Click(object sender, EventArgs e)
        {
            this.registersWindow.Show(dockPanel1);
        }

        private void memoryWindowToolStrip_Click(object sender, EventArgs e)
        {
            this.memoryWindow.Show(this.dockPanel1);
        }

        private void flagsWindowToolStrip_Click(object sender, EventArgs e)
        {
            this.flagsWindow.Show(this.dockPanel1);
        }

        private void runToCursorToolStrip_Click(object sender, EventArgs e)
        {
            try
            {
                int index = debugWindow.DebuggerTextArea.RunToSelectedIndex;
                // RunToSelectedIndex is -1 when no line is chosen; a FormatException from
                // RunToAddress is shown to the user.
                if (index != -1)
                {
                    CommonUITasks.RunToAddress(index, debugWindow.DebuggerTextArea.Items[index]);
                }
                else
                {
                    MessageBox.Show("No line selected to run to cursor");
                }
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void reloadToolStrip_Click(object sender, EventArgs e)
        {
            // When the last path is null or its load fails, the user is asked to choose a source
            // file.
            if ((lastLoadedFilePathname == null) || !controller.LoadFiles(lastLoadedFilePathname))
            {
                // filepathname === null, or last file does not exist anymore, or last file pair does not compile
                controller.LoadFiles();
            }
            this.debugWindow.Show(this.dockPanel1);
        }

        private void cpuRstButton_Click(object sender, EventArgs e)
        {
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
            {
                // The reset keeps only the low four bits of the flags register (17) and sets
                // the PC to 0.
                ushort flags = DebugLogic.RegisterManagerActual.PeekRegister(17);
                DebugLogic.RegisterManagerActual.SetRegister(17, (ushort)(flags &0x000F));
                DebugLogic.RegisterManagerActual.SetRegister(RegisterManager.PC_REGISTER, 0);
            }));
        }

        private void resetAoCPUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cpuRstButton_Click(null, null);
        }

        private void irqToolStripButton_Click(object sender, EventArgs e)
        {
            // The current state is read from the button text before the command is queued.
            bool isIrqActive = this.irqToolStripButton.Text.Equals(this.IRQ_PENDING_STR);
            // A running command is told to abort so the queued SetExtIrq can run.
            LowLevelOperations.AbortCurrentCommand = true;
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
            {
                LowLevelOperations.SetExtIrq(!isIrqActive);
                LowLevelOperations.AbortCurrentCommand = false;
                this.Invoke((MethodInvoker)delegate
                {
                    this.irqToolStripButton.Text = isIrqActive ? this.IRQ_NOT_PENDING_STR : this.IRQ_PENDING_STR;
                    this.irqToolStripMenuItem.Text = "&Interrupt request (" + (isIrqActive ? this.IRQ_NOT_PENDING_STR : this.IRQ_PENDING_STR) + ")";
                });
                // If the CPU is still running, a ping is awaited; a stop it reports is stamped
                // with the current step counter so its refresh is not dropped, then CPUStopped is
                // raised and the auxiliary breakpoint cleared.
                if (!LowLevelOperations.IsCpuStopped)
                {
                    LowLevelOperations.CpuStoppedRVal pingResult = LowLevelOperations.WaitForPing();
                    if (pingResult.res)
                    {
                        pingResult.timestamp = DebugLogic.StepTimestamp;
                        LowLevelOperations.OnCPUStopped(pingResult);
                    }
                    if (LowLevelOperations.IsCpuStopped)
                    {
                        DebugLogic.BreakPointManager.ClearBreakpointAux();
                    }
                }
            }));
        }

        private void irqToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.irqToolStripButton_Click(sender, e);
        }

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            // The command worker and the status clear timer are stopped before the form's
            // components are disposed.
            LowLevelOperations.StopWorkerThread();
            this.statusClearTimer.Change(Timeout.Infinite, Timeout.Infinite);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
