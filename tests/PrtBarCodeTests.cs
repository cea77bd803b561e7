/*
 * Runs PrtBarCode.exe under Runner and checks what it sends out. Label jobs are read back from the
 * port file written in the test folder, which is named after PRINTERNAME. Text jobs are found as
 * new PDFs in ~/PDF and read with poppler-utils. The preview test instead builds FormPrint in this
 * process and counts drawn pixels in the preview dialog, which a DialogWatcher reaches and then
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PrtBarCode;
using Xunit;

namespace Tests
{
    /// <summary>003 PrtBarCode: labels through the TSC stand-in's port file, text through CUPS.</summary>
    public class PrtBarCodeTests
    {
        private readonly string folder = Programs.NewFolder();

        /// <summary>
        /// Writes label.txt with PRINTERNAME first and the given keys after it, then runs the
        /// program with TSC_PORT_DIR set to the test folder and reads the port file named after the
        /// printer. If no file was written, this returns an empty array.
        /// </summary>
        private string[] PrintLabel(params string[] lines)
        {
            File.WriteAllLines(Path.Combine(folder, "label.txt"), new[] { "PRINTERNAME=Shelf printer" }.Concat(lines));
            Programs.Run("PrtBarCode.exe", folder, new Dictionary<string, string> { { "TSC_PORT_DIR", folder } }, "/file", "label.txt");
            string port = Path.Combine(folder, "Shelf printer");
            return File.Exists(port) ? File.ReadAllLines(port) : new string[0];
        }

        private static readonly string[] Label =
        {
            "PRODUCTCODE=ABC123", "COMPANYNAME=Acme", "PRICE=RM 9.90", "PRODUCTDESC1=Blue pen", "PRODUCTDESC2=Pack of 3",
            "COPIES=2", "LABELWIDTH=40", "LABELHEIGHT=30", "SPEED=2", "DENSITY=10", "GAPHEIGHT=3",
            "INTERNALCOSTCODE=C1", "INTERNALPRICECODE=P2",
        };

        /// <summary>
        /// These are the lines every label starts with, built from Label. For example,
        /// LABELWIDTH=40 and LABELHEIGHT=30 give "SIZE 40 mm, 30 mm", and GAPHEIGHT=3 gives "GAP 3
        /// mm, 0 mm".
        /// </summary>
        private static readonly string[] Setup = { "SIZE 40 mm, 30 mm", "GAP 3 mm, 0 mm", "SPEED 2", "DENSITY 10", "CLS" };

        [Fact]
        public void LabelFilePrintsSetupBarcodeTextAndCopies()
        {
            string[] port = PrintLabel(Label.Concat(new[] { "LABELSTYLE=1" }).ToArray());
            // COPIES=2 ends the job as "PRINT 1,2". Between setup and print come the barcode and
            // the four text lines, in that order.
            Assert.Equal(Setup.Concat(new[]
            {
                "BARCODE 20,100,\"128\",52,1,0,2,2,\"ABC123\"",
                "WINDOWSFONT 20,10,18,0,0,0,\"ARIAL\",\"Acme\"",
                "WINDOWSFONT 20,28,32,0,0,0,\"ARIAL\",\"RM 9.90\"",
                "WINDOWSFONT 20,63,18,0,0,0,\"ARIAL\",\"Blue pen\"",
                "WINDOWSFONT 20,80,18,0,0,0,\"ARIAL\",\"Pack of 3\"",
                "PRINT 1,2",
            }), port);
        }

        /// <summary>
        /// afterSetup counts the lines after the five setup lines: styles 2 and 3 give 6, style 20
        /// gives 7, and styles 30 and 31 give 4. Style 4 writes no port file at all.
        /// </summary>
        [Theory]
        [InlineData("2", 6)]
        [InlineData("3", 6)]
        [InlineData("20", 7)]
        [InlineData("30", 4)]
        [InlineData("31", 4)]
        [InlineData("4", 0)]
        public void StylesChooseTheLayout(string style, int afterSetup)
        {
            string[] port = PrintLabel(Label.Concat(new[] { "LABELSTYLE=" + style }).ToArray());
            if (afterSetup == 0)
            {
                Assert.Empty(port);
                return;
            }
            Assert.Equal(Setup, port.Take(5));
            Assert.Equal(afterSetup, port.Length - 5);
            // Only style 20 puts the barcode at 20,120; every other style puts it at 20,100, and
            // it is always the first line after setup.
            Assert.Equal(style == "20" ? "BARCODE 20,120,\"128\",52,1,0,2,2,\"ABC123\"" : "BARCODE 20,100,\"128\",52,1,0,2,2,\"ABC123\"", port[5]);
            // Styles 30 and 31 leave out both company and price. "3" also starts with 3 but keeps
            // them, hence the extra inequality.
            Assert.Equal(style.StartsWith("3") && style != "3", !port.Any(l => l.Contains("Acme") || l.Contains("RM 9.90")));
            // Only style 20 prints the two internal codes, joined as "C1 / P2".
            Assert.Equal(style == "20", port.Contains("WINDOWSFONT 20,100,18,0,0,0,\"ARIAL\",\"C1 / P2\""));
            Assert.Equal("PRINT 1,2", port.Last());
        }

        [Fact]
        public void KeysLeftOutKeepTheDefaults()
        {
            // With only PRODUCTCODE given, the job falls back to a 30 by 25 mm label, no gap,
            // speed "1.0" and density 8. The price line reads just "RM" and one copy is printed.
            string[] port = PrintLabel("PRODUCTCODE=X1");
            Assert.Equal(new[] { "SIZE 30 mm, 25 mm", "GAP 0 mm, 0 mm", "SPEED 1.0", "DENSITY 8", "CLS" }, port.Take(5));
            Assert.Contains("WINDOWSFONT 20,28,32,0,0,0,\"ARIAL\",\"RM\"", port);
            Assert.Equal("PRINT 1,1", port.Last());
        }

        private static string PdfFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        private static string[] Pdfs() => Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];

        /// <summary>
        /// Polls up to 100 times, 200 ms apart (about 20 seconds), for a PDF that was not listed
        /// before the print. Returns null if none appears.
        /// </summary>
        private static string NewPdf(string[] before)
        {
            for (int i = 0; i < 100; i++)
            {
                string pdf = Pdfs().Except(before).FirstOrDefault();
                if (pdf != null)
                    return pdf;
                Thread.Sleep(200);
            }
            return null;
        }

        /// <summary>What a poppler-utils tool (Debian) prints for a PDF, once it reads it whole.</summary>
        private static string Poppler(string tool, string pdf)
        {
            // Retries every 200 ms while the tool fails, since the PDF may still be being written.
            // The 51st attempt returns whatever was printed, even on failure.
            for (int i = 0; ; i++)
            {
                // pdftotext gets "-" after the file so that its text comes out on standard output;
                // pdfinfo needs only the file.
                ProcessStartInfo start = new ProcessStartInfo(tool, "\"" + pdf + (tool == "pdftotext" ? "\" -" : "\""))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                };
                using (Process process = Process.Start(start))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode == 0 || i == 50)
                        return output;
                }
                Thread.Sleep(200);
            }
        }

        [Theory]
        [InlineData("btnPrint")]
        [InlineData("/prtpos0")]
        public void TextIsPrintedToThePrinter(string how)
        {
            string[] before = Pdfs();
            Dictionary<string, string> environment = new Dictionary<string, string>();
            RunResult run;
            // /prtpos0 prints with no typing or click. Otherwise Runner types into richTextBox1
            // and clicks btnPrint, and Runner's watcher reports and answers the print dialog that
            // opens.
            if (how == "/prtpos0")
                run = Programs.Run("PrtBarCode.exe", folder, environment, how);
            else
            {
                environment["RUNNER_CLICK"] = how;
                environment["RUNNER_SET"] = "richTextBox1=Receipt 42";
                run = Programs.Run("PrtBarCode.exe", folder, environment);
                Assert.Contains("Dialog: DialogForm Print", run.Output);
            }
            string pdf = NewPdf(before);
            Assert.NotNull(pdf);
            // A page 10 inches square; the text typed into the window (none with /prtpos0) is on it.
            Assert.Contains("Page size:       720 x 720 pts", Poppler("pdfinfo", pdf));
            Assert.Equal(how == "btnPrint" ? "Receipt 42" : "", Poppler("pdftotext", pdf).Trim());
        }

        [Fact]
        public void PrintPreviewShowsTheText()
        {
            // Compares against an empty preview rather than a fixed count, so only the pixels the
            // text adds decide the result.
            Assert.True(MarksInThePreview("Receipt 42") > MarksInThePreview(""));
        }

        /// <summary>
        /// Types the text and clicks Print Preview: the pixels of the preview shown that are neither
        /// its background nor white.
        /// </summary>
        private static int MarksInThePreview(string text)
        {
            // Set inside Answer, which the watcher calls while the preview dialog is up. Answer
            // returns false, so the watcher then handles the dialog as usual and the click
            // returns.
            int marks = 0;
            using (FormPrint form = new FormPrint())
            using (new DialogWatcher { Answer = dialog => { marks = Marks(DialogWatcher.Find<PrintPreviewControl>(dialog, c => true)); return false; } })
            {
                form.Show();
                // Find searches nested controls too. The PerformClick that follows blocks inside
                // the preview dialog's loop until the watcher closes it, so marks is set before
                // the using blocks end.
                form.Controls.Find("richTextBox1", true)[0].Text = text;
                ((Button)form.Controls.Find("btnPrintPreview", true)[0]).PerformClick();
            }
            return marks;
        }

        private static int Marks(PrintPreviewControl preview)
        {
            int marks = 0;
            using (Bitmap shown = new Bitmap(preview.Width, preview.Height))
            {
                preview.DrawToBitmap(shown, new Rectangle(Point.Empty, preview.Size));
                // The top-left pixel is taken as the background colour. Every pixel that is
                // neither that colour nor white is counted.
                int background = shown.GetPixel(0, 0).ToArgb();
                for (int x = 0; x < shown.Width; x++)
                    for (int y = 0; y < shown.Height; y++)
                    {
                        int pixel = shown.GetPixel(x, y).ToArgb();
                        if (pixel != background && pixel != Color.White.ToArgb())
                            marks++;
                    }
            }
            return marks;
        }
    }
}
