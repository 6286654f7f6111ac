namespace p16dbg.LogicLayer
{
    /// <summary>
    /// The target's external interrupt state
    /// </summary>
    public enum IrqCmdParams
    {
        IRQ_CLEAR_PENDING = 0,
        IRQ_SET_PENDING = 1
    }
}
