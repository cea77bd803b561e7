/*
 * Prints the rich text box text on a custom page, either at once when the prtpos0 argument is
 * present, after which the form closes, or from buttons that open a print dialog or a preview. All
 * paths share one PrintDocument, whose PrintPage handler draws the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using CommandLine.Utility;

namespace PrtBarCode
{
    public partial class FormPrint : Form
    {
        private string[] arguments;
        private Arguments CommandLine;

        public FormPrint()
        {
            InitializeComponent();

            arguments = Environment.GetCommandLineArgs();
            this.CommandLine = new Arguments(arguments);
        }

        private void FormPrint_Load(object sender, EventArgs e)
        {
            // Only whether the argument is present is tested; its value is not read.
            if (this.CommandLine["prtpos0"] != null)
            {
                PrintPOS0();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            printDialog1.Document = printDocument1;

            // PaperSize is in hundredths of an inch, so 1000 by 1000 asks for a page 10 inches square.
            printDocument1.DefaultPageSettings.PaperSize = new PaperSize("Custom", 1000, 1000);
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            printPreviewDialog1.Document = printDocument1;

            printDocument1.DefaultPageSettings.PaperSize = new PaperSize("Custom", 1000, 1000);
            printPreviewDialog1.ShowDialog();
        }

        private void PrintPOS0()
        {
            printDocument1.DefaultPageSettings.PaperSize = new PaperSize("Custom", 1000, 1000);

            // Prints with no dialog, so the document's default printer settings apply.
            printDocument1.Print();
            Close();
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawString(richTextBox1.Text, richTextBox1.Font, Brushes.Black, 100, 20);
            // Set after DrawString, so it affects only drawing done later on this Graphics, not
            // the text above.
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
        }
    }
}
