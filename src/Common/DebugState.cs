using System;

namespace p16dbg.Common
{
    /// <summary>
    /// What the debugger has loaded and configured
    /// </summary>
    [Flags]
    public enum DebugState
    {
        None = 0,
        SourceFileLoaded = 1,
        ListFileLoaded = 2,
        BinaryFileLoaded = 4,
        ProviderConfigured = 8
    }
}
