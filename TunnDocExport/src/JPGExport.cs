/*
 * Renders a tunnel and its geology as a CAD drawing and saves it as a JPEG file. The constructor
 * sets up one ExportModel with the language and license flags. Each Export call builds a new model
 * from it, draws that model to a bitmap on black, and encodes the bitmap to the output path.
 */
using System.IO;
using WW.Math;
using WW.Cad.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using WW.Cad.Model;
using WW.Cad.Base;
using System.Drawing;
using WW.Cad.Drawing.GDI;
using WW.Cad.IO;

namespace TunnDocExport
{ 
    public class JPGExport
    {
        ExportModel expmodel;

        public JPGExport(bool norsk, bool testlicense)
        {
            expmodel = new ExportModel(norsk, testlicense);
        }

        /// <summary>
        /// Eksporterer en tegning av tunnelen til en JPG fil.
        /// </summary>
        /// <param name="tunnel"></param>
        /// <param name="outputpath"></param>
        public void Export(TunnDoc.Tunnel tunnel, string outputpath, DXFGeology geologyInfo)
        {
            PaperSize A4 = PaperSizes.GetPaperSize(PaperKind.A4Rotated);
            // The paper size is in hundredths of an inch, so dividing by 100 gives inches, about
            // 11.69 by 8.27 for landscape A4. The later multiply by 72 turns inches into points.
            float paperwidth = A4.Width / 100f;
            float paperheigth = A4.Height / 100f;
            // Margin of half an inch.
            float frame = .5f;

            DxfModel model = expmodel.CreateModel(tunnel, geologyInfo);
            BoundsCalculator calc = new BoundsCalculator();
            calc.GetBounds(model);
            Bounds3D modelBounds = calc.Bounds;
            DxfUtil.GetScaleTransform(modelBounds.Corner1, modelBounds.Corner2,
                new Point3D(modelBounds.Center.X, modelBounds.Corner2.Y, 0),
                new Point3D(new Vector3D(frame, frame, 0) * 72),
                new Point3D(new Vector3D(paperwidth - 2 * frame,paperheigth-frame,0) * 72),
                new Point3D(new Vector3D(paperwidth / 2, paperheigth -frame , 0) * 72));

            GDIGraphics3D graphics = new GDIGraphics3D(GraphicsConfig.BlackBackgroundCorrectForBackColor);
            Size imgsize= new Size(5000,5000);
            //Use ImageExporter to create tightly fitting bitmap
            Bitmap bmp = ImageExporter.CreateAutoSizedBitmap(model, graphics,Matrix4D.Identity,Color.Black, imgsize);



            Stream output;
            // File.Create overwrites an existing file, and the using block closes the stream once
            // the JPEG is written.
            using (output = File.Create(outputpath))
            {
                ImageExporter.EncodeImageToJpeg(bmp, output);
            }
        }
    }
}
