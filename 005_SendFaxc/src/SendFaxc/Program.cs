using System;
using System.Windows.Forms;

namespace SendFaxc
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Determine if gui mode or console mode per /con flag.
            // If bad input, we are on gui mode.
            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the program path, so Length > 1 means at least one switch was given.
            CommandLine.Utility.Arguments CommandLine = new CommandLine.Utility.Arguments(args);
            int consoleMode = 0;
            if (args.Length > 1)
            {
                // Check if console mode noted. Other console inputs will be processed later.
                if (CommandLine["con"] != null)
                {
                    consoleMode = 1;
                }
            }

            if (consoleMode==0)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            else
            {
                // Console Mode
                ConsoleApp cApp = new ConsoleApp();
                Cursor.Current = Cursors.WaitCursor;
                int RetCode = cApp.ParseInputFile();
                if (RetCode != 0) {
                    // A parse failure returns before sending, deleting files or closing the
                    // viewer.
                    return;
                }
                // The pdf path is always sent, even when only TIFFILE was given. The result is
                // ignored, so cleanup runs after a failed send too.
                cApp.SendFax("Subject", "", cApp.pdfFile, cApp.recipientName, cApp.recipientFax, cApp.faxServer, cApp.senderCompany);
                Cursor.Current = Cursors.Default;
                cApp.DeleteTempFile();
                cApp.FindAndKillProcess("AcroRd32");
            }
        }
    }
}
