/*
 * Sends one fax through the Windows fax service, using a key=value list file named on the command
 * line. Main requires a con switch, then ConsoleApp.ParseInputFile re-reads the command line
 * through Arguments, takes the list path from the file switch and fills ConsoleApp's public
 * fields. SendFaxEx then reads those fields to build and submit the fax document, so the parse
 * must run first. A failed parse ends Main at once. After the send attempt, DeleteTempFile removes
 * the list and the files it named when the del switch was given, and FindAndKillProcess asks a
 * running process to close its main window.
 */
using System;
using System.Collections.Specialized;
using Win = System.Windows.Forms;
using IO = System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
using CommandLine.Utility;
using FAXCOMEXLib;

namespace SendFaxxp
{
    class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int launchMode = 0;
            int verifyResult = 0;

            // GetCommandLineArgs includes the executable path at index 0. Arguments drops a path
            // such as C:\app\x.exe because it has no -, -- or / prefix and no switch is waiting
            // for a value, so Length > 1 means at least one real argument was given.
            string[] mArgs = Environment.GetCommandLineArgs();
            Arguments CommandLine = new Arguments(mArgs);

            //Check parameters
            if (mArgs.Length > 1 && CommandLine["con"] != null)
                launchMode = 1;

            if (launchMode == 0)
            {
                // Without con nothing else runs: no list is read and no fax is sent.
                Win.MessageBox.Show("Invalid command line.");
                return;
            }

            //Sending fax
            ConsoleApp mySend = new ConsoleApp();

            Win.Cursor.Current = Win.Cursors.WaitCursor;

            // ParseInputFile returns 0 only when the list file exists and each BMPFILE path it
            // reached exists. It has already shown a message box for any failure, so Main just
            // returns.
            verifyResult = mySend.ParseInputFile();

            if (verifyResult != 0)
            {
                return;
            }

            // The document body is pdfFile, which is either the PDFFILE value from the list or the
            // field's default path. The 0/1 result is not checked, so the cleanup below runs
            // whether or not the fax was submitted.
            mySend.SendFaxEx("Subject", "", mySend.pdfFile, mySend.recipientName, mySend.recipientFax, mySend.faxServer, mySend.senderCompany);

            Win.Cursor.Current = Win.Cursors.Default;

            Console.WriteLine("Exiting....");

            mySend.DeleteTempFile();

            // The bool result is ignored; nothing here depends on whether a matching process was
            // found.
            mySend.FindAndKillProcess("AcroRd32");

        }

    }

    /// <summary>
    /// One instance carries state across three calls: ParseInputFile writes these public fields,
    /// and SendFaxEx and DeleteTempFile read them.
    /// </summary>
    public class ConsoleApp
    {
        /// <summary>
        /// The default paths stand when the list has no TIFFILE or PDFFILE line or gives it an
        /// empty value, since empty values are skipped.
        /// </summary>
        public string tifFile = "c:\\tmp\\test.tif";
        public string pdfFile = "c:\\tmp\\test.pdf";
        public string lsFileName;
        public string recipientFax;
        public string recipientName;
        public string faxServer;
        public string senderCompany;
        public string senderName;
        public string senderTel;
        /// <summary>
        /// Fixed slots for up to 100 BMPFILE paths, filled from index 0 in the order they appear in
        /// the list; ix counts the filled slots.
        /// </summary>
        public string[] bmpFile = new string[100];
        public string coverpageFile = "generic.cov";
        public string coverpageSubject ;
        public string coverpageNote1;
        public string coverpageNote2;
        public string coverpageNote3;
        public string coverpageNote4;
        public string coverpageNote5;
        /// <summary>
        /// Kept as text: SendFaxEx turns the cover page on only for the exact string "1", so a
        /// value such as "true" or " 1" leaves it off.
        /// </summary>
        public string useCoverpage = "0"; 
        /// <summary>
        /// Set to 1 when a PDFFILE line is read; otherwise it stays 0.
        /// </summary>
        public int fileType;
        public int ix = 0;
        /// <summary>
        /// deleteDBFile and guiMode are 0/1 flags, set from the del and gui switches in
        /// ParseInputFile.
        /// </summary>
        public int deleteDBFile = 0;
        public int guiMode = 0;

        /// <summary>
        /// Returns 0 when the list was read and every BMPFILE path exists, and 1 otherwise. Reading
        /// stops at the first missing BMPFILE, so later lines are not applied.
        /// </summary>
        public int ParseInputFile()
        {
            string[] mArgs = Environment.GetCommandLineArgs();
 	        Arguments CommandLine = new Arguments(mArgs);
            string strTemp;
            int verify = 0;
            int rtn;

            Console.WriteLine("Get data....");

            // If no file switch was given, lsFileName stays null; File.Exists(null) returns false,
            // which leads to the not-found message.
            if (mArgs.Length > 1)
            {
                lsFileName = CommandLine["file"];

                if (CommandLine["del"] != null)
                    deleteDBFile = 1;

                if (CommandLine["gui"] != null)
                    guiMode = 1;
            }

            if (IO.File.Exists(lsFileName) == false)
            {
                try
                {
                    Win.MessageBox.Show("No fax list found: " + lsFileName + Environment.NewLine + "Fax process not completed");
                    rtn =  1;
                }
                catch (Exception e)
                {
                    Win.MessageBox.Show("Create fax error: " + e.Message + Environment.NewLine + "Fax process not completed");
                    rtn = 1;
                }
            }
            else
            {
                // The indexer returns the same path already stored in lsFileName.
                IO.StreamReader objStream = new IO.StreamReader(CommandLine["file"]);
                string[] txt;
                char[] splitter = { '=' };
                string strLine;
                ix = 0;

                // Each line is key=value. Split on '=' leaves only the text between the first and
                // second '=' in txt[1], so a=b=c stores "b".
                while ((strLine = objStream.ReadLine()) != null)
                {
                    txt = strLine.Split(splitter);

                    // Blank lines are skipped here, and lines without '=' give one part and fail
                    // the length test below.
                    if (txt != null && !(strLine == ""))
                    {
                        string tokName = txt[0];
                        // Keys are uppercased and trimmed, so " faxno =555" matches FAXNO, while
                        // values are stored untrimmed.
                        tokName = tokName.ToUpper();

                        // An empty value keeps the field's earlier value or default. For a
                        // repeated key the last non-empty value wins.
                        if (txt.Length > 1 && txt[1] != null && !(txt[1]=="")) 
                        {
                            if (tokName.Trim() == "COVERPAGEFILE")
                            {
                                coverpageFile = txt[1];
                            } 
                            else if (tokName.Trim() == "COVERPAGENOTE1")
                            {
                                coverpageNote1 = txt[1];
                            } 
                            else if (tokName.Trim() == "COVERPAGENOTE2")
                            {
                                coverpageNote2 = txt[1];
                            }
                            else if (tokName.Trim() == "COVERPAGENOTE3")
                            {
                                coverpageNote3 = txt[1];
                            }
                            else if (tokName.Trim() == "COVERPAGENOTE4")
                            {
                                coverpageNote4 = txt[1];
                            }
                            else if (tokName.Trim() == "COVERPAGENOTE5")
                            {
                                coverpageNote5 = txt[1];
                            }
                            else if (tokName.Trim() == "COVERPAGESUBJECT")
                            {
                                coverpageSubject = txt[1];
                            }
                            else if (tokName.Trim() == "USECOVERPAGE")
                            {
                                useCoverpage = txt[1];
                            }

                            if (tokName.Trim() == "PDFFILE")
                            {
                                pdfFile = txt[1];
                                fileType = 1;                               //File type = pdf
                            }

                            if (tokName.Trim() == "TIFFILE")
                            {
                                tifFile = txt[1];
                            }
                            else if (tokName.Trim() == "FAXNO")
                            {
                                recipientFax = txt[1];
                            }
                            else if (tokName.Trim() == "FAXSERVER")
                            {
                                faxServer = txt[1];
                            }
                            else if (tokName.Trim() == "RECIPIENT")
                            {
                                recipientName = txt[1];
                            }
                            else if (tokName.Trim() == "SENDERCOMPANY")
                            {
                                senderCompany = txt[1];
                            }
                            else if (tokName.Trim() == "SENDERNAME")
                            {
                                senderName = txt[1];
                            }
                            else if (tokName.Trim() == "SENDERTEL")
                            {
                                senderTel = txt[1];
                            }

                            // Matches keys BMPFILE0 to BMPFILE99. The number only gates the match,
                            // and the path goes to the next free slot, so a list holding BMPFILE7
                            // then BMPFILE2 fills bmpFile[0] and bmpFile[1]. BMPFILE100 matches
                            // nothing.
                            for (int j = 0; j < bmpFile.Length; j++)
                            {
                                strTemp = "BMPFILE" + j.ToString();
                                if (strTemp == tokName.Trim())
                                {
                                    bmpFile[ix] = txt[1];

                                    // A missing file ends the parse: break leaves this loop, and
                                    // the verify check below leaves the read loop.
                                    if (IO.File.Exists(bmpFile[ix]) == false)
                                    {
                                        Win.MessageBox.Show("Unable to locate fax file=" + bmpFile[ix] + Environment.NewLine + "Fax process aborted.");
                                        verify = 1;
                                        break;
                                    }

                                    ix++;

                                    break;
                                }
                            }

                            if (verify == 1)
                                break;
                        }

                    }

                }

                // Reached after a normal end of the read loop or after the early break, before the
                // result is returned.
                objStream.Close();


                if (verify == 0)
                  return 0;
                else
                  return 1;
            }
            // Reached only when the list file was not found; rtn is 1 from either branch.
            return rtn;
        }

        /// <summary>
        /// Returns 0 once the document is submitted, or 1 after any failed check or fax service
        /// error, each failure showing a message box first. The subject and cover page data come
        /// from the fields ParseInputFile sets.
        /// </summary>
        public int SendFaxEx(string pstrSubject, string pstrMsgFileName, string pFileName, string pRecipientName, string pstrFaxNumber, string pstrFaxServerName, string pSenderCompany)
        {
            Console.WriteLine("Connect fax server....");

            if (IO.File.Exists(pFileName) == false)
            {
                Win.MessageBox.Show("Unable to locate fax file=" + pFileName +  Environment.NewLine + "Fax process aborted.");
                return 1;
            }

            // The cover page file is required only when useCoverpage is exactly "1".
            if (IO.File.Exists(coverpageFile) == false && useCoverpage == "1")
            {
                Win.MessageBox.Show("Unable to locate fax cover page file=" + coverpageFile + Environment.NewLine + "Fax process aborted.");
                return 1;
            }

            //if (local), use the local machine name
            if (pstrFaxServerName == "(local)")
                pstrFaxServerName = Environment.MachineName;
            
            // If Connect throws, the method returns before any document is built. Disconnect sits
            // in the finally after submit, so it runs only once Connect has succeeded.
            FaxServer oServer = new FaxServerClass();

            try
            {
                oServer.Connect(pstrFaxServerName);
            }
            catch (Exception e)
            {
                Win.MessageBox.Show("Unable to connect the Fax Server, Please make sure the Fax Service is Running." + Environment.NewLine + e.Message);
                return 1;
            }

            //Create a New Instance of the FaxDocument Class
            FaxDocument oDoc = new FaxDocumentClass();
            Console.WriteLine("Server connected.");

            //assign fax assemble
            Console.WriteLine("Assign fax file....");
            oDoc.Sender.Company = pSenderCompany;
            oDoc.Body = pFileName;
            // The subject comes from COVERPAGESUBJECT and is null if the list gave none.
            oDoc.Subject = coverpageSubject;
 
            if (useCoverpage == "1")
            {
                oDoc.Sender.Name = senderName;
                oDoc.Sender.OfficePhone = senderTel;
                oDoc.CoverPageType = FAX_COVERPAGE_TYPE_ENUM.fcptLOCAL;
                oDoc.CoverPage = coverpageFile;
                // A note missing from the list is null, and concatenation turns it into an empty
                // string, so the note always has five lines.
                oDoc.Note =  coverpageNote1 + Environment.NewLine + coverpageNote2 + Environment.NewLine + coverpageNote3 + Environment.NewLine + coverpageNote4 + Environment.NewLine + coverpageNote5;
            }

            // One recipient is added per call, from the FAXNO and RECIPIENT values passed in.
            oDoc.Recipients.Add(pstrFaxNumber, pRecipientName);

            Console.WriteLine("Sending fax to server....");
            try
            {  
                // The finally disconnects after a successful submit and after an exception, and it
                // still runs when the catch returns 1.
                oDoc.ConnectedSubmit(oServer);
            }
            catch (Exception e)
            {
                Win.MessageBox.Show(e.Message + Environment.NewLine + e.Source + Environment.NewLine + "target=" + e.TargetSite);
                return 1;
            }
            finally
            {
                oServer.Disconnect();
            }
            Console.WriteLine("Send to server ok.");

            return 0;
        }

            /// <summary>
            /// Runs only with the del switch. All deletions share one try, so the first exception,
            /// such as a locked file, skips every later path and is swallowed. File.Delete does not
            /// throw for a file that is absent, so missing files do not stop the sequence.
            /// </summary>
            public void DeleteTempFile()
            {
              if (deleteDBFile == 1)
              {
                  try
                  {
                      IO.File.Delete(lsFileName);
                      IO.File.Delete(tifFile);
                      IO.File.Delete(pdfFile);
                      foreach (string eachFile in bmpFile)
                      {
                          // Unused slots in bmpFile are null and are skipped.
                          if (eachFile != null && eachFile != "")
                              IO.File.Delete(eachFile);
                      }
                  }
                  catch
                  {
                      ;//nothing 
                  }
              }
            }


        /// <summary>
        /// Returns true after asking the first process with this name to close its main window, and
        /// false when none is running. CloseMainWindow only requests the close and its result is
        /// ignored, so true does not mean the process ended; other processes with the name are left
        /// alone.
        /// </summary>
        public bool FindAndKillProcess(string name)
        {
            //close the main window of the first running process with this name
            foreach (Process clsProcess in Process.GetProcessesByName(name))
            {
                clsProcess.CloseMainWindow();
                return true;
            }
            return false;
         }
    }
}


//=========================================
// Helper Classes
//=========================================
namespace CommandLine.Utility
{

    /// <summary>
    /// Maps command-line switches to values. A switch followed by a plain token takes it as its
    /// value, and a switch with no value gets "true". When a name repeats, the first value is kept
    /// because each add checks ContainsKey. Keys are case-insensitive, since StringDictionary
    /// stores them in lower case.
    /// </summary>
    public class Arguments
    {
        // Variables
        private StringDictionary Parameters;

        // Constructor
        public Arguments(string[] Args)
        {
            Parameters = new StringDictionary();
            // '=' and ':' end a switch's name only, so a value such as C:\list.txt after a space
            // stays whole.
            Regex Spliter = new Regex(@"^-{1,2}|^/|(?<=^(?:-{1,2}|/)[^=:]*)[=:]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Strips at most one quote from each end, so '--=nice=--' becomes --=nice=--, while an
            // unquoted value comes back unchanged.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            string Parameter = null;
            string[] Parts;

            // Valid parameters forms:
            // {-,/,--}param{ ,=,:}((",')value(",'))
            // Examples: 
            // -param1 value1 --param2 /param3:"Test-:-work" 
            //   /param4=happy -param5 '--=nice=--'
            foreach (string Txt in Args)
            {
                // Look for new parameters (-,/ or --) and a
                // possible enclosed value (=,:)
                Parts = Spliter.Split(Txt, 3);

                // One part means a plain token, two a switch alone ("-con" gives "", "con"), and
                // three a switch with an attached value ("/file:C:\list.txt" gives "", "file",
                // "C:\list.txt").
                switch (Parts.Length)
                {
                    // SomeText
                    case 1:
                        // A plain token fills the waiting switch; with none waiting it is dropped.
                        // A token such as -5 counts as a new switch, not a value.
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] =
                                    Remover.Replace(Parts[0], "$1");
                                Parameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        // else Error: no parameter waiting for a value (skipped)
                        break;

                    // Param= value or /param or param /param=value
                    case 2:
                        // A new switch closes the waiting one with "true", so -con -file x sets
                        // con to "true" and file to x.
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        break;

                    // /param=value 
                    case 3:
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];

                        // Remove possible enclosing characters (",')
                        if (!Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Parameter, Parts[2]);
                        }

                        // An attached value completes the switch at once, so a following plain
                        // token is not taken as its value.
                        Parameter = null;
                        break;
                }
            }
            // In case a parameter is still waiting
            if (Parameter != null)
            {
                if (!Parameters.ContainsKey(Parameter))
                    Parameters.Add(Parameter, "true");
            }
        }

        // Retrieve a parameter value if it exists 
        // (overriding C# indexer property)
        public string this[string Param]
        {
            get
            {
                // StringDictionary returns null for an absent key, which is how callers test
                // whether a switch was given.
                return (Parameters[Param]);
            }
        }
    }
} // Arguments
