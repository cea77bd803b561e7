using System;
using System.Windows.Forms;

namespace TelriNo
{
    static class Program
    {
        /// <summary>
        /// Starts the main window; `/file chart.cht` opens that chart, `/del` deletes the file
        /// once it is loaded.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
