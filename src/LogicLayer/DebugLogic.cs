using p16dbg.Common;
using System.Collections.Generic;

namespace p16dbg.LogicLayer
{
    /// <summary>
    /// The debugger's state and the debug information of the loaded program
    /// </summary>
    public static class DebugLogic
    {
        public static DebugState State { get; set; }

        /// <summary>
        /// Raised by each step request; a CPU stop older than it is not shown
        /// </summary>
        public static int StepTimestamp;

        public static BreakPointManager BreakPointManager { get; } = new BreakPointManager();

        /// <summary>
        /// The copy of the registers that the windows show
        /// </summary>
        public static RegisterManager RegisterManagerNormal { get; } = new RegisterManager(null);

        /// <summary>
        /// Reads and writes the target's registers, keeping RegisterManagerNormal up to date
        /// </summary>
        public static RegisterManager RegisterManagerActual { get; } = new RegisterManager(RegisterManagerNormal);

        public static List<Section> SectionInfo { get; } = new List<Section>();
        public static List<Symbol> SymbolicTable { get; } = new List<Symbol>();
        public static Dictionary<ushort, byte> ByteCodes { get; } = new Dictionary<ushort, byte>();

        /// <summary>
        /// Address to source line index
        /// </summary>
        public static Dictionary<ushort, int> AddressCodeTranslation { get; } = new Dictionary<ushort, int>();

        /// <summary>
        /// Source line index to address
        /// </summary>
        public static Dictionary<int, ushort> CodeAddressTranslation { get; } = new Dictionary<int, ushort>();

        public static List<int> BreakableLines { get; } = new List<int>();

        public static void ClearCollectionsForDebugInformation()
        {
            SectionInfo.Clear();
            SymbolicTable.Clear();
            ByteCodes.Clear();
            AddressCodeTranslation.Clear();
            CodeAddressTranslation.Clear();
            BreakableLines.Clear();
        }
    }
}
