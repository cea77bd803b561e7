/*
 * Shows the clipboard's text, already converted to comma-separated form, in a read-only box, and
 * hands it back through public fields when a paste button is pressed. Load does the conversion;
 * Accept copies the text, the label layout and the paste kind into the fields and closes with OK.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace TelriNo
{
    /// <summary>
    /// Paste from Excel: takes the cells that Excel put on the clipboard (tab-separated rows) and
    /// turns them into the comma-separated text that Quick Edit reads, labels quoted. retVal is 0
    /// when the user pasted, 1 when cancelled; cnvType 2 means paste and convert to the grid at
    /// once, 1 paste only; CSVDataFormat is the label layout chosen on the Settings tab.
    /// </summary>
    public class FormExcelClipboard : Form
    {
        /// <summary>
        /// Starts at 1 and only Accept sets 0, so closing through Cancel, Escape or the window's
        /// close box reads as cancelled.
        /// </summary>
        public int retVal = 1;
        public int cnvType = 1;
        public int CSVDataFormat = 0;
        public string ExcelData = "";

        private TabControl tabControl;
        private TabPage tabPastePage;
        private TabPage tabSettingsPage;
        private TextBox textBoxData;
        private RadioButton rbLabel0;
        private RadioButton rbLabel1;
        private Button btnPaste;
        private Button btnPasteConvert;
        private Button btnCancel;

        public FormExcelClipboard()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.tabPastePage = new TabPage("Clipboard data");
            this.tabSettingsPage = new TabPage("Settings");
            this.textBoxData = new TextBox();
            this.rbLabel0 = new RadioButton();
            this.rbLabel1 = new RadioButton();
            this.btnPaste = new Button();
            this.btnPasteConvert = new Button();
            this.btnCancel = new Button();

            this.textBoxData.Multiline = true;
            this.textBoxData.ReadOnly = true;
            this.textBoxData.ScrollBars = ScrollBars.Both;
            this.textBoxData.WordWrap = false;
            this.textBoxData.Dock = DockStyle.Fill;
            this.textBoxData.Name = "textBoxData";
            this.tabPastePage.Controls.Add(this.textBoxData);

            this.rbLabel0.Text = "First row is label";
            this.rbLabel0.Name = "rbLabel0";
            this.rbLabel0.Checked = true;
            this.rbLabel0.AutoSize = true;
            this.rbLabel0.Location = new System.Drawing.Point(12, 16);
            this.rbLabel1.Text = "First data element of each row is label";
            this.rbLabel1.Name = "rbLabel1";
            this.rbLabel1.AutoSize = true;
            this.rbLabel1.Location = new System.Drawing.Point(12, 44);
            this.tabSettingsPage.Controls.Add(this.rbLabel0);
            this.tabSettingsPage.Controls.Add(this.rbLabel1);

            this.tabControl.Controls.Add(this.tabPastePage);
            this.tabControl.Controls.Add(this.tabSettingsPage);
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Size = new System.Drawing.Size(464, 250);
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.btnPaste.Text = "Paste";
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Location = new System.Drawing.Point(176, 266);
            this.btnPaste.Size = new System.Drawing.Size(90, 25);
            this.btnPaste.Click += new EventHandler(this.btnPaste_Click);
            this.btnPasteConvert.Text = "Paste and convert";
            this.btnPasteConvert.Name = "btnPasteConvert";
            this.btnPasteConvert.Location = new System.Drawing.Point(272, 266);
            this.btnPasteConvert.Size = new System.Drawing.Size(110, 25);
            this.btnPasteConvert.Click += new EventHandler(this.btnPasteConvert_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(388, 266);
            this.btnCancel.Size = new System.Drawing.Size(84, 25);

            this.AcceptButton = this.btnPaste;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.btnPasteConvert);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Paste from Excel";
            this.Load += new EventHandler(this.FormExcelClipboard_Load);
        }

        private void FormExcelClipboard_Load(object sender, EventArgs e)
        {
            textBoxData.Text = ConvertExcelText(Clipboard.GetText());
        }

        /// <summary>
        /// Tab-separated rows become comma-separated ones; a cell that is not a number is quoted,
        /// and blank rows are dropped.
        /// </summary>
        public static string ConvertExcelText(string pText)
        {
            StringBuilder csv = new StringBuilder();
            // CRLF pairs become LF before splitting; blank or whitespace-only lines, including the
            // empty piece a trailing newline leaves, are skipped.
            foreach (string line in (pText ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                if (line.Trim() == "")
                    continue;
                string[] cells = line.Split('\t');
                for (int i = 0; i < cells.Length; i++)
                {
                    double number;
                    if (i > 0)
                        csv.Append(',');
                    // Numbers, as the current culture parses them, go out trimmed and unquoted;
                    // other cells keep their spaces and have quotes doubled. Example: the
                    // tab-separated row Name, 12, "x" gives "Name",12,"""x""".
                    if (double.TryParse(cells[i].Trim(), out number))
                        csv.Append(cells[i].Trim());
                    else
                        csv.Append('"').Append(cells[i].Replace("\"", "\"\"")).Append('"');
                }
                csv.Append(Environment.NewLine);
            }
            return csv.ToString();
        }

        private void Accept(int pCnvType)
        {
            // The converted text shown in the box is returned, not the raw clipboard text.
            ExcelData = textBoxData.Text;
            CSVDataFormat = rbLabel1.Checked ? 1 : 0;
            cnvType = pCnvType;
            retVal = 0;
            // Setting OK lets a ShowDialog caller tell a paste from a cancel without reading
            // retVal.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            Accept(1);
        }

        private void btnPasteConvert_Click(object sender, EventArgs e)
        {
            Accept(2);
        }
    }
}
