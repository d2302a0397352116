/*
 * Entry point: enables visual styles, runs Form1 on a single-threaded apartment thread until it
 * closes, then returns 0.
 */
using System;
using System.Windows.Forms;

namespace Meteorology
{

        static class Program
        {
            [STAThread]
            static int Main(string[] args)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
                return 0;
            }
        }

}
