/*
 * Sends one fax through the fax service's COM interface, using settings from a KEY=VALUE list file
 * named on the command line. On load the form fills default field values, lets ParseInputFile
 * overwrite them and collect image paths, then either sends at once and closes or, with the gui
 * switch, waits for the Send Fax button. Sending first joins the collected images into one
 * multi-page TIFF through WriteTif, unless a PDF was named, and hands that file to SendFax.
 * Closing the form removes the list file, the TIFF and the images when the del switch was given.
 * Dropping image files on the form writes them into a TIFF chosen in a save dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommandLine.Utility;
using System.Drawing.Imaging;
using FAXCOMLib;
using BitMiracle.LibTiff.Classic;

namespace SendFaxc
{
    public class Form1 : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSendFax;
        private System.Windows.Forms.Label labelRecipientName;
        private System.Windows.Forms.Label labelRecipientFax;
        private System.Windows.Forms.TextBox textBoxRecipientName;
        private System.Windows.Forms.TextBox textBoxRecipientFax;
        private System.Windows.Forms.Label labelFaxServer;
        private System.Windows.Forms.TextBox textBoxFaxServer;
        private System.Windows.Forms.Label labelSenderCompany;
        private System.Windows.Forms.TextBox textBoxSenderCompany;
        /// <summary>
        /// Path of the list file from the file switch; it stays null when no arguments are given,
        /// which ParseInputFile reports as a missing list.
        /// </summary>
        public string lsFileName;
        /// <summary>
        /// 0 sends a TIFF built from the bmpFile images; 1, set by a PDFFILE line, sends pdfFile as
        /// it is.
        /// </summary>
        public int fileType;
        /// <summary>
        /// Output of ConvertToTif and the file sent when fileType is 0; a TIFFILE line replaces
        /// this default path.
        /// </summary>
        public string tifFile = @"c:\tmp\test.tif";
        public string pdfFile = @"c:\tmp\test.pdf";
        /// <summary>
        /// Image paths in the order their BMPFILEn lines appear, packed from index 0; unused slots
        /// stay null and are skipped by ConvertToTif and DeleteTempFile.
        /// </summary>
        public string[] bmpFile = new string[100];
        /// <summary>
        /// Next free slot in bmpFile, and so the count of images collected so far.
        /// </summary>
        public int ix;
        /// <summary>
        /// Set to 1 by the del switch; DeleteTempFile does nothing otherwise.
        /// </summary>
        public int deleteDBFile;
        /// <summary>
        /// Set to 1 by the gui switch; 0 makes Form1_Load send without waiting for the user.
        /// </summary>
        public int guiMode;
        /// <summary>
        /// Releases the designer components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the button, load, closing and drag events; AllowDrop must
        /// stay true for Form1_DragEnter and Form1_DragDrop to fire.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnSendFax = new System.Windows.Forms.Button();
            this.labelRecipientName = new System.Windows.Forms.Label();
            this.labelRecipientFax = new System.Windows.Forms.Label();
            this.textBoxRecipientName = new System.Windows.Forms.TextBox();
            this.textBoxRecipientFax = new System.Windows.Forms.TextBox();
            this.labelFaxServer = new System.Windows.Forms.Label();
            this.textBoxFaxServer = new System.Windows.Forms.TextBox();
            this.labelSenderCompany = new System.Windows.Forms.Label();
            this.textBoxSenderCompany = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnSendFax
            // 
            this.btnSendFax.Location = new System.Drawing.Point(203, 173);
            this.btnSendFax.Name = "btnSendFax";
            this.btnSendFax.Size = new System.Drawing.Size(110, 27);
            this.btnSendFax.TabIndex = 1;
            this.btnSendFax.Text = "Send Fax";
            this.btnSendFax.UseVisualStyleBackColor = true;
            this.btnSendFax.Click += new System.EventHandler(this.btnSendFax_Click);
            // 
            // labelRecipientName
            // 
            this.labelRecipientName.AutoSize = true;
            this.labelRecipientName.Location = new System.Drawing.Point(15, 19);
            this.labelRecipientName.Name = "labelRecipientName";
            this.labelRecipientName.Size = new System.Drawing.Size(84, 13);
            this.labelRecipientName.TabIndex = 2;
            this.labelRecipientName.Text = "Recipient name:";
            // 
            // labelRecipientFax
            // 
            this.labelRecipientFax.AutoSize = true;
            this.labelRecipientFax.Location = new System.Drawing.Point(15, 45);
            this.labelRecipientFax.Name = "labelRecipientFax";
            this.labelRecipientFax.Size = new System.Drawing.Size(87, 13);
            this.labelRecipientFax.TabIndex = 3;
            this.labelRecipientFax.Text = "Recipient fax no:";
            // 
            // textBoxRecipientName
            // 
            this.textBoxRecipientName.Location = new System.Drawing.Point(116, 16);
            this.textBoxRecipientName.Name = "textBoxRecipientName";
            this.textBoxRecipientName.Size = new System.Drawing.Size(376, 20);
            this.textBoxRecipientName.TabIndex = 4;
            // 
            // textBoxRecipientFax
            // 
            this.textBoxRecipientFax.Location = new System.Drawing.Point(116, 45);
            this.textBoxRecipientFax.Name = "textBoxRecipientFax";
            this.textBoxRecipientFax.Size = new System.Drawing.Size(165, 20);
            this.textBoxRecipientFax.TabIndex = 5;
            // 
            // labelFaxServer
            // 
            this.labelFaxServer.AutoSize = true;
            this.labelFaxServer.Location = new System.Drawing.Point(15, 85);
            this.labelFaxServer.Name = "labelFaxServer";
            this.labelFaxServer.Size = new System.Drawing.Size(59, 13);
            this.labelFaxServer.TabIndex = 6;
            this.labelFaxServer.Text = "Fax server:";
            // 
            // textBoxFaxServer
            // 
            this.textBoxFaxServer.Location = new System.Drawing.Point(116, 82);
            this.textBoxFaxServer.Name = "textBoxFaxServer";
            this.textBoxFaxServer.Size = new System.Drawing.Size(165, 20);
            this.textBoxFaxServer.TabIndex = 7;
            // 
            // labelSenderCompany
            // 
            this.labelSenderCompany.AutoSize = true;
            this.labelSenderCompany.Location = new System.Drawing.Point(20, 118);
            this.labelSenderCompany.Name = "labelSenderCompany";
            this.labelSenderCompany.Size = new System.Drawing.Size(119, 13);
            this.labelSenderCompany.TabIndex = 8;
            this.labelSenderCompany.Text = "Sender company name:";
            // 
            // textBoxSenderCompany
            // 
            this.textBoxSenderCompany.Location = new System.Drawing.Point(145, 115);
            this.textBoxSenderCompany.Name = "textBoxSenderCompany";
            this.textBoxSenderCompany.Size = new System.Drawing.Size(347, 20);
            this.textBoxSenderCompany.TabIndex = 9;
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 211);
            this.Controls.Add(this.textBoxSenderCompany);
            this.Controls.Add(this.labelSenderCompany);
            this.Controls.Add(this.textBoxFaxServer);
            this.Controls.Add(this.labelFaxServer);
            this.Controls.Add(this.textBoxRecipientFax);
            this.Controls.Add(this.textBoxRecipientName);
            this.Controls.Add(this.labelRecipientFax);
            this.Controls.Add(this.labelRecipientName);
            this.Controls.Add(this.btnSendFax);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form1";
            this.Text = "Send Fax";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		public Form1()
        {
            InitializeComponent();
		}        
		/************************************************************************************
		// ParseInputFile
        /************************************************************************************/
		private int ParseInputFile()
		{
			// GetCommandLineArgs puts the program path at index 0, so a length above 1 means at
			// least one switch was given.
			string [] args = System.Environment.GetCommandLineArgs();
			Arguments CommandLine= new Arguments(args);
            string tmpFile;
            int retCode=0;
			if (args.Length > 1)
			{
				lsFileName = CommandLine["file"];
				// The del and gui switches are tested only for a non-null entry, whatever value
				// they carry.
				if (CommandLine["del"] != null)
				{
					deleteDBFile = 1;
				}
				if (CommandLine["gui"] != null)
				{
					guiMode = 1;
				}
			}
			/****************************************/
			/* return exe if we have no file - EXE  */
			/****************************************/
			if (! (System.IO.File.Exists(lsFileName)))
			{
                // Also reached when no switches were given, because lsFileName is then null and
                // File.Exists returns false. Returning 1 makes Form1_Load close the form.
                try
                {
                    MessageBox.Show("No fax list found: " + lsFileName + Environment.NewLine
                        + "Fax process not completed");
                    return 1;
                }
                catch (Exception excp)
                {
                    MessageBox.Show("Create fax error: " + excp.Message +
                        Environment.NewLine + "Fax process not completed");
                    return 1;
                }
			}
			/****************************************/
			/* second parm must be in file          */
			/****************************************/
			System.IO.StreamReader stream = new System.IO.StreamReader(CommandLine["file"]);
			string line;
			string[] parts;
            string tokName;
            bool BreakFor = false;
            int ij;
			// Each line is split on '=': parts[0] is the key and parts[1] the value, so any text
			// after a second '=' is dropped. Example: 'FaxNo = 123' gives the key 'FAXNO' after
			// ToUpper and Trim, and the value ' 123' with its leading space kept.
			char[] splitter = {'='};
			ix=0;
			while ((line = stream.ReadLine()) != null)
			{
				parts = line.Split(splitter);
				if (parts != null)
				{
                    if (line != "")
                    {
                        tokName = parts[0];
                        tokName = tokName.ToUpper();
                        // Lines with no '=' or an empty value are skipped, leaving the field's
                        // earlier value in place.
                        if (parts.Length > 1 && parts[1] != null && parts[1] != "")
                        {
                            // PDFFILE is tested outside the else-if chain below; only it switches
                            // fileType, and none of the later branches match its key.
                            if (tokName.Trim() == "PDFFILE")
                            {
                                pdfFile = parts[1];
                                fileType = 1;
                            }
                            if (tokName.Trim() == "TIFFILE")
                            {
                                tifFile = parts[1];
                            }
                            else if (tokName.Trim() == "FAXNO")
                            {
                                textBoxRecipientFax.Text = parts[1];
                            }
                            else if (tokName.Trim() == "FAXSERVER")
                            {
                                textBoxFaxServer.Text = parts[1];
                            }
                            else if (tokName.Trim() == "RECIPIENT")
                            {
                                textBoxRecipientName.Text = parts[1];
                            }
                            else if (tokName.Trim() == "SENDERCOMPANY")
                            {
                                textBoxSenderCompany.Text = parts[1];
                            }
                            // Keys BMPFILE0 to BMPFILE99 are accepted, but the digit does not pick
                            // the slot: images fill bmpFile in line order. Example: BMPFILE5=a.bmp
                            // then BMPFILE2=b.bmp gives bmpFile[0]=a.bmp and bmpFile[1]=b.bmp.
                            for (ij = 0; ij < bmpFile.Length; ij++)
                            {
                                tmpFile = "BMPFILE" + ij;
                                if (tmpFile == tokName.Trim())
                                {
                                    bmpFile[ix] = parts[1];
                                    // A missing image stops reading at once and makes the method
                                    // return 1, so Form1_Load closes the form without sending.
                                    if (!System.IO.File.Exists(bmpFile[ix]))
                                    {
                                        MessageBox.Show("Unable to locate fax file=" + bmpFile[ix] + Environment.NewLine
                                            + "Fax process aborted.");
                                        retCode = 1;
                                        BreakFor = true;
                                        break;
                                    }
                                    ix++;
                                    break;
                                }
                            }
                            // Leaves the while loop; the inner break only left the for loop.
                            if (BreakFor == true) // there  is an error
                                break;
                        }
                    }
				}
			}
            stream.Close();
            if (retCode == 0)
            {
                return (0); // opened ok; start program
            }
            else
            {
                return 1; // exit program;
            }
		}
		/************************************************************************************
		// SendFax
        /************************************************************************************/
		public int SendFax(string pstrSubject, string pstrMsgFileName, string pFileName, string pRecipientName,
			string pstrFaxNumber, string pstrFaxServerName, string pSenderCompany)
        {
			FaxServer objServer;
			FaxDoc objDoc;
			// Create a new FaxServer object and connect to the Fax Server
			
            if (!System.IO.File.Exists(pFileName))
            {
                MessageBox.Show("Unable to locate fax file=" + pFileName + Environment.NewLine
                    + "Fax process aborted.");
                return 1;
            }
            // The literal (local), which Form1_Load puts in the server box by default, stands for
            // this machine.
            if (pstrFaxServerName == "(local)")
            {
                pstrFaxServerName = Environment.MachineName;
            }
            objServer = new FAXCOMLib.FaxServer();
            try
            {
                // A failed connect returns before the try/finally below, so Disconnect is only
                // called after a connection succeeded.
                objServer.Connect(pstrFaxServerName);
            }
            catch
            {

                MessageBox.Show("Unable to connect the Fax Server, Please make sure the Fax Service is Running.");
                return 1;
            }
			// Create a CreateDocument object and set the document attributes
			// The CreateDocument returns a new instance and stores it in a C# variable named "objDoc".
			try
			{
                // Any exception from creating, filling or sending the document is shown and turned
                // into a return of 1; the finally block still disconnects.
                objDoc = (FAXCOMLib.FaxDoc)objServer.CreateDocument(pFileName);
				objDoc.RecipientName = pRecipientName;
				objDoc.FaxNumber = pstrFaxNumber;
				objDoc.DisplayName="Messaging System";
				objDoc.SenderCompany=pSenderCompany;
				// SEND THE FAX!!!
				objDoc.Send();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
                return 1;
			}
			finally
			{
                // The server is disconnected whether or not the document was sent.
                objServer.Disconnect();
			}
            return 0;

		}
		/************************************************************************************
		// SendFaxMain
        /************************************************************************************/
		public void SendFaxMain()
		{
			string tFileName="";
            int ret;
            // The button is disabled and a wait cursor shown while sending; each return path below
            // restores both.
            btnSendFax.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            // With fileType 0, tifFile is rebuilt from the collected images before sending.
            if (fileType == 0)
            {
                ret = ConvertToTif();
                if (ret != 0)
                {
                    MessageBox.Show("Unable to convert to fax file. " + tifFile + Environment.NewLine
                        + "Fax process aborted.");
                    Cursor.Current = Cursors.Default;
                    btnSendFax.Enabled = true;
                    return;
                }
                tFileName = tifFile;
            }
            else if (fileType == 1)
            {
                tFileName = pdfFile;
            }
            // The form fields, filled from the list file or edited in GUI mode, supply the
            // recipient, number, server and sender company.
            ret = SendFax("Subject", "", tFileName,
                this.textBoxRecipientName.Text, this.textBoxRecipientFax.Text,
                this.textBoxFaxServer.Text, this.textBoxSenderCompany.Text);
            Cursor.Current = Cursors.Default;
            btnSendFax.Enabled = true;
            // The form only closes after a successful send; on failure it stays open in GUI mode
            // for another try.
            if (ret == 0)
                this.Close();
		}
		/************************************************************************************
		// ConvertToTif
        /************************************************************************************/
		public int ConvertToTif()
		{
			// Null slots are dropped, so only collected images become pages, in bmpFile order.
			System.Collections.Generic.List<string> pages = new System.Collections.Generic.List<string>();
			foreach (string path in bmpFile)
			{
				if (path != null)
					pages.Add(path);
			}
			// With no images nothing is written, and SendFaxMain sends whatever already sits at
			// tifFile; SendFax reports the problem if no such file exists.
			if (pages.Count > 0)
				WriteTif(pages.ToArray(), tifFile);
			return 0;
		}
		/************************************************************************************
		// WriteTif
		// Writes the images, in order, as the pages of one TIFF file. Each image is disposed
		// after its page is written, so DeleteTempFile can remove the source files.
		// (GDI+'s multi-frame SaveAdd is not implemented by Mono's libgdiplus, so the pages
		// are written with LibTiff.Net on every platform.)
        /************************************************************************************/
		private static void WriteTif(string[] files, string tifPath)
		{
			using (Tiff tif = Tiff.Open(tifPath, "w"))
			{
				// page is a short because the PAGENUMBER tag takes 16-bit values: this page's
				// zero-based index and the total page count.
				for (short page = 0; page < files.Length; page++)
				{
					using (Bitmap image = new Bitmap(files[page]))
					{
						// Every page is written as 8-bit RGB, three bytes per pixel, stored as one
						// LZW-compressed strip that covers all rows.
						int width = image.Width, height = image.Height;
						tif.SetField(TiffTag.IMAGEWIDTH, width);
						tif.SetField(TiffTag.IMAGELENGTH, height);
						tif.SetField(TiffTag.SAMPLESPERPIXEL, 3);
						tif.SetField(TiffTag.BITSPERSAMPLE, 8);
						tif.SetField(TiffTag.ORIENTATION, BitMiracle.LibTiff.Classic.Orientation.TOPLEFT);
						tif.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
						tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
						tif.SetField(TiffTag.COMPRESSION, Compression.LZW);
						tif.SetField(TiffTag.ROWSPERSTRIP, height);
						tif.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
						tif.SetField(TiffTag.PAGENUMBER, page, (short)files.Length);
						// LockBits with Format24bppRgb returns 24-bit pixels whatever the source
						// format, so the three-byte layout above holds for every input image.
						BitmapData data = image.LockBits(new Rectangle(0, 0, width, height),
							ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
						// Stride is the row length in memory, padded to a multiple of four bytes,
						// so it can exceed width * 3. Example: width 5 needs 15 bytes and has a
						// stride of 16; the swap loop stops at 15 and leaves the padding byte
						// alone.
						byte[] row = new byte[data.Stride];
						for (int y = 0; y < height; y++)
						{
							System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, data.Stride);
							// GDI+ rows are blue, green, red; TIFF wants red, green, blue.
							for (int x = 0; x < width * 3; x += 3)
							{
								byte blue = row[x];
								row[x] = row[x + 2];
								row[x + 2] = blue;
							}
							// Rows go out top to bottom, matching the TOPLEFT orientation set
							// above.
							tif.WriteScanline(row, y);
						}
						image.UnlockBits(data);
						// WriteDirectory finishes this page's directory, so the next pass of the
						// loop starts a new page in the same file.
						tif.WriteDirectory();
					}
				}
			}
		}
        /************************************************************************************
        // DeleteTempFile
        /************************************************************************************/
        private void DeleteTempFile()
        {
            // This runs on every close, so with the del switch the inputs are removed whether or
            // not the fax went out.
            if (deleteDBFile == 1)
            {
                // All the deletes share one try, so the first failure skips the remaining files
                // without any message.
                try
                {
                    File.Delete(lsFileName);
                    File.Delete(tifFile);
                    foreach (string filePath in bmpFile)
                    {
                        if (filePath != null && filePath != "")
                        {
                            File.Delete(filePath);
                        }
                    }
                }
                catch
                {

                }
            }
        }
		/************************************************************************************
		// btnSendFax_Click
        /************************************************************************************/
		public void btnSendFax_Click(object sender, System.EventArgs e)
		{
			this.SendFaxMain();
		}
		/************************************************************************************
		// Form1_DragEnter
		// DragEnter event handler is triggered when a object is dragged into the
		// control's bounds. 
        /************************************************************************************/
		private void Form1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) 
		{
			// Check if the Dataformat of the data can be accepted
			// (we only accept file drops from Explorer, etc.)
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				bool toCopy = true;
				// Every dropped path must carry one of the listed extensions, compared in lower
				// case; a single other file refuses the whole drop.
				foreach(string path in (string[]) e.Data.GetData(DataFormats.FileDrop))
				{
					string fileextension = System.IO.Path.GetExtension(path).ToLower();

					if (fileextension != ".jpg" && fileextension != ".jpeg" 
						&& fileextension != ".tif" && fileextension != ".gif"
						&& fileextension != ".bmp")
					{
						toCopy = false;
					}
				}
				
				if (toCopy)
				{
					// Set the effect to Copy. 
					e.Effect = DragDropEffects.Copy;	
				}
				else 
				{
					e.Effect = DragDropEffects.None;	
				}
			}
		}
		/************************************************************************************
		// Form1_DragDrop
		// DragDrop handler is triggered when the control is dropped
        /************************************************************************************/
		private void Form1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{

			// The files are written in drop order as the pages of a TIFF at the path picked in the
			// dialog; this only makes a file and sends no fax.
			string[] FileList = (string[]) e.Data.GetData(DataFormats.FileDrop);
			
			// Create a SaveFileDialog.
			SaveFileDialog SDialog = new SaveFileDialog();
			SDialog.DefaultExt = ".tif";
			
			if (SDialog.ShowDialog() == DialogResult.OK)
			{

				WriteTif(FileList, SDialog.FileName);
			}
			
		}
		/************************************************************************************
		// Form1_Load
		/************************************************************************************/
		private void Form1_Load(object sender, System.EventArgs e)
        {
            // Defaults are set before ParseInputFile so that lines in the list file can overwrite
            // them.
            textBoxRecipientName.Text = "Recipient name";
            textBoxSenderCompany.Text = "Sender";
            textBoxRecipientFax.Text = "9,80757250";
            textBoxFaxServer.Text = "(local)";
			if (ParseInputFile() != 0)
			{
				this.Close();
				return;
			}
			// Without the gui switch the fax is sent at once and the form closes, whatever SendFax
			// returned; in GUI mode the form stays open for edits and the Send Fax button.
			if (guiMode == 0)
			{
				SendFaxMain();
				this.Close();
				return;
			}
		}
        /************************************************************************************
        // Form1_FormClosing
		/************************************************************************************/
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleanup is tied to closing, so it follows a sent fax, a failed send in non-GUI mode
            // and a user closing the window alike.
            DeleteTempFile();
		}
	}
}
