namespace p16dbg.LogicLayer
{
    /// <summary>
    /// A symbol of the list file
    /// </summary>
    public class Symbol
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public ushort Value { get; set; }
        public string Section { get; set; }
    }
}
