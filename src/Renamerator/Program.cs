using System;
using System.Windows.Forms;

namespace Renamerator
{
    static class Program
    {
        /// <summary>
        /// The start: mainForm takes the folder to list from the command line itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainForm());
        }
    }
}
