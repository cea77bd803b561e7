/*
 * Reads a key=value file named by the file command-line argument into the form's fields, then
 * prints one label through TSCLIB_DLL in the layout that LABELSTYLE selects. Printing runs once
 * when the form loads, after which the form closes, and again on each click of the print button.
 * Fields keep whatever the last file set, so a later run changes only the keys its file names;
 * labelStyle alone is reset first.
 */
using System;
using System.Windows.Forms;

namespace PrtBarCode
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Settings are held as text and go to TSCLIB_DLL as text; they are trimmed only where
        /// used, so spaces read from the file stay in the field.
        /// </summary>
        private string labelWidth = "30";
        private string labelHeight = "25";
        private string labelStyle = "1";
        private string printerDriver = "TSC TTP-244 Plus";
        private string prtSpeed = "1.0";
        private string prtDensity = "8";
        private string prtCutter = "0";
        private string prtPeel = "0";
        private string prtDirection = "1";
        private string gapWidth = "0";
        private string gapHeight = "0";
        private string labelOffset = "0";
        private string labelReferenceX = "0";
        private string labelReferenceY = "0";
        private string labelCopies = "1";
        private string labelProdCode = "";
        private string labelCompanyName = "";
        private string labelProdPrice = "RM";
        private string labelProdDesc1 = "";
        private string labelProdDesc2 = "";
        private string labelCostCode = "";
        private string labelPriceCode = "";

        public Form1()
        {
            InitializeComponent();
            // Shows the default printer name; PrintLabel reads the box back, so an edit here is
            // used on a button click unless the file sets PRINTERNAME again.
            textBoxPrinterName.Text = printerDriver;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Prints at once on start, then closes the form.
            PrintLabel();
            Close();

        }

        private void btnPrintLabel_Click(object sender, EventArgs e)
        {
            PrintLabel();
        }

        private void PrintLabel()
        {
            // Reset so that a file without LABELSTYLE prints layout 1 rather than the style from
            // an earlier run.
            labelStyle = "1";

            string[] args = System.Environment.GetCommandLineArgs();
            CommandLine.Utility.Arguments cmdArgs = new CommandLine.Utility.Arguments(args);

            // The path comes from the file command-line argument; the reader is opened here,
            // before the using block below that disposes it.
            System.IO.StreamReader file = new System.IO.StreamReader(cmdArgs["file"]);
            string strLine;
            string tmpValue;

            // The file is closed even when a line throws.
            using (file)
            while ((strLine = file.ReadLine()) != null)
            {
                string[] strLinePairs;
                char[] charDelim = new char[] { '=' };

                // Splitting on every '=' keeps only the text up to a second '=', so a=b=c reads as
                // key a, value b. A line with no '=' gives one part, and reading its value throws
                // only if the whole line matches a key.
                strLinePairs = strLine.Split(charDelim);
                tmpValue = strLinePairs[0];

                tmpValue = tmpValue.ToUpper();

                // Keys match after ToUpper and Trim, so ' copies' and COPIES are the same; unknown
                // keys and blank lines are skipped, and a key given twice keeps its last value.
                if (tmpValue.Trim() == "LABELWIDTH")
                    labelWidth = strLinePairs[1];
                else if (tmpValue.Trim() == "PRINTERNAME")
                    textBoxPrinterName.Text = strLinePairs[1];
                else if (tmpValue.Trim() == "LABELHEIGHT")
                    labelHeight = strLinePairs[1];
                else if (tmpValue.Trim() == "LABELSTYLE")
                    labelStyle = strLinePairs[1];
                else if (tmpValue.Trim() == "DENSITY")
                    prtDensity = strLinePairs[1];
                else if (tmpValue.Trim() == "SPEED")
                    prtSpeed = strLinePairs[1];
                else if (tmpValue.Trim() == "CUTTER")
                    prtCutter = strLinePairs[1];
                else if (tmpValue.Trim() == "PEEL")
                    prtPeel = strLinePairs[1];
                else if (tmpValue.Trim() == "DIRECTION")
                    prtDirection = strLinePairs[1];
                else if (tmpValue.Trim() == "GAPWIDTH")
                    gapWidth = strLinePairs[1];
                else if (tmpValue.Trim() == "GAPHEIGHT")
                    gapHeight = strLinePairs[1];
                else if (tmpValue.Trim() == "OFFSET")
                    labelOffset = strLinePairs[1];
                else if (tmpValue.Trim() == "REFERENCEX")
                    labelReferenceX = strLinePairs[1];
                else if (tmpValue.Trim() == "REFERENCEY")
                    labelReferenceY = strLinePairs[1];
                else if (tmpValue.Trim() == "COPIES")
                    labelCopies = strLinePairs[1];
                else if (tmpValue.Trim() == "PRODUCTCODE")
                    labelProdCode = strLinePairs[1];
                else if (tmpValue.Trim() == "COMPANYNAME")
                    labelCompanyName = strLinePairs[1];
                else if (tmpValue.Trim() == "PRICE")
                    labelProdPrice = strLinePairs[1];
                else if (tmpValue.Trim() == "PRODUCTDESC1")
                    labelProdDesc1 = strLinePairs[1];
                else if (tmpValue.Trim() == "PRODUCTDESC2")
                    labelProdDesc2 = strLinePairs[1];
                else if (tmpValue.Trim() == "INTERNALCOSTCODE")
                    labelCostCode = strLinePairs[1];
                else if (tmpValue.Trim() == "INTERNALPRICECODE")
                    labelPriceCode = strLinePairs[1];
            }

            printerDriver = textBoxPrinterName.Text;

            // At most one branch matches: 1, 2 and 3 share the SetLabelStyle3 layout, 30 and 31
            // share SetLabelStyle30, 20 uses SetLabelStyle20, and any other value prints nothing.
            if (labelStyle.Trim() == "3")
            {
                SetLabelStyle3();
            }
            if (labelStyle.Trim() == "2")
            {
                SetLabelStyle3();
            }
            if (labelStyle.Trim() == "1")
            {
                SetLabelStyle3();
            }
            if (labelStyle.Trim() == "20")
            {
                SetLabelStyle20();
            }
            if (labelStyle.Trim() == "30")
            {
                SetLabelStyle30();
            }
            if (labelStyle.Trim() == "31")
            {
                SetLabelStyle30();
            }
        }

        private void SetLabelStyle3()
        {
            // Calls run in the order open, set up, clear, draw, print, close; setup takes label
            // size, speed, density and gap height, with two arguments fixed at "0".
            TSCLIB_DLL.openport(printerDriver.Trim());
            TSCLIB_DLL.setup(labelWidth.Trim(), labelHeight.Trim(), prtSpeed.Trim(), prtDensity.Trim(), "0", gapHeight.Trim(), "0");
            TSCLIB_DLL.clearbuffer();
            // Rows run down the label: company name at y 10, price at 28 in size 32, descriptions
            // at 63 and 80, and the product code barcode at 100, just under the second description
            // (80 + 18 = 98).
            TSCLIB_DLL.barcode("20", "100", "128", "52", "1", "0", "2", "2", labelProdCode.Trim());
            TSCLIB_DLL.windowsfont(20, 10, 18, 0, 0, 0, "ARIAL", labelCompanyName.Trim());
            TSCLIB_DLL.windowsfont(20, 28, 32, 0, 0, 0, "ARIAL", labelProdPrice.Trim());
            TSCLIB_DLL.windowsfont(20, 63, 18, 0, 0, 0, "ARIAL", labelProdDesc1.Trim());
            TSCLIB_DLL.windowsfont(20, 80, 18, 0, 0, 0, "ARIAL", labelProdDesc2.Trim());
            TSCLIB_DLL.printlabel("1", labelCopies.Trim());
            TSCLIB_DLL.closeport();
        }

        private void SetLabelStyle20()
        {
            TSCLIB_DLL.openport(printerDriver.Trim());
            TSCLIB_DLL.setup(labelWidth.Trim(), labelHeight.Trim(), prtSpeed.Trim(), prtDensity.Trim(), "0", gapHeight.Trim(), "0");
            TSCLIB_DLL.clearbuffer();
            TSCLIB_DLL.barcode("20", "120", "128", "52", "1", "0", "2", "2", labelProdCode.Trim());
            TSCLIB_DLL.windowsfont(20, 10, 18, 0, 0, 0, "ARIAL", labelCompanyName.Trim());
            TSCLIB_DLL.windowsfont(20, 28, 32, 0, 0, 0, "ARIAL", labelProdPrice.Trim());
            TSCLIB_DLL.windowsfont(20, 63, 18, 0, 0, 0, "ARIAL", labelProdDesc1.Trim());
            TSCLIB_DLL.windowsfont(20, 80, 18, 0, 0, 0, "ARIAL", labelProdDesc2.Trim());
            // This extra row joins the two codes, so A1 and B2 give 'A1 / B2'; at size 18 it ends
            // near 118, and the barcode here starts at 120 rather than 100.
            TSCLIB_DLL.windowsfont(20, 100, 18, 0, 0, 0, "ARIAL", labelCostCode.Trim() + " / " + labelPriceCode.Trim());
            TSCLIB_DLL.printlabel("1", labelCopies.Trim());
            TSCLIB_DLL.closeport();
        }

        private void SetLabelStyle30()
        {
            TSCLIB_DLL.openport(printerDriver.Trim());
            TSCLIB_DLL.setup(labelWidth.Trim(), labelHeight.Trim(), prtSpeed.Trim(), prtDensity.Trim(), "0", gapHeight.Trim(), "0");
            TSCLIB_DLL.clearbuffer();
            TSCLIB_DLL.barcode("20", "100", "128", "52", "1", "0", "2", "2", labelProdCode.Trim());
            // Same positions as SetLabelStyle3 without company name and price, so rows 10 and 28
            // stay blank.
            TSCLIB_DLL.windowsfont(20, 63, 18, 0, 0, 0, "ARIAL", labelProdDesc1.Trim());
            TSCLIB_DLL.windowsfont(20, 80, 18, 0, 0, 0, "ARIAL", labelProdDesc2.Trim());
            TSCLIB_DLL.printlabel("1", labelCopies.Trim());
            TSCLIB_DLL.closeport();
        }
    }
}
