/*
 * Keeps four reusable breakpoint slots and one temporary address, and sends them to the target as
 * one list. Adding takes the first free slot and removing only frees it again. Each change to the
 * slots raises BreakPointsChanged, but the target sees nothing until SendBreakpointsToTarget runs.
 * The temporary address raises no event and is part of every send until it is cleared.
 */
using System;
using System.Collections.Generic;

namespace p16dbg.LogicLayer
{
    /// <summary>
    /// A breakpoint slot; a Killed slot is free
    /// </summary>
    public class BreakPoint
    {
        /// <summary>
        /// A new slot starts free, so all four slots made by the constructor are open to
        /// AddBreakPoint.
        /// </summary>
        public bool Killed = true;
        public bool Enabled;
        public ushort Address;
        public int Line;
    }

    /// <summary>
    /// The target's four breakpoint slots and the one temporary breakpoint of step over and run
    /// to cursor
    /// </summary>
    public class BreakPointManager
    {
        public const int MAX_BREAKPOINTS = 4;

        private readonly BreakPoint[] breakPoints = new BreakPoint[MAX_BREAKPOINTS];
        /// <summary>
        /// Null means there is no temporary breakpoint.
        /// </summary>
        private ushort? breakpointAux;

        public event Action BreakPointsChanged;

        public BreakPointManager()
        {
            for (int idx = 0; idx < MAX_BREAKPOINTS; idx++)
                breakPoints[idx] = new BreakPoint();
        }

        public BreakPoint PeekBreakPoint(int idx)
        {
            // idx must be 0 to 3; any other value throws IndexOutOfRangeException.
            return breakPoints[idx];
        }

        /// <summary>
        /// Puts an enabled breakpoint in the first free slot
        /// </summary>
        /// <returns>the slot, or -1 when all are taken</returns>
        public int AddBreakPoint(ushort address, int line)
        {
            for (int idx = 0; idx < MAX_BREAKPOINTS; idx++)
            {
                BreakPoint breakPoint = breakPoints[idx];
                if (breakPoint.Killed)
                {
                    breakPoint.Killed = false;
                    breakPoint.Enabled = true;
                    breakPoint.Address = address;
                    breakPoint.Line = line;
                    OnBreakPointsChanged();
                    return idx;
                }
            }
            return -1;
        }

        public void RemoveBreakPointByIdx(int idx)
        {
            // Freeing a slot leaves its Address, Line and Enabled as they were; AddBreakPoint
            // overwrites them when it reuses the slot.
            breakPoints[idx].Killed = true;
            OnBreakPointsChanged();
        }

        public void EnableBreakPoint(int idx, bool enabled)
        {
            breakPoints[idx].Enabled = enabled;
            OnBreakPointsChanged();
        }

        public void DisableAllBreakpoints()
        {
            // Free slots are changed too, which is harmless because sending skips them.
            foreach (BreakPoint breakPoint in breakPoints)
                breakPoint.Enabled = false;
            OnBreakPointsChanged();
        }

        public void SetBreakpointAux(ushort address)
        {
            breakpointAux = address;
        }

        public void ClearBreakpointAux()
        {
            breakpointAux = null;
        }

        /// <summary>
        /// Sends the enabled breakpoints and the temporary one
        /// </summary>
        public void SendBreakpointsToTarget()
        {
            // Slots come first in slot order and the temporary address comes last. For example,
            // 0x0100 enabled, 0x0200 disabled and a temporary 0x0300 send [0x0100, 0x0300].
            List<ushort> addresses = new List<ushort>();
            foreach (BreakPoint breakPoint in breakPoints)
            {
                if (!breakPoint.Killed && breakPoint.Enabled)
                    addresses.Add(breakPoint.Address);
            }
            if (breakpointAux.HasValue)
                addresses.Add(breakpointAux.Value);
            LowLevelOperations.SetBreakpoints(addresses);
        }

        private void OnBreakPointsChanged()
        {
            BreakPointsChanged?.Invoke();
        }
    }
}
