/*
 * Drives SendFaxc.exe under Runner against job lists and images written into a fresh folder, with
 * FAX_OUTBOX set to an outbox subfolder. It then checks the job text files and copies written
 * there, and the message boxes shown. The drag-and-drop test instead builds Form1 in this process,
 * raises its drag handlers through reflection, and lets a DialogWatcher name the saved file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>005 SendFaxc, started with its switches on job lists made here.</summary>
    public class SendFaxcTests
    {
        private readonly string folder = Programs.NewFolder();
        private string Outbox => Path.Combine(folder, "outbox");

        /// <summary>
        /// A 40 by 30 bitmap of a single colour, saved as BMP, so pages can be told apart by one
        /// pixel.
        /// </summary>
        private void Image(string name, Color color)
        {
            using (Bitmap bitmap = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(Path.Combine(folder, name), ImageFormat.Bmp);
            }
        }

        private void List(params string[] lines) => File.WriteAllLines(Path.Combine(folder, "list.txt"), lines);

        /// <summary>
        /// RUNNER_CLICK is set only when a button is named; without it Runner clicks nothing.
        /// </summary>
        private RunResult Run(string click, params string[] switches)
        {
            Dictionary<string, string> environment = new Dictionary<string, string> { { "FAX_OUTBOX", Outbox } };
            if (click != null) environment["RUNNER_CLICK"] = click;
            return Programs.Run("SendFaxc.exe", folder, environment, switches);
        }

        /// <summary>
        /// Each sent fax leaves one .txt job here. A missing outbox counts as no jobs.
        /// </summary>
        private string[] Jobs => Directory.Exists(Outbox) ? Directory.GetFiles(Outbox, "*.txt") : new string[0];

        /// <summary>
        /// Two pages, white then yellow, which the program merges into merged.tif.
        /// </summary>
        private void ImageJob()
        {
            Image("p1.bmp", Color.White);
            Image("p2.bmp", Color.Yellow);
            List("RECIPIENT=Ann Lee", "FAXNO=5551234", "FAXSERVER=(local)", "SENDERCOMPANY=Acme",
                 "BMPFILE0=p1.bmp", "BMPFILE1=p2.bmp", "TIFFILE=merged.tif");
        }

        /// <summary>
        /// Counts frames along the page dimension, one frame per fax page.
        /// </summary>
        private static int Pages(string tif)
        {
            using (Image image = System.Drawing.Image.FromFile(tif))
                return image.GetFrameCount(FrameDimension.Page);
        }

        [Fact]
        public void WindowShowsTheListAndSendFaxSendsTheMergedTiff()
        {
            ImageJob();
            // Runner prints the text boxes as "Control:" lines just before clicking btnSendFax, so
            // these lines show what the window filled in from the list.
            RunResult run = Run("btnSendFax", "/file", "list.txt", "/gui");
            Assert.Contains("Control: textBoxRecipientName=Ann Lee", run.Output);
            Assert.Contains("Control: textBoxRecipientFax=5551234", run.Output);
            Assert.Contains("Control: textBoxFaxServer=(local)", run.Output);
            Assert.Contains("Control: textBoxSenderCompany=Acme", run.Output);
            Assert.Empty(run.Messages);
            string job = File.ReadAllText(Assert.Single(Jobs));
            Assert.Contains("FaxNumber: 5551234", job);
            Assert.Contains("Recipient: Ann Lee", job);
            Assert.Contains("SenderCompany: Acme", job);
            Assert.Contains("from merged.tif", job);
            // Both the merged file in the folder and the copy in the outbox hold two pages.
            Assert.Equal(2, Pages(Path.Combine(folder, "merged.tif")));
            Assert.Equal(2, Pages(Directory.GetFiles(Outbox, "*.tif").Single()));
        }

        [Fact]
        public void WithoutGuiSendsAtOnceAndDelRemovesTheFiles()
        {
            ImageJob();
            // Without /gui nothing is clicked and the fax goes out at once. With /del the folder
            // must be left with no files: the list, the images and the merged TIFF are removed,
            // while the outbox, being a subfolder, stays.
            RunResult run = Run(null, "/file", "list.txt", "/del");
            Assert.Empty(run.Messages);
            Assert.Single(Jobs);
            Assert.Single(Directory.GetFiles(Outbox, "*.tif"));
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void DroppedImagesAreAcceptedAndWrittenInOrderAsOneTiff()
        {
            Image("p1.bmp", Color.White);
            Image("p2.bmp", Color.Yellow);
            // A non-image file, used to check that such a drag is refused.
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
            string tif = Path.Combine(folder, "dropped.tif");
            // The watcher types tif into the save dialog's file name box and presses its OK
            // button.
            using (SendFaxc.Form1 form = new SendFaxc.Form1())
            using (new DialogWatcher { FileName = tif })
            {
                Assert.Equal(DragDropEffects.None, Drag(form, "OnDragEnter", "notes.txt"));
                Assert.Equal(DragDropEffects.Copy, Drag(form, "OnDragEnter", "p1.bmp", "p2.bmp"));
                Drag(form, "OnDragDrop", "p1.bmp", "p2.bmp");
            }
            Assert.Equal(2, Pages(tif));
            using (Bitmap pages = new Bitmap(tif))
            {
                // Frame 1 is the second page; yellow there shows that the drop order was kept.
                pages.SelectActiveFrame(FrameDimension.Page, 1);
                Assert.Equal(Color.Yellow.ToArgb(), pages.GetPixel(0, 0).ToArgb());
            }
        }

        /// <summary>Raises a drag event on the form as Windows Forms does, with these files; returns its effect.</summary>
        private DragDropEffects Drag(Form form, string raise, params string[] files)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, files.Select(f => Path.Combine(folder, f)).ToArray());
            // No keys are held, the point is 0,0, all effects are allowed and the starting effect
            // is None, so any other returned effect was set by the handler.
            DragEventArgs drag = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            // OnDragEnter and OnDragDrop are protected members of Control. Calling them through
            // reflection raises the form's own DragEnter and DragDrop events.
            typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { drag });
            return drag.Effect;
        }

        [Theory]
        [InlineData("/con")]
        [InlineData(null)]
        public void PdfFileIsSentInConsoleAndWindowMode(string mode)
        {
            // The file holds only a PDF header line, since the program just has to pass the file
            // on.
            File.WriteAllText(Path.Combine(folder, "doc.pdf"), "%PDF-1.4");
            List("RECIPIENT=Bob", "FAXNO=777", "FAXSERVER=(local)", "SENDERCOMPANY=Acme", "PDFFILE=doc.pdf");
            // A list name that holds a colon stays the value of /file.
            File.Move(Path.Combine(folder, "list.txt"), Path.Combine(folder, "list 10:30.txt"));
            // A null mode runs the program with no mode switch at all.
            RunResult run = mode == null ? Run(null, "/file", "list 10:30.txt") : Run(null, mode, "/file", "list 10:30.txt");
            Assert.Empty(run.Messages);
            string job = File.ReadAllText(Assert.Single(Jobs));
            Assert.Contains("FaxNumber: 777", job);
            Assert.Contains("from doc.pdf", job);
            Assert.Single(Directory.GetFiles(Outbox, "*.pdf"));
            // A PDF job produces no merged TIFF.
            Assert.False(File.Exists(Path.Combine(folder, "merged.tif")));
        }

        /// <summary>
        /// Each error is tried both with /con and with no mode switch, and must show the same
        /// message either way.
        /// </summary>
        [Theory]
        [InlineData("/con", "missing list", "No fax list found: nolist.txt")]
        [InlineData(null, "missing list", "No fax list found: nolist.txt")]
        [InlineData("/con", "missing image", "Unable to locate fax file=gone.bmp\nFax process aborted.")]
        [InlineData(null, "missing image", "Unable to locate fax file=gone.bmp\nFax process aborted.")]
        [InlineData("/con", "other server", "Unable to connect the Fax Server")]
        [InlineData(null, "other server", "Unable to connect the Fax Server")]
        public void ErrorsShowTheirMessageAndSendNothing(string mode, string error, string message)
        {
            File.WriteAllText(Path.Combine(folder, "doc.pdf"), "%PDF-1.4");
            Image("p1.bmp", Color.White);
            // The list changes with the case: either a second image that does not exist, or a fax
            // server other than (local).
            List("FAXNO=777", "PDFFILE=doc.pdf", "BMPFILE0=p1.bmp",
                 error == "missing image" ? "BMPFILE1=gone.bmp" : "RECIPIENT=Bob",
                 error == "other server" ? "FAXSERVER=faxhost.example" : "FAXSERVER=(local)");
            string list = error == "missing list" ? "nolist.txt" : "list.txt";
            RunResult run = mode == null ? Run(null, "/file", list) : Run(null, mode, "/file", list);
            // Uses StartsWith because a message may continue past the expected text.
            Assert.Contains(run.Messages, m => m.StartsWith(message));
            // No job file may be written once an error has been shown.
            Assert.Empty(Jobs);
        }
    }
}
