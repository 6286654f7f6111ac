using p16dbg.Common;
using p16dbg.LogicLayer;
using System;

namespace p16dbg.UI.Windows.Controls
{
    /// <summary>
    /// Tasks shared by the windows
    /// </summary>
    public static class CommonUITasks
    {
        /// <summary>
        /// Runs the target to the address of a source line, through a temporary breakpoint
        /// </summary>
        /// <exception cref="FormatException">the line holds no code</exception>
        public static void RunToAddress(int index, object line)
        {
            ushort address;
            if (!DebugLogic.CodeAddressTranslation.TryGetValue(index, out address))
                throw new FormatException("Line " + (index + 1) + " holds no code to run to: " + line);
            LowLevelOperations.CommandQueue.Enqueue(new DebugCommand(() =>
            {
                DebugLogic.BreakPointManager.SetBreakpointAux(address);
                DebugLogic.BreakPointManager.SendBreakpointsToTarget();
                LowLevelOperations.Go(DebugLogic.StepTimestamp);
                if (LowLevelOperations.IsCpuStopped)
                {
                    DebugLogic.BreakPointManager.ClearBreakpointAux();
                }
            }));
        }
    }
}
