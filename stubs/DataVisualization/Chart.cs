// Stand-in for System.Windows.Forms.DataVisualization.Charting, the chart control of .NET
// Framework, which Mono does not implement (adding a ChartArea throws NotImplementedException).
// Only the types and members that GalteVex and TelriNo use are here, under an assembly name of
// its own. A plain renderer draws the chart on screen, into SaveImage's files and on printed
// pages: back colour and border, titles, the legend, the axes with their titles, labels and grid
// lines, and column, bar, line, pie and doughnut series in their colours with their labels.
// Gradients, hatching, images, 3D, border skins and anti-aliasing settings are kept, not drawn.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ChartAreas = new ChartAreaCollection(this);
            Legends = new LegendCollection(this);
            Series = new SeriesCollection(this);
            Titles = new TitleCollection(this);
            Printing = new PrintingManager(this);
            BackColor = Color.White;
            Size = new Size(300, 300);
        }

        public ChartAreaCollection ChartAreas { get; }
        public LegendCollection Legends { get; }
        public SeriesCollection Series { get; }
        public TitleCollection Titles { get; }
        public PrintingManager Printing { get; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.All;
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; } = Color.Empty;
        public ChartHatchStyle BackHatchStyle { get; set; }
        public string BackImage { get; set; } = "";
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Color BackImageTransparentColor { get; set; } = Color.Empty;
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BorderlineColor { get; set; } = Color.White;
        public ChartDashStyle BorderlineDashStyle { get; set; } = ChartDashStyle.NotSet;
        public int BorderlineWidth { get; set; } = 1;

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            new ChartRenderer(this).Draw(e.Graphics, ClientRectangle);
        }

        private Bitmap Render()
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(bitmap))
                new ChartRenderer(this).Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            return bitmap;
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (FileStream stream = File.Create(imageFileName))
                SaveImage(stream, format);
        }

        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            SaveImage(imageStream, ToImageFormat(format));
        }

        public void SaveImage(string imageFileName, ImageFormat format)
        {
            using (FileStream stream = File.Create(imageFileName))
                SaveImage(stream, format);
        }

        public void SaveImage(Stream imageStream, ImageFormat format)
        {
            using (Bitmap bitmap = Render())
            {
                if (format.Guid == ImageFormat.Emf.Guid)
                    SaveEmf(imageStream, bitmap);
                else
                    bitmap.Save(imageStream, format);
            }
        }

        /// <summary>
        /// An EMF file holding the drawn chart as one picture record (Mono cannot record
        /// metafiles): the header, a StretchDIBits record with the 24-bit pixels, and the end.
        /// </summary>
        private static void SaveEmf(Stream imageStream, Bitmap bitmap)
        {
            int w = bitmap.Width, h = bitmap.Height, stride = (w * 3 + 3) & ~3;
            int bitsSize = stride * h, pictureSize = 80 + 40 + bitsSize, total = 88 + pictureSize + 20;
            BinaryWriter writer = new BinaryWriter(imageStream);
            // EMR_HEADER: bounds in pixels, frame in hundredths of a millimetre at 96 dpi.
            writer.Write(1); writer.Write(88);
            writer.Write(0); writer.Write(0); writer.Write(w - 1); writer.Write(h - 1);
            writer.Write(0); writer.Write(0); writer.Write(w * 2540 / 96); writer.Write(h * 2540 / 96);
            writer.Write(0x464D4520); writer.Write(0x10000); writer.Write(total); writer.Write(3);
            writer.Write((short)1); writer.Write((short)0); writer.Write(0); writer.Write(0); writer.Write(0);
            writer.Write(1024); writer.Write(768); writer.Write(271); writer.Write(203);
            // EMR_STRETCHDIBITS: the whole picture copied onto the whole frame.
            writer.Write(81); writer.Write(pictureSize);
            writer.Write(0); writer.Write(0); writer.Write(w - 1); writer.Write(h - 1);
            writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(w); writer.Write(h);
            writer.Write(80); writer.Write(40); writer.Write(120); writer.Write(bitsSize);
            writer.Write(0); writer.Write(0x00CC0020); writer.Write(w); writer.Write(h);
            writer.Write(40); writer.Write(w); writer.Write(h); writer.Write((short)1); writer.Write((short)24);
            writer.Write(0); writer.Write(bitsSize); writer.Write(3780); writer.Write(3780); writer.Write(0); writer.Write(0);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[stride];
            for (int y = h - 1; y >= 0; y--)
            {
                System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, Math.Min(stride, data.Stride));
                writer.Write(row);
            }
            bitmap.UnlockBits(data);
            // EMR_EOF.
            writer.Write(14); writer.Write(20); writer.Write(0); writer.Write(16); writer.Write(20);
            writer.Flush();
        }

        private static ImageFormat ToImageFormat(ChartImageFormat format)
        {
            switch (format)
            {
                case ChartImageFormat.Jpeg: return ImageFormat.Jpeg;
                case ChartImageFormat.Png: return ImageFormat.Png;
                case ChartImageFormat.Tiff: return ImageFormat.Tiff;
                case ChartImageFormat.Gif: return ImageFormat.Gif;
                case ChartImageFormat.Emf: return ImageFormat.Emf;
                default: return ImageFormat.Bmp;
            }
        }

        internal void DrawOnPage(Graphics g, Rectangle bounds)
        {
            // The chart keeps its own proportions inside the page's margins. It is drawn as a
            // picture at twice its size, since Mono's printing places scaled text apart from
            // the shapes around it.
            float scale = Math.Min((float)bounds.Width / Math.Max(1, Width), (float)bounds.Height / Math.Max(1, Height));
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width * 2), Math.Max(1, Height * 2)))
            {
                using (Graphics picture = Graphics.FromImage(bitmap))
                {
                    picture.ScaleTransform(2, 2);
                    new ChartRenderer(this).Draw(picture, new Rectangle(0, 0, Width, Height));
                }
                g.DrawImage(bitmap, bounds.X, bounds.Y, Width * scale, Height * scale);
            }
        }
    }

    /// <summary>Page setup, preview and printing of the chart through one PrintDocument.</summary>
    public class PrintingManager
    {
        private readonly Chart chart;

        public PrintingManager(Chart chart)
        {
            this.chart = chart;
            printDocument.PrintPage += (s, e) => chart.DrawOnPage(e.Graphics, e.MarginBounds);
        }

        private readonly PrintDocument printDocument = new PrintDocument();

        public void PageSetup()
        {
            using (PageSetupDialog dialog = new PageSetupDialog { Document = printDocument })
                dialog.ShowDialog(chart.FindForm());
        }

        public void PrintPreview()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = printDocument })
                dialog.ShowDialog(chart.FindForm());
        }

        public void Print(bool showPrintDialog)
        {
            if (showPrintDialog)
            {
                using (PrintDialog dialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
                    if (dialog.ShowDialog(chart.FindForm()) != DialogResult.OK)
                        return;
            }
            printDocument.Print();
        }
    }
}
