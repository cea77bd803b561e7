using System;
using System.Windows.Forms;

namespace PrtBarCode
{
    static class Program
    {
        /// <summary>
        /// With /file the label form prints the label from that file and closes; otherwise the
        /// text printing form opens (with /prtpos0 it prints at once and closes).
        /// </summary>
        [STAThread]
        static void Main()
        {
            CommandLine.Utility.Arguments CommandLine = new CommandLine.Utility.Arguments(Environment.GetCommandLineArgs());
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (CommandLine["file"] != null)
                Application.Run(new Form1());
            else
                Application.Run(new FormPrint());
        }
    }
}
