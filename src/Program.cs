using System;
using System.Windows.Forms;

namespace Meteorology
{

        static class Program
        {
            /// <summary>
            /// Windows Forms needs a single-threaded apartment for its UI and COM-based controls.
            /// </summary>
            [STAThread]
            static int Main(string[] args)
            {
                // The exit code is 0 whenever the form closes normally.
                int result = 0;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
                result = 0;
                return result;
            }
        }

}
