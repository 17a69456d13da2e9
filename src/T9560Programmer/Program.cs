/*
 * Runs the main form's message loop on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace T9560Programmer
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new Forms.Main());
        }
    }
}
