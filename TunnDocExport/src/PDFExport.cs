/*
 * Writes a tunnel drawing to a multi-page PDF, one page per slice of the chainage window. Export
 * sizes the paper from the papersize string and works out how many chainage units fit across one
 * page at scale 500. It then moves a window along geologyInfo, asks ExportModel for a fresh
 * DxfModel for each slice and scales that model's bounds onto the page. All pages go through one
 * PdfExporter on one file stream, and EndDocument must follow the last DrawPage before the stream
 * is disposed. Export leaves geologyInfo holding the last page's range and scale 500.
 */
using System;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Cad.Base;
using WW.Cad.Drawing;
using WW.Math;

namespace TunnDocExport
{
    public class PDFExport
    {
        #region fields

        private ExportModel expmodel;
        /// <summary>
        /// Export compares this against exact strings; any other value keeps the A4 Rotated size
        /// set before the switch.
        /// </summary>
        private string papersize;

        #endregion

        #region constructors
        /// <summary>
        /// testlicense is passed straight to ExportModel, which is also switched to PDF mode with a
        /// text height of 0.5.
        /// </summary>
        public PDFExport(bool norsk, bool testlicense, string papersize)
        {
            expmodel = new ExportModel(norsk, testlicense);
            expmodel.PDFExport = true;
            expmodel.TextHeight = 0.5;
            this.papersize = papersize;
        }
        #endregion

        #region methods

        public void Export(TunnDoc.Tunnel tunnel, string outputpath, DXFGeology geologyInfo)
        {
            long fromChainage = 0;
            long toChainage = 0;
            System.IO.Stream file;

            //Paper Size
            System.Drawing.Printing.PaperSize paper = WW.Cad.Drawing.PaperSizes.GetPaperSize(System.Drawing.Printing.PaperKind.A4Rotated);
            // PaperSize measures in hundredths of an inch, so dividing by 100 gives inches.
            float pageWidth = (float)paper.Width / 100;
            float pageHeight = (float)paper.Height / 100;
        
            switch (papersize)
            {
                case "A4 Rotated":
                    paper = WW.Cad.Drawing.PaperSizes.GetPaperSize(System.Drawing.Printing.PaperKind.A4Rotated);
                    pageWidth = (float)paper.Width/100;
                    pageHeight = (float)paper.Height/100;
                    break;
                case "A3 Rotated":
                    paper = WW.Cad.Drawing.PaperSizes.GetPaperSize(System.Drawing.Printing.PaperKind.A3Rotated);
                    pageWidth = (float)paper.Width/100;
                    pageHeight = (float)paper.Height/100;
                    break;
                case "A2 Rotated":
                    paper = WW.Cad.Drawing.PaperSizes.GetPaperSize(System.Drawing.Printing.PaperKind.Custom);
                    paper = new System.Drawing.Printing.PaperSize();
                    // These custom sizes are in hundredths of an inch: 1653 by 1169 is 16.53 by
                    // 11.69 inches.
                    paper.Height = 1169;
                    paper.Width = 1653;
                    pageWidth = (float)paper.Width/100;
                    pageHeight = (float)paper.Height/100;
                    break;
                case "A1 Rotated":
                    paper = WW.Cad.Drawing.PaperSizes.GetPaperSize(System.Drawing.Printing.PaperKind.Custom);
                    paper = new System.Drawing.Printing.PaperSize();
                    paper.Height = 1653;
                    paper.Width = 2338;
                    pageWidth = (float)paper.Width/100;
                    pageHeight = (float)paper.Height/100;
                    break;
                case "A0 Rotated":
                    paper = WW.Cad.Drawing.PaperSizes.GetPaperSize(System.Drawing.Printing.PaperKind.Custom);
                    paper = new System.Drawing.Printing.PaperSize();
                    paper.Height = 2338;
                    paper.Width = 3306;
                    pageWidth = (float)paper.Width/100;
                    pageHeight = (float)paper.Height/100;
                    break;
                    
            }

            // Margin in inches; it is later multiplied by 72 to give PDF points.
            float frameborder = 0.5f;
            long maxpileonpage = 0;
            // The whole window is saved here because geologyInfo's range is overwritten for each
            // page.
            fromChainage = geologyInfo.FromChainage;
            toChainage = geologyInfo.ToChainage;
            geologyInfo.Scale = 500;
            DxfModel pageModel = new DxfModel();
            // Created before any page is drawn, and disposed when the export ends or throws.
            file = System.IO.File.Create(outputpath);
            try
            {

            //Opening the page.
            PdfExporter exporter = new PdfExporter(file);
            BoundsCalculator page = new BoundsCalculator();
            WW.Math.Bounds3D bounds = new Bounds3D();
            Matrix4D transform = new Matrix4D();


            // Usable width in mm is the page width minus both borders, converted to mm, less 20.
            // For A2 Rotated, (16.53 - 1) * 25.4 - 20 = 374.462 mm; at scale 500 that covers
            // 374.462 * 500 / 1000 = 187.231, which Convert.ToInt64 rounds to 187 chainage units
            // per page.
            double temp = pageWidth - 2 * frameborder;
            temp *= 25.4; //tommer til mm
            temp -= 20;
            maxpileonpage = System.Convert.ToInt64((temp * geologyInfo.Scale) / 1000);
            geologyInfo.MaxPileOnPage = fromChainage + maxpileonpage;
            // A window that fits on one page keeps its end, and the loop below is skipped.
            if (fromChainage + maxpileonpage < geologyInfo.ToChainage)
                geologyInfo.ToChainage = fromChainage + maxpileonpage;
            
            // Example with from 0, to 400 and 187 units per page: this loop draws 0–187 and then
            // 187–374. The window then becomes 374–561, the loop stops, and the end is clipped to
            // 400 for the last page.
            while (geologyInfo.ToChainage < toChainage)
            {
                pageModel = expmodel.CreateModel(tunnel, geologyInfo);
                page = new BoundsCalculator();
                page.GetBounds(pageModel);//Giving max depth 
                bounds = page.Bounds;

                // Maps the model's bounds onto the page area inside the borders. Page coordinates
                // are in inches times 72, which gives PDF points.
                transform = DxfUtil.GetScaleTransform(bounds.Corner1, bounds.Corner2,
                    new Point3D(bounds.Center.X, bounds.Corner2.Y, 0), //Center/low
                    new Point3D(new Vector3D(frameborder, frameborder, 0) * 72),
                    new Point3D(new Vector3D((double)(pageWidth - 2 * frameborder),
                        (double)(pageHeight - frameborder), 0) * 72),
                    new Point3D(new Vector3D((double)pageWidth / 2, pageHeight - frameborder, 0) * 72));

 
                //Putting the chart into the page.
                exporter.DrawPage(pageModel, GraphicsConfig.WhiteBackgroundCorrectForBackColor,
                    transform, paper);


                // The next slice starts where this one ended and spans the same number of units.
                geologyInfo.FromChainage = geologyInfo.ToChainage;
                geologyInfo.ToChainage = geologyInfo.FromChainage + maxpileonpage;
                geologyInfo.MaxPileOnPage = geologyInfo.ToChainage;

            }
            // Reset for the final page, whose end may be shortened just below.
            geologyInfo.MaxPileOnPage = geologyInfo.FromChainage + maxpileonpage;
            if (geologyInfo.ToChainage > toChainage)
                geologyInfo.ToChainage = toChainage;
            // Repeats the loop body once for the final, possibly shorter slice, so at least one
            // page is always drawn.
            pageModel = expmodel.CreateModel(tunnel, geologyInfo);
            page = new BoundsCalculator();
            page.GetBounds(pageModel);//Giving max depth 
            bounds = page.Bounds;


            transform = DxfUtil.GetScaleTransform(bounds.Corner1, bounds.Corner2,
                new Point3D(bounds.Center.X, bounds.Corner2.Y, 0), //Center/low
                new Point3D(new Vector3D(frameborder, frameborder, 0) * 72),
                new Point3D(new Vector3D((double)(pageWidth - 2 * frameborder),
                    (double)(pageHeight - frameborder), 0) * 72),
                new Point3D(new Vector3D((double)pageWidth / 2, pageHeight - frameborder, 0) * 72));

 
            //Putting the chart into the page.
            exporter.DrawPage(pageModel, GraphicsConfig.WhiteBackgroundCorrectForBackColor,
                transform, paper);

            //Closing the page
            exporter.EndDocument();
            }
            finally
            {
                file.Dispose();
            }
        }

        /// <summary>
        /// Adds a closed rectangle on layer TD-PageFrame with corners from (left, top) to (left +
        /// width, top + height), and returns the same model it was given.
        /// </summary>
        private DxfModel DrawPageFrame(DxfModel model, double top, double left, double height, double width)
        {
            DxfPolyline2D frame = new DxfPolyline2D();
            DxfLayer framelayer = new DxfLayer("TD-PageFrame");
            frame.Closed = true;
            frame.Vertices.Add(left, top);
            frame.Vertices.Add(left, top + height);
            frame.Vertices.Add(left + width, top + height);
            frame.Vertices.Add(left + width, top);
            frame.Layer = framelayer;
            model.Entities.Add(frame);
            return model;
        }

        #endregion

    }
}
