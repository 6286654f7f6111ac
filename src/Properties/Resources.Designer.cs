namespace p16dbg.UI.Windows.UserInterface.Properties
{
    /// <summary>
    /// The images of the menus and toolbars
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("p16dbg.UI.Windows.UserInterface.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Open
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Open")));
            }
        }

        internal static global::System.Drawing.Bitmap Reopen
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Reopen")));
            }
        }

        internal static global::System.Drawing.Bitmap Run_16x
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Run_16x")));
            }
        }

        internal static global::System.Drawing.Bitmap RunToCursor
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RunToCursor")));
            }
        }

        internal static global::System.Drawing.Bitmap StepOver_16x
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StepOver_16x")));
            }
        }

        internal static global::System.Drawing.Bitmap StepIn_16x
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StepIn_16x")));
            }
        }

        internal static global::System.Drawing.Bitmap CPU_16x
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CPU_16x")));
            }
        }

        internal static global::System.Drawing.Bitmap stop
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stop")));
            }
        }

        internal static global::System.Drawing.Bitmap regWatch
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("regWatch")));
            }
        }

        internal static global::System.Drawing.Bitmap memWatch
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("memWatch")));
            }
        }

        internal static global::System.Drawing.Bitmap bps
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bps")));
            }
        }

        internal static global::System.Drawing.Bitmap flag
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("flag")));
            }
        }

        internal static global::System.Drawing.Bitmap magnifier
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("magnifier")));
            }
        }

        internal static global::System.Drawing.Bitmap debugWindow
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("debugWindow")));
            }
        }
    }
}
