/*
 * Runs SendFaxxp.exe as a separate process in a fresh folder, with FAX_OUTBOX set to an outbox
 * subfolder, and checks the job text files left there. Each test first calls List, which writes a
 * key=value job list and also creates the body PDF and local cover page that the list names. The
 * test then starts the program with /con and /file switches. Jobs reads whatever .txt files the
 * run left in the outbox, so an empty result means nothing was sent.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>006 SendFaxxp, started with its switches on job lists made here.</summary>
    public class SendFaxxpTests
    {
        private readonly string folder = Programs.NewFolder();
        private string Outbox => Path.Combine(folder, "outbox");
        /// <summary>
        /// Gives an empty array when the outbox was never created, so the error tests can assert
        /// Empty whether or not the program made the folder.
        /// </summary>
        private string[] Jobs => Directory.Exists(Outbox) ? Directory.GetFiles(Outbox, "*.txt") : new string[0];

        private RunResult Run(params string[] switches) =>
            Programs.Run("SendFaxxp.exe", folder, new Dictionary<string, string> { { "FAX_OUTBOX", Outbox } }, switches);

        private void List(string useCoverpage, params string[] more)
        {
            File.WriteAllText(Path.Combine(folder, "body.pdf"), "%PDF-1.4");
            File.WriteAllText(Path.Combine(folder, "local.cov"), "cover");
            // Every list starts from the same full set of keys. Only the USECOVERPAGE value
            // changes between tests, and it decides whether the cover page, notes and sender name
            // reach the job.
            List<string> lines = new List<string> { "USECOVERPAGE=" + useCoverpage, "COVERPAGEFILE=local.cov",
                "COVERPAGESUBJECT=Quarterly", "COVERPAGENOTE1=first", "COVERPAGENOTE2=second", "COVERPAGENOTE3=third",
                "COVERPAGENOTE4=fourth", "COVERPAGENOTE5=fifth", "SENDERNAME=Sam", "SENDERTEL=5550100",
                "SENDERCOMPANY=Acme", "RECIPIENT=Bob", "FAXNO=999", "FAXSERVER=(local)", "PDFFILE=body.pdf" };
            // Extra lines go after the defaults, so a key such as COVERPAGEFILE or FAXSERVER can
            // appear twice. The error tests expect the later value to be used. An empty string
            // adds a blank line.
            lines.AddRange(more);
            File.WriteAllLines(Path.Combine(folder, "list.txt"), lines);
        }

        [Fact]
        public void SendsTheBodyWithTheLocalCoverPageAndNote()
        {
            List("1");
            RunResult run = Run("/con", "/file", "list.txt");
            Assert.Empty(run.Messages);
            // Carriage returns are dropped so the whole progress sequence matches with either line
            // ending.
            Assert.Contains("Get data....\nConnect fax server....\nServer connected.\nAssign fax file....\n" +
                            "Sending fax to server....\nSend to server ok.\nExiting....", run.Output.Replace("\r", ""));
            string job = File.ReadAllText(Assert.Single(Jobs));
            foreach (string field in new[] { "FaxNumber: 999", "Recipient: Bob", "SenderName: Sam", "SenderCompany: Acme",
                                             "SenderPhone: 5550100", "Subject: Quarterly", "CoverPageType: fcptLOCAL",
                                             "CoverPage: local.cov", "from body.pdf" })
                Assert.Contains(field, job);
            // The five notes follow a "Note:" line in their numbered order, one per line.
            Assert.Contains("Note:\nfirst\nsecond\nthird\nfourth\nfifth", job.Replace("\r", ""));
            // Without /del the job list is left in place.
            Assert.True(File.Exists(Path.Combine(folder, "list.txt")));
        }

        [Fact]
        public void WithoutCoverPageTheJobHasNoCoverNoteOrSenderName()
        {
            List("0");
            // A list name that holds a colon stays the value of /file.
            File.Move(Path.Combine(folder, "list.txt"), Path.Combine(folder, "list 10:30.txt"));
            Run("/con", "/file", "list 10:30.txt");
            string job = File.ReadAllText(Assert.Single(Jobs));
            Assert.Contains("SenderCompany: Acme", job);
            Assert.DoesNotContain("CoverPage:", job);
            Assert.DoesNotContain("Note:", job);
            Assert.DoesNotContain("SenderName:", job);
        }

        [Fact]
        public void DelRemovesTheListPdfTiffAndImages()
        {
            File.WriteAllText(Path.Combine(folder, "p1.bmp"), "image");
            File.WriteAllText(Path.Combine(folder, "fax.tif"), "tiff");
            List("1", "BMPFILE0=p1.bmp", "TIFFILE=fax.tif");
            Run("/con", "/file", "list.txt", "/del");
            Assert.Single(Jobs);
            // After /del only local.cov is left among the folder's files: list.txt, body.pdf,
            // p1.bmp and fax.tif are all removed. The outbox is a directory, so GetFiles does not
            // list it.
            Assert.Equal(new[] { "local.cov" }, System.Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName));
        }

        [Theory]
        [InlineData("no /con", "Invalid command line.")]
        [InlineData("no list", "No fax list found: nolist.txt")]
        [InlineData("missing image", "Unable to locate fax file=gone.bmp\nFax process aborted.")]
        [InlineData("missing cover page", "Unable to locate fax cover page file=gone.cov\nFax process aborted.")]
        [InlineData("other server", "Unable to connect the Fax Server, Please make sure the Fax Service is Running.")]
        public void ErrorsShowTheirMessageAndSendNothing(string error, string message)
        {
            // Only the case named by error adds a real line; the others add blank lines, so one
            // list shape serves every case.
            List("1", error == "missing image" ? "BMPFILE0=gone.bmp" : "",
                 error == "missing cover page" ? "COVERPAGEFILE=gone.cov" : "",
                 error == "other server" ? "FAXSERVER=faxhost.example" : "");
            RunResult run = error == "no /con" ? Run("/file", "list.txt")
                          : Run("/con", "/file", error == "no list" ? "nolist.txt" : "list.txt");
            // Checked with StartsWith because a message may carry more text after the expected
            // part.
            Assert.Contains(run.Messages, m => m.StartsWith(message));
            Assert.Empty(Jobs);
        }
    }
}
