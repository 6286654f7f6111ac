using System;

namespace p16dbg.LogicLayer
{
    /// <summary>
    /// The 18 registers: R0-R15 (R15 the PC), 16 SPSR, 17 CPSR. A manager made with a copy reads
    /// and writes the target and sets each value in the copy; one made without keeps the values
    /// and reports each change.
    /// </summary>
    public class RegisterManager
    {
        public const int REGISTER_COUNT = 18;
        public const int PC_REGISTER = 15;

        /// <summary>
        /// The CPSR flags, from bit 5 down to bit 0
        /// </summary>
        public enum FlagIdx { M, I, N, V, C, Z }

        public event Action<int, ushort> RegisterChanged;

        private readonly ushort[] registers = new ushort[REGISTER_COUNT];
        private readonly RegisterManager copy;

        public RegisterManager(RegisterManager copy)
        {
            this.copy = copy;
        }

        public ushort PeekRegister(int regIdx)
        {
            if (copy == null)
                return registers[regIdx];
            ushort value = LowLevelOperations.ReadRegister(regIdx);
            copy.SetRegister(regIdx, value);
            return value;
        }

        public void SetRegister(int regIdx, ushort value)
        {
            if (copy != null)
            {
                LowLevelOperations.WriteRegister(regIdx, value);
                copy.SetRegister(regIdx, value);
                return;
            }
            registers[regIdx] = value;
            RegisterChanged?.Invoke(regIdx, value);
        }

        public static bool GetFlagValue(ushort cpsr, FlagIdx flag)
        {
            return (cpsr & (1 << (5 - (int)flag))) != 0;
        }
    }
}
