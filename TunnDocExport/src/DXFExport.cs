/*
 * Builds a DXF drawing of a tunnel through ExportModel, using the layer, range and text settings
 * in DXFGeology, and writes that drawing to a file.
 */
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;


namespace TunnDocExport
{
    public class DXFExport
    {
        #region fields

        private ExportModel expmodel;

        private double Sxres = 1.0;
        private double Syres = 1.0;
        private double textheight = 0.4;

        #endregion

        #region constructors

        /// <summary>
        /// ExportModel's second argument is always false here, while PDFExport passes its own flag.
        /// </summary>
        public DXFExport(bool norsk)
        {
            expmodel = new ExportModel(norsk, false);
        }
        #endregion

        #region methods

        public void Export(TunnDoc.Tunnel tunnel, DXFGeology geologyInfo, string outputpath)
        {
            DxfModel model = expmodel.CreateModel(tunnel, geologyInfo);
            DxfWriter.WriteDxf(outputpath, model, false);
        }
        #endregion

    }
}
