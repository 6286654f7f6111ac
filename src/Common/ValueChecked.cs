namespace p16dbg.Common
{
    /// <summary>
    /// A byte read from the target; isValid is false for an address outside the memory map
    /// </summary>
    public struct ValueChecked
    {
        public byte value;
        public bool isValid;

        public ValueChecked(byte value, bool isValid)
        {
            this.value = value;
            this.isValid = isValid;
        }
    }
}
