/*
 * Runs the ID Config Tool form on a single-threaded apartment thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace Calbevex.IDConfigTool
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new IDConfigTool());
        }
    }
}
