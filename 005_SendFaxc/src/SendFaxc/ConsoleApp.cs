/*
 * Reads a list file named by the -file switch, whose lines are KEY=value pairs, into public
 * fields, and sends one document through the fax service's COM API. It can then delete the list
 * and the files it names, and close a viewer's window. The fields are the only state shared
 * between methods, so ParseInputFile must run first: SendFax's arguments and DeleteTempFile both
 * read what it fills. ParseInputFile and SendFax return 0 on success and 1 after showing a message
 * box.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using FAXCOMLib;
using CommandLine.Utility;

namespace SendFaxc
{
    public class ConsoleApp
    {

        /// <summary>
        /// Holds the -file value. With no arguments it stays null, File.Exists(null) is false, and
        /// ParseInputFile returns 1.
        /// </summary>
        public string lsFileName;
        public string recipientFax;
        public string recipientName;
        public string faxServer;
        public string senderCompany;
        public int fileType;
        /// <summary>
        /// Counts the BMP entries accepted so far and is the next free slot in bmpFile.
        /// </summary>
        public int ix;
        /// <summary>
        /// Set to 1 when -del is given; DeleteTempFile does nothing unless it is 1.
        /// </summary>
        public int deleteDBFile;
        public int guiMode;

        /// <summary>
        /// These defaults stay in place when the list has no TIFFILE or PDFFILE line, and
        /// DeleteTempFile deletes whatever these fields hold.
        /// </summary>
        public string tifFile = @"c:\tmp\test.tif";
        public string pdfFile = @"c:\tmp\test.pdf";
        /// <summary>
        /// Only the keys BMPFILE0 to BMPFILE99 are matched, one per slot.
        /// </summary>
        public string[] bmpFile = new string[100];

        public int ParseInputFile()
        {

            // Element 0 is the program path, so a length above 1 means at least one real argument
            // was given.
            string[] args = Environment.GetCommandLineArgs();
            Arguments CommandLine = new Arguments(args);
            string bmpName;
            int errFlag = 0;
            if (args.Length > 1)
            {
                // Parse input command arguments. 3 arguments are possible:
                // -file filePath = full path of file containing a list of inputs
                // -del = delete the list file and associated files specified
                // -gui = gui mode flag
                lsFileName = CommandLine["file"];
                if (CommandLine["del"] != null)
                {
                    deleteDBFile = 1;
                }
                if (CommandLine["gui"] != null)
                {
                    guiMode = 1;
                }
            }
            if ( ! System.IO.File.Exists(lsFileName)) {
                // Check to ensure the input file exists.
                try
                {
                    MessageBox.Show("No fax list found: " + lsFileName + Environment.NewLine + "Fax process not completed");
                    return 1;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Create fax error: " + ex.Message + Environment.NewLine + "Fax process not completed");
                    return 1;
                }
            }
            // Opens the same path that lsFileName holds.
            StreamReader objReader = new StreamReader(CommandLine["file"]);
            string s;
            string[] sSplit;
            char[] charSeparator = new char[] { '=' };
            ix = 0;
            while ((s = objReader.ReadLine()) != null)
            {
                // Splits at every '=', and only sSplit[1] is used. For example,
                // "PDFFILE=c:\a=b.pdf" keeps just "c:\a".
                sSplit = s.Split(charSeparator);
                if (sSplit != null)
                {
                    if (s == "") continue;  // skip blank input lines from while loop
                    string tokName = sSplit[0];
                    // Keys match case-insensitively after upper-casing and trimming. Values are
                    // not trimmed.
                    tokName = tokName.ToUpper();
                    if (sSplit.Length > 1 && sSplit[1] != null)
                    {
                        if (sSplit[1] == "") continue; // skip blank input lines from while loop
                        // This is a separate if, so the else-if chain below still runs but cannot
                        // match a PDFFILE key.
                        if (tokName.Trim() == "PDFFILE")
                        {
                            pdfFile = sSplit[1];
                            fileType = 1;
                        };
                        if (tokName.Trim() == "TIFFILE")
                        {
                            tifFile = sSplit[1];
                        }
                        else if (tokName.Trim() == "FAXNO") recipientFax = sSplit[1];
                        else if (tokName.Trim() == "FAXSERVER") faxServer = sSplit[1];
                        else if (tokName.Trim() == "RECIPIENT") recipientName = sSplit[1];
                        else if (tokName.Trim() == "SENDERCOMPANY") senderCompany = sSplit[1];

                        // Tries BMPFILE0 to BMPFILE99 against the key. A match is stored at slot
                        // ix, not slot i, so a first entry "BMPFILE7=x.bmp" lands in bmpFile[0]. A
                        // missing file sets errFlag.
                        for (int i = 0; i < bmpFile.Length; i++)
                        {
                            bmpName = "BMPFILE" + i;
                            if (bmpName == tokName.Trim())
                            {
                                bmpFile[ix] = sSplit[1];
                                if (!System.IO.File.Exists(bmpFile[ix]))
                                {
                                    MessageBox.Show("Unable to locate fax file=" + bmpFile[ix] + Environment.NewLine + "Fax process aborted.");
                                    errFlag = 1;
                                    break;
                                }
                                else
                                {
                                    ix = ix + 1;
                                    break;
                                }
                            }
                        }
                        // Stops reading the list at the first missing BMP file, so ParseInputFile
                        // returns 1.
                        if (errFlag == 1) break;
                    }
                }
            }
            objReader.Close();
            if (errFlag == 0) {
                return 0;
            } else {
                return 1;
            }
        }

        /// <summary>
        /// Checks that the file exists, maps "(local)" to this machine's name, connects, then
        /// builds and sends one fax document. A failed connect returns 1 before the try block, so
        /// Disconnect is not called on that path.
        /// </summary>
        public int SendFax(string pstrSubject, string pstrMsgFileName, string pFileName, string pRecipientName, string pstrFaxNumber, string pstrFaxServerName, string pSenderCompany)
        {
            if ( ! System.IO.File.Exists(pFileName)) {
                MessageBox.Show("Unable to locate fax file=" + pFileName + Environment.NewLine + "Fax process aborted.");
                return 1;
            }
            if (pstrFaxServerName == "(local)") pstrFaxServerName = Environment.MachineName;
            FaxServer lobjServer = new FaxServerClass();
            try
            {
                lobjServer.Connect(pstrFaxServerName);
            }
            catch
            {
                MessageBox.Show("Unable to connect the Fax Server, Please make sure the Fax Service is Running.");
                return 1;
            }
            try
            {
                FaxDoc lobjDoc = (FAXCOMLib.FaxDoc)lobjServer.CreateDocument(pFileName);
                lobjDoc.RecipientName = pRecipientName;
                lobjDoc.FaxNumber = pstrFaxNumber;
                lobjDoc.DisplayName = "Messaging System";
                lobjDoc.SenderCompany = pSenderCompany;

                lobjDoc.Send();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return 1;
            }
            finally
            {
                // Runs after both a successful send and a failed one, so the connection made above
                // is always released.
                lobjServer.Disconnect();
            }
            return 0;
        }

        public void DeleteTempFile()
        {
            // Deletes the list, the TIF, the PDF and every non-empty BMP slot, in that order. The
            // first exception skips the remaining deletions, and it is swallowed.
            if (deleteDBFile == 1)
            {
                try
                {
                    // Delete the list input file.
                    System.IO.File.Delete(lsFileName);
                    // Delete the tif and bmp converted files.
                    System.IO.File.Delete(tifFile);
                    System.IO.File.Delete(pdfFile);
                    foreach (string bmp in bmpFile)
                    {
                        if (bmp != null && bmp != "")
                        {
                            System.IO.File.Delete(bmp);
                        }
                    }
                }
                catch
                {
                    // Ignore possible delete errors.
                }
            }
        }

        /***********************************************************************/
        // Close the main window of the first process found with the given name
        // (e.g. AcroRd32, since it doesn't exit fully).
        /***********************************************************************/
        public bool FindAndKillProcess(string name)
        {
            // Returns right after asking the first matching process to close its main window. True
            // only means such a process was found, not that it exited.
            foreach (Process clsProcess in Process.GetProcessesByName(name))
            {
                {
                    clsProcess.CloseMainWindow();
                    return true;
                }
            }
            return false;
        }

    }
}
