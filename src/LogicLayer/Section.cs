namespace p16dbg.LogicLayer
{
    /// <summary>
    /// A section of the list file
    /// </summary>
    public class Section
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public ushort Address { get; set; }
        public ushort Size { get; set; }
    }
}
