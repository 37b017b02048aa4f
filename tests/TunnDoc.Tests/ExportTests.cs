/*
 * Tests the export paths (JPG, PDF, DXF, Excel and CSV) against one tunnel that the geology
 * program's FileIO has written and the manager's FileIO has read back. ReadTunnel builds that
 * tunnel in a fresh test folder. Window supplies the export settings with a chainage range. Each
 * test exports the tunnel, then inspects the output file or worksheet. DxfEntities turns a DXF
 * file's group-code/value pairs into entity and layer lists for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Excel;
using TunnDocExport;
using Xunit;
using static TunnDoc.Tests.WinForms;
using Tunnel = TunnDoc.Tunnel;

namespace TunnDoc.Tests
{
    public class ExportTests
    {
        /// <summary>Tunnel T1 of a project holding geology, saved by the field program's FileIO
        /// and read by the manager's.</summary>
        internal static Tunnel ReadTunnel()
        {
            string workdir = TestFolder.Create();
            string projectdir = Path.Combine(workdir, "P1");
            TunnDoc.TunnelGeometryListForTunnels geometries;
            // The geometry list comes back separately from the project because WriteGeometry
            // stores it in its own call after WriteProject.
            TunnDoc.Project project = GeologyFileIOTests.SampleProject(out geometries);
            TunnDocGeology.FileIO io = new TunnDocGeology.FileIO();
            io.WriteProject(project, projectdir);
            io.WriteGeometry(geometries, projectdir);
            // Reading through the manager's FileIO tests the file format across both programs.
            // This reader looks tunnels up by the bare number "T1", not by a project-prefixed ID.
            return new TunnDoc_Manager.FileIO().ReadProject(projectdir).tunnelList.findTunnelNumber("T1");
        }

        /// <summary>The export settings as the manager's Export tab sets them.</summary>
        internal static DXFGeology Window(long from, long to)
        {
            DXFGeology info = new DXFGeology();
            // All three text kinds are switched on. The DXF test expects them on layers TD-Q,
            // TD-ROCK and TD-COMMENTS.
            info.ExportQ = info.ExportRockDescription = info.ExportComments = true;
            info.QLayer = "Q";
            info.RockDescriptionLayer = "ROCK";
            info.CommentsLayer = "COMMENTS";
            info.FromChainage = from;
            info.ToChainage = to;
            return info;
        }

        /// <summary>The entities of a DXF file as (type, layer, text of group 1).</summary>
        static List<string[]> DxfEntities(string path, out List<string> layers)
        {
            // DXF text is read as code page 1252 so that non-ASCII labels compare correctly.
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("windows-1252"));
            List<string[]> entities = new List<string[]>();
            layers = new List<string>();
            string section = "";
            // Lines come in pairs: a group code, then its value. The loop stops before an unpaired
            // last line.
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                string code = lines[i].Trim(), value = lines[i + 1];
                // A group 2 directly after "0 SECTION" names the section. Each group 0 inside
                // ENTITIES starts a new entity, sub-entities such as vertices included. Groups 8
                // and 1 fill in the layer and text of the latest entity. In TABLES, a group 2
                // after "0 LAYER" adds a layer name, so layers keep their table order.
                if (code == "2" && lines[i - 2].Trim() == "0" && lines[i - 1] == "SECTION")
                    section = value;
                else if (code == "0" && section == "ENTITIES" && value != "ENDSEC")
                    entities.Add(new[] { value, "", "" });
                else if (code == "8" && section == "ENTITIES")
                    entities[entities.Count - 1][1] = value;
                else if (code == "1" && section == "ENTITIES")
                    entities[entities.Count - 1][2] = value;
                else if (code == "2" && section == "TABLES" && lines[i - 1] == "LAYER" && lines[i - 2].Trim() == "0")
                    layers.Add(value);
            }
            // A file cut short before its EOF marker fails here.
            Assert.Equal("EOF", lines[lines.Length - 1]);
            return entities;
        }

        [Fact]
        public void JpgIsATightDrawingOfTheTunnel()
        {
            string path = Path.Combine(TestFolder.Create(), "t1.jpg");
            new JPGExport(false, false).Export(ReadTunnel(), path, Window(0, 200));
            using (Bitmap jpeg = new Bitmap(path))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, jpeg.RawFormat.Guid);
                // The width is fixed at 5000 pixels. The height only has to fall between 500 and
                // 3000, so the drawing must be cropped close to the tunnel.
                Assert.Equal(5000, jpeg.Width);
                Assert.InRange(jpeg.Height, 500, 3000);
                Assert.True(CountDifferent(jpeg, Color.Black) > 20000);
            }
        }

        [Fact]
        public void PdfHasAPagePerStretchThatFitsThePaper()
        {
            Tunnel tunnel = ReadTunnel();
            string a4 = Path.Combine(TestFolder.Create(), "a4.pdf");
            new PDFExport(false, false, "A4 Rotated").Export(tunnel, a4, Window(0, 200));
            string a3 = Path.Combine(TestFolder.Create(), "a3.pdf");
            new PDFExport(false, false, "A3 Rotated").Export(tunnel, a3, Window(0, 150));

            string a4Text = File.ReadAllText(a4, Encoding.GetEncoding("windows-1252"));
            Assert.StartsWith("%PDF-1.4", a4Text);
            Assert.EndsWith("%%EOF\n", a4Text);
            // The trailing space in "/Type /Page " keeps the /Type /Pages object from being
            // counted. A 200 m window needs two A4 pages.
            Assert.Equal(2, Regex.Matches(a4Text, "/Type /Page ").Count);
            // Width before height in the MediaBox shows the page is landscape.
            Assert.Contains("/MediaBox [0 0 841.68 595.44]", a4Text);
            // Headings are written as literal PDF strings, so the English label text can be found
            // directly.
            Assert.Contains("(Engineer) Tj", a4Text);
            string a3Text = File.ReadAllText(a3, Encoding.GetEncoding("windows-1252"));
            // On A3, a 150 m window fits on a single page.
            Assert.Equal(1, Regex.Matches(a3Text, "/Type /Page ").Count);
            Assert.Contains("/MediaBox [0 0 1190.88 841.68]", a3Text);
            Assert.Contains("(Q-value) Tj", a3Text);
            // A1 Rotated is landscape too: about 274 m fit on one page.
            string a1 = Path.Combine(TestFolder.Create(), "a1.pdf");
            new PDFExport(false, false, "A1 Rotated").Export(tunnel, a1, Window(0, 250));
            Assert.Equal(1, Regex.Matches(File.ReadAllText(a1, Encoding.GetEncoding("windows-1252")), "/Type /Page ").Count);
        }

        [Fact]
        public void DxfHasGeologyOnOneOrSeparateLayersAndTheBands()
        {
            Tunnel tunnel = ReadTunnel();
            string separate = Path.Combine(TestFolder.Create(), "separate.dxf");
            new DXFExport(false).Export(tunnel, Window(0, 200), separate);
            List<string> layers;
            List<string[]> entities = DxfEntities(separate, out layers);
            // With separate layers, each geology kind gets its own TD- layer, listed after layer
            // "0" in this order.
            Assert.Equal(new[] { "0", "TD-JOINT", "TD-ZONE", "TD-STRIKE/DIP", "TD-Q", "TD-ROCK", "TD-COMMENTS", "TD-GEOMETRY" }, layers);
            Assert.Contains(entities, e => e[0] == "POLYLINE" && e[1] == "TD-JOINT");
            Assert.Contains(entities, e => e[0] == "POLYLINE" && e[1] == "TD-ZONE");
            // The sample's StrikeDip(15, 2, 45, 60, …) is labelled with 60, not with its strike of
            // 45.
            Assert.Contains(entities, e => e[0] == "TEXT" && e[1] == "TD-STRIKE/DIP" && e[2] == "60");
            // The Q of 12 comes from the sample's 90/9 × 3/1 × 1/2.5. DXF shows it with one
            // decimal.
            Assert.Contains(entities, e => e[0] == "TEXT" && e[1] == "TD-Q" && e[2] == "12.0");
            Assert.Contains(entities, e => e[0] == "TEXT" && e[1] == "TD-ROCK" && e[2] == "Gneis");
            Assert.Contains(entities, e => e[0] == "TEXT" && e[1] == "TD-COMMENTS" && e[2] == "Dryppvann");
            // The geometry band carries a chainage label at the window's end, 200.
            Assert.Contains(entities, e => e[0] == "TEXT" && e[1] == "TD-GEOMETRY" && e[2] == "200");
            Assert.Contains(entities, e => e[0] == "INSERT");

            string single = Path.Combine(TestFolder.Create(), "single.dxf");
            DXFGeology one = Window(0, 200);
            one.SingleLayer = true;
            // The constructor flag is true here, and the expected label below is the Norwegian
            // "Q-verdi".
            new DXFExport(true).Export(tunnel, one, single);
            entities = DxfEntities(single, out layers);
            Assert.DoesNotContain("TD-JOINT", layers);
            Assert.Contains("TD-GEOLOGY", layers);
            // With SingleLayer set, all drawn geology polylines share TD-GEOLOGY, and exactly five
            // are expected there.
            Assert.Equal(5, entities.Count(e => e[0] == "POLYLINE" && e[1] == "TD-GEOLOGY"));
            Assert.Contains(entities, e => e[0] == "TEXT" && e[2] == "Q-verdi");
        }

        [Fact]
        public void ExcelCellsHoldTheChainagesClippedToTheWindow()
        {
            ExcelExport export = new ExcelExport(false);
            Assert.True(export.Export2Excel(ReadTunnel(), 15, 100));
            // Get reaches through the export's excel object to its worksheet, so the cells can be
            // read without saving a workbook.
            _Worksheet sheet = Get<_Worksheet>(Get<TunnDoc2Excel.TunnDoc2Excel.TD2XL>(export, "excel"), "worksheet");

            Assert.Equal("T1", sheet.Name);
            Assert.Equal("Start chainage", sheet.get_Range("D5", Type.Missing).Value);
            Assert.Equal(true, sheet.get_Range("D5", Type.Missing).Font.Bold);
            // The first chainage runs from 10 to 20, but the window starts at 15, so its start is
            // clipped to 15.
            Assert.Equal(15, sheet.get_Range("D7", Type.Missing).Value);
            Assert.Equal(20, sheet.get_Range("E7", Type.Missing).Value);
            // K7 holds 5, which matches the clipped length 20 − 15.
            Assert.Equal(5, sheet.get_Range("K7", Type.Missing).Value);
            Assert.Equal(12.0, (double)sheet.get_Range("G7", Type.Missing).Value, 6);
            Assert.Equal("0.0", sheet.get_Range("G7", Type.Missing).NumberFormat);
            // The second chainage runs from 80 to 130 and is cut at the window end, 100.
            Assert.Equal(80, sheet.get_Range("D8", Type.Missing).Value);
            Assert.Equal(100, sheet.get_Range("E8", Type.Missing).Value);
            Assert.Equal("Granitt", sheet.get_Range("F8", Type.Missing).Value);
            // Only the two chainages inside the window produce rows.
            Assert.Null(sheet.get_Range("D9", Type.Missing).Value);

            // A window that starts where a chainage starts and ends inside it keeps that chainage.
            export = new ExcelExport(false);
            // A new export is made for the second window rather than reusing the first.
            Assert.True(export.Export2Excel(ReadTunnel(), 80, 100));
            sheet = Get<_Worksheet>(Get<TunnDoc2Excel.TunnDoc2Excel.TD2XL>(export, "excel"), "worksheet");
            Assert.Equal(80, sheet.get_Range("D7", Type.Missing).Value);
            Assert.Equal(100, sheet.get_Range("E7", Type.Missing).Value);
        }

        [Fact]
        public void CsvHasTheProjectLineHeadersAndOneRowPerChainage()
        {
            string path = Path.Combine(TestFolder.Create(), "t1.csv");
            // Under a culture with a decimal comma, SRF 2.5 still takes one field.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // nb-NO writes 2.5 as "2,5", which would split into two fields when the row is cut at
            // commas.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("nb-NO");
            try
            {
                new CSVExport().Export(ReadTunnel(), path, "Fjellet", 15, 100);
            }
            finally
            {
                // The culture is restored even if the export throws, so later tests keep their own
                // culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            string[] lines = File.ReadAllLines(path);
            // There are four lines: the project name, the header, and one row per chainage inside
            // the window.
            Assert.Equal(4, lines.Length);
            Assert.Equal("\"Fjellet\"", lines[0]);
            Assert.StartsWith("\"Dato\",\"Uke nr.\",\"Tunnel\",\"Pel fra\"", lines[1]);
            string[] first = lines[2].Split(',');
            Assert.Equal(20, first.Length);
            // Fields 2 to 6 hold the tunnel, the clipped chainage 15–20, the rock type and the Q
            // written as "12".
            Assert.Equal(new[] { "\"T1\"", "15", "20", "\"Gneis\"", "12" }, first.Skip(2).Take(5));
            Assert.Equal("10", first[10]);
            Assert.Equal("2.5", first[17]);
            Assert.Equal("\"geolog\"", first[19]);
            // The second row is clipped to 80–100, like the Excel rows.
            Assert.Equal(new[] { "80", "100" }, lines[3].Split(',').Skip(3).Take(2));
        }
    }
}
