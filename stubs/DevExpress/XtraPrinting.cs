// Stands in for DevExpress WinForms (DevExpress.XtraPrinting): a PrintableComponentLink makes a document of its
// Component (the chart drawn at page size) in its PrintingSystem, which prints it through System.Drawing.Printing
// and exports it as PDF with PdfSharpCore.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component
    {
        internal Image Page;                          // the document made by the last CreateDocument

        /// <summary>Writes the document to a PDF file, its picture fitted to an A4 page.</summary>
        public void ExportToPdf(string filePath)
        {
            using (PdfDocument pdf = new PdfDocument())
            {
                PdfPage page = pdf.AddPage();
                page.Size = PdfSharpCore.PageSize.A4;
                if (Page != null)
                {
                    page.Orientation = Page.Width > Page.Height ? PdfSharpCore.PageOrientation.Landscape : PdfSharpCore.PageOrientation.Portrait;
                    byte[] png;
                    using (MemoryStream stream = new MemoryStream()) { Page.Save(stream, ImageFormat.Png); png = stream.ToArray(); }
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                    using (XImage picture = XImage.FromStream(() => new MemoryStream(png)))
                    {
                        RectangleF fit = Fit(Page.Size, new RectangleF(36, 36, (float)page.Width.Point - 72, (float)page.Height.Point - 72));
                        g.DrawImage(picture, fit.X, fit.Y, fit.Width, fit.Height);
                    }
                }
                pdf.Save(filePath);
            }
        }

        /// <summary>Prints the document on the printer the settings name.</summary>
        internal void Print(PrinterSettings settings)
        {
            using (PrintDocument document = new PrintDocument { PrinterSettings = settings })
            {
                document.DefaultPageSettings.Landscape = Page != null && Page.Width > Page.Height;
                document.PrintPage += (sender, e) => { if (Page != null) e.Graphics.DrawImage(Page, Fit(Page.Size, e.MarginBounds)); };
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
        public IComponent Component { get; set; }
        public PrintingSystem PrintingSystem { get; set; }

        /// <summary>Makes the document: the picture of the chart.</summary>
        public void CreateDocument()
        {
            PrintingSystem.Page?.Dispose();
            PrintingSystem.Page = (Component as ChartControl)?.ToBitmap(new Size(1100, 700));
        }

        /// <summary>Asks for a printer and prints the document on it (making the document first if there is none).</summary>
        public void PrintDlg()
        {
            if (PrintingSystem.Page == null) CreateDocument();
            using (PrintDialog dialog = new PrintDialog { UseEXDialog = true })
                if (dialog.ShowDialog() == DialogResult.OK) PrintingSystem.Print(dialog.PrinterSettings);
        }
    }
}
