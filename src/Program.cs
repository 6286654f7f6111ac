/*
 * Starts the application by running the UserInterface form until it closes.
 */
using System;
using System.Windows.Forms;

namespace p16dbg.UI.Windows.UserInterface
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new UserInterface());
        }
    }
}
