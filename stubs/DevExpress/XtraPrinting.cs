// Stands in for DevExpress WinForms (DevExpress.XtraPrinting): a PrintableComponentLink makes a document of its
// Component (a picture of the control, or the chart drawn at page size) in its PrintingSystem, which prints it
// through System.Drawing.Printing and exports it as PDF with PdfSharpCore.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component
    {
        internal readonly List<Image> Pages = new List<Image>();   // the document made by the last CreateDocument
        internal bool Landscape;

        public OwnedCollection<object> Links { get; } = new OwnedCollection<object>();

        /// <summary>Writes the document's pages, each picture fitted to an A4 page, to a PDF file.</summary>
        public void ExportToPdf(string filePath)
        {
            using (PdfDocument pdf = new PdfDocument())
            {
                foreach (Image image in Pages)
                {
                    PdfPage page = pdf.AddPage();
                    page.Size = PdfSharpCore.PageSize.A4;
                    page.Orientation = Landscape || image.Width > image.Height ? PdfSharpCore.PageOrientation.Landscape : PdfSharpCore.PageOrientation.Portrait;
                    byte[] png;
                    using (MemoryStream stream = new MemoryStream()) { image.Save(stream, ImageFormat.Png); png = stream.ToArray(); }
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                    using (XImage picture = XImage.FromStream(() => new MemoryStream(png)))
                    {
                        RectangleF fit = Fit(image.Size, new RectangleF(36, 36, (float)page.Width.Point - 72, (float)page.Height.Point - 72));
                        g.DrawImage(picture, fit.X, fit.Y, fit.Width, fit.Height);
                    }
                }
                if (pdf.PageCount == 0) pdf.AddPage();
                pdf.Save(filePath);
            }
        }

        /// <summary>Prints the pages on the printer the settings name.</summary>
        public void Print(PrinterSettings settings)
        {
            using (PrintDocument document = new PrintDocument { PrinterSettings = settings })
            {
                int next = 0;
                document.DefaultPageSettings.Landscape = Landscape || (Pages.Count > 0 && Pages[0].Width > Pages[0].Height);
                document.PrintPage += (sender, e) =>
                {
                    if (next < Pages.Count)
                    {
                        Image image = Pages[next++];
                        e.Graphics.DrawImage(image, Fit(image.Size, e.MarginBounds));
                    }
                    e.HasMorePages = next < Pages.Count;
                };
                document.Print();
            }
        }

        static RectangleF Fit(Size size, RectangleF room)
        {
            float scale = Math.Min(room.Width / Math.Max(size.Width, 1), room.Height / Math.Max(size.Height, 1));
            return new RectangleF(room.X, room.Y, size.Width * scale, size.Height * scale);
        }
    }

    public class PrintableComponentLink : Component
    {
        PrintingSystem printingSystem;
        public PrintableComponentLink() : this(new PrintingSystem()) { }
        public PrintableComponentLink(PrintingSystem printingSystem) { PrintingSystem = printingSystem; }

        public IComponent Component { get; set; }
        public bool Landscape { get; set; }

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set { printingSystem = value; if (value != null && !value.Links.Contains(this)) value.Links.Add(this); }
        }

        public PrintingSystem PrintingSystemBase { get { return PrintingSystem; } set { PrintingSystem = value; } }

        /// <summary>Makes the document: one page with the picture of the component.</summary>
        public void CreateDocument()
        {
            foreach (Image old in printingSystem.Pages) old.Dispose();
            printingSystem.Pages.Clear();
            printingSystem.Landscape = Landscape;
            Control control = Component as Control;
            if (control == null) return;
            if (control is ChartControl)
            {
                printingSystem.Pages.Add(((ChartControl)control).ToBitmap(new Size(1100, 700)));
                return;
            }
            Bitmap bitmap = new Bitmap(Math.Max(control.Width, 1), Math.Max(control.Height, 1));
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
            printingSystem.Pages.Add(bitmap);
        }

        /// <summary>Asks for a printer and prints the document on it (making the document first if there is none).</summary>
        public void PrintDlg()
        {
            if (printingSystem.Pages.Count == 0) CreateDocument();
            using (PrintDialog dialog = new PrintDialog { UseEXDialog = true })
                if (dialog.ShowDialog() == DialogResult.OK) printingSystem.Print(dialog.PrinterSettings);
        }
    }
}
