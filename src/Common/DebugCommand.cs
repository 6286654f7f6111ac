using System;

namespace p16dbg.Common
{
    /// <summary>
    /// A command for the command worker; it runs the action it is given
    /// </summary>
    public class DebugCommand
    {
        private readonly Action action;

        public DebugCommand(Action action)
        {
            this.action = action;
        }

        public void Execute()
        {
            action();
        }
    }
}
