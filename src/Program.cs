/*
 * Starts the application by running FormMain's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace AnaCps
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
