// Stand-in for the CAD library's writers (WW.Cad.IO): an ASCII DXF (R12 layout, readable by DXF
// readers) of the model's layers and entities, and a plain vector PDF with a page per DrawPage.
// Only the members the export part (006) uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using WW.Cad.Drawing;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Math;

namespace WW.Cad.IO
{
    public static class DxfWriter
    {
        private static readonly Encoding Ansi = Encoding.GetEncoding("windows-1252");

        /// <summary>
        /// The binary flag is ignored and this stub always writes ASCII, unlike the library's
        /// writer, which writes a binary DXF when the flag is true.
        /// </summary>
        public static void WriteDxf(string path, DxfModel model, bool binary)
        {
            using (StreamWriter w = new StreamWriter(path, false, Ansi))
                new Writer(w).Write(model);
        }

        private class Writer
        {
            private readonly TextWriter w;

            public Writer(TextWriter w)
            {
                this.w = w;
            }

            private void Pair(int code, string value)
            {
                w.Write(code.ToString().PadLeft(3));
                w.Write("\r\n");
                w.Write(value.Replace("\r", " ").Replace("\n", " "));
                w.Write("\r\n");
            }

            private void Pair(int code, double value)
            {
                Pair(code, value.ToString("0.0###########", CultureInfo.InvariantCulture));
            }

            private void Pair(int code, int value)
            {
                Pair(code, value.ToString(CultureInfo.InvariantCulture));
            }

            private void Point(Point3D p)
            {
                Pair(10, p.X);
                Pair(20, p.Y);
                Pair(30, p.Z);
            }

            public void Write(DxfModel model)
            {
                List<DxfLayer> layers = new List<DxfLayer>();
                List<DxfBlock> blocks = new List<DxfBlock>();
                foreach (DxfLayer layer in model.Layers)
                    AddLayer(layers, layer);
                foreach (DxfEntity entity in model.Entities)
                {
                    AddLayer(layers, entity.Layer);
                    DxfInsert insert = entity as DxfInsert;
                    if (insert != null && insert.Block != null && !blocks.Contains(insert.Block))
                        blocks.Add(insert.Block);
                }

                BoundsCalculator calculator = new BoundsCalculator();
                calculator.GetBounds(model);
                Section("HEADER");
                // This stub always writes version AC1009 (R12), whatever version the model was
                // created with. The library's writer instead writes the version that the model
                // asks for.
                Pair(9, "$ACADVER"); Pair(1, "AC1009");
                Pair(9, "$DWGCODEPAGE"); Pair(3, "ANSI_1252");
                Pair(9, "$EXTMIN"); Point(calculator.Bounds.Corner1);
                Pair(9, "$EXTMAX"); Point(calculator.Bounds.Corner2);
                Pair(0, "ENDSEC");

                Section("TABLES");
                Pair(0, "TABLE"); Pair(2, "LTYPE"); Pair(70, 1);
                Pair(0, "LTYPE"); Pair(2, "CONTINUOUS"); Pair(70, 0); Pair(3, "Solid line"); Pair(72, 65); Pair(73, 0); Pair(40, 0.0);
                Pair(0, "ENDTAB");
                Pair(0, "TABLE"); Pair(2, "LAYER"); Pair(70, layers.Count + 1);
                WriteLayer("0", Color.Empty);
                foreach (DxfLayer layer in layers)
                    WriteLayer(layer.Name, layer.Color);
                Pair(0, "ENDTAB");
                Pair(0, "ENDSEC");

                // The project's blocks stay empty: each is defined so that its inserts resolve.
                Section("BLOCKS");
                foreach (DxfBlock block in blocks)
                {
                    Pair(0, "BLOCK"); Pair(8, "0"); Pair(2, block.Name); Pair(70, 0); Point(new Point3D()); Pair(3, block.Name);
                    Pair(0, "ENDBLK"); Pair(8, "0");
                }
                Pair(0, "ENDSEC");

                Section("ENTITIES");
                foreach (DxfEntity entity in model.Entities)
                    WriteEntity(entity);
                Pair(0, "ENDSEC");
                Pair(0, "EOF");
            }

            private static void AddLayer(List<DxfLayer> layers, DxfLayer layer)
            {
                if (layer != null && layer.Name != "0" && !layers.Exists(l => l.Name == layer.Name))
                    layers.Add(layer);
            }

            private void Section(string name)
            {
                Pair(0, "SECTION");
                Pair(2, name);
            }

            private void WriteLayer(string name, Color color)
            {
                Pair(0, "LAYER"); Pair(2, name); Pair(70, 0); Pair(62, color.IsEmpty ? 7 : Aci(color)); Pair(6, "CONTINUOUS");
            }

            /// <summary>The AutoCAD colour index of the standard colours; others draw as 7.</summary>
            private static int Aci(Color color)
            {
                Color[] standard = { Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta };
                for (int i = 0; i < standard.Length; i++)
                    if (standard[i].ToArgb() == color.ToArgb())
                        return i + 1;
                return 7;
            }

            private void Common(string type, DxfEntity entity)
            {
                Pair(0, type);
                Pair(8, entity.Layer == null ? "0" : entity.Layer.Name);
                if (!entity.Color.IsEmpty)
                    Pair(62, Aci(entity.Color));
            }

            private void WriteEntity(DxfEntity entity)
            {
                if (entity is DxfPolyline2D)
                {
                    DxfPolyline2D line = (DxfPolyline2D)entity;
                    Polyline(entity, line.Vertices, line.Closed ? 1 : 0, 0, line.DefaultStartWidth, line.DefaultEndWidth);
                }
                else if (entity is DxfPolyline3D)
                {
                    DxfPolyline3D line = (DxfPolyline3D)entity;
                    Polyline(entity, line.Vertices.ConvertAll(v => v.Position), 8 | (line.Closed ? 1 : 0), 32, 0, 0);
                }
                else if (entity is DxfText)
                {
                    DxfText text = (DxfText)entity;
                    Text(entity, text.Text, text.Position, text.Height, text.Rotation);
                }
                else if (entity is DxfMText)
                {
                    DxfMText text = (DxfMText)entity;
                    foreach (KeyValuePair<string, Point3D> line in ModelPainter.MTextLines(text))
                        Text(entity, line.Key, line.Value, text.Height, ModelPainter.MTextRotation(text));
                }
                else if (entity is DxfPoint)
                {
                    Common("POINT", entity);
                    Point(((DxfPoint)entity).Position);
                }
                else if (entity is DxfInsert)
                {
                    DxfInsert insert = (DxfInsert)entity;
                    if (insert.Block == null)
                        return;
                    Common("INSERT", entity);
                    Pair(2, insert.Block.Name);
                    Point(new Point3D());
                }
            }

            private void Polyline(DxfEntity entity, List<Point3D> vertices, int flags, int vertexFlags, double startWidth, double endWidth)
            {
                Common("POLYLINE", entity);
                Pair(66, 1);
                Point(new Point3D());
                Pair(70, flags);
                if (startWidth != 0 || endWidth != 0)
                {
                    Pair(40, startWidth);
                    Pair(41, endWidth);
                }
                foreach (Point3D vertex in vertices)
                {
                    Common("VERTEX", entity);
                    Point(vertex);
                    if (vertexFlags != 0)
                        Pair(70, vertexFlags);
                }
                Common("SEQEND", entity);
            }

            private void Text(DxfEntity entity, string text, Point3D position, double height, double rotation)
            {
                Common("TEXT", entity);
                Point(position);
                Pair(40, height);
                Pair(1, text ?? "");
                if (rotation != 0)
                    Pair(50, rotation * 180 / System.Math.PI);
            }
        }
    }

    /// <summary>A PDF document with one page per DrawPage, drawn in vector lines and Helvetica
    /// text; EndDocument writes it to the stream and closes the stream.</summary>
    public class PdfExporter
    {
        private static readonly Encoding Ansi = Encoding.GetEncoding("windows-1252");
        private readonly Stream stream;
        private readonly List<KeyValuePair<SizeF, string>> pages = new List<KeyValuePair<SizeF, string>>();

        public PdfExporter(Stream stream)
        {
            this.stream = stream;
        }

        public void DrawPage(DxfModel model, GraphicsConfig config, Matrix4D transform, PaperSize paper)
        {
            SizeF size = new SizeF(paper.Width * 0.72f, paper.Height * 0.72f);
            PdfCanvas canvas = new PdfCanvas();
            if (config.BackColor.ToArgb() != Color.White.ToArgb())
                canvas.Fill(config.BackColor, size);
            ModelPainter.Paint(model, transform, canvas, config);
            pages.Add(new KeyValuePair<SizeF, string>(size, canvas.Content.ToString()));
        }

        public void EndDocument()
        {
            List<long> offsets = new List<long>();
            MemoryStream pdf = new MemoryStream();
            Action<string> write = text => { byte[] bytes = Ansi.GetBytes(text); pdf.Write(bytes, 0, bytes.Length); };
            Action<string> obj = body => { offsets.Add(pdf.Length); write(offsets.Count + " 0 obj\n" + body + "\nendobj\n"); };

            write("%PDF-1.4\n");
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < pages.Count; i++)
                kids.Append(4 + 2 * i).Append(" 0 R ");
            obj("<< /Type /Catalog /Pages 2 0 R >>");
            obj("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            obj("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages.Count; i++)
            {
                SizeF size = pages[i].Key;
                string content = pages[i].Value;
                obj("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Number(size.Width) + " " + Number(size.Height) +
                    "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                obj("<< /Length " + Ansi.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream");
            }
            long xref = pdf.Length;
            StringBuilder table = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                table.Append(offset.ToString("0000000000")).Append(" 00000 n \n");
            write(table + "trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            pdf.WriteTo(stream);
            stream.Close();
        }

        internal static string Number(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private class PdfCanvas : ICanvas
        {
            public readonly StringBuilder Content = new StringBuilder();

            private static string Rgb(Color c)
            {
                return Number(c.R / 255.0) + " " + Number(c.G / 255.0) + " " + Number(c.B / 255.0);
            }

            public void Fill(Color color, SizeF size)
            {
                Content.Append(Rgb(color)).Append(" rg 0 0 ").Append(Number(size.Width)).Append(' ').Append(Number(size.Height)).Append(" re f\n");
            }

            public void Lines(IList<Point3D> points, bool closed, Color color, double width)
            {
                if (points.Count < 2)
                    return;
                Content.Append(Rgb(color)).Append(" RG ").Append(Number(System.Math.Max(width, 0.3))).Append(" w ");
                for (int i = 0; i < points.Count; i++)
                    Content.Append(Number(points[i].X)).Append(' ').Append(Number(points[i].Y)).Append(i == 0 ? " m " : " l ");
                Content.Append(closed ? "s\n" : "S\n");
            }

            public void Text(string text, Point3D position, double height, double rotation, Color color)
            {
                if (string.IsNullOrEmpty(text))
                    return;
                string escaped = text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
                double cos = System.Math.Cos(rotation), sin = System.Math.Sin(rotation);
                Content.Append(Rgb(color)).Append(" rg BT /F1 ").Append(Number(height)).Append(" Tf ")
                       .Append(Number(cos)).Append(' ').Append(Number(sin)).Append(' ').Append(Number(-sin)).Append(' ').Append(Number(cos)).Append(' ')
                       .Append(Number(position.X)).Append(' ').Append(Number(position.Y)).Append(" Tm (").Append(escaped).Append(") Tj ET\n");
            }

            public void Dot(Point3D position, Color color)
            {
                Content.Append(Rgb(color)).Append(" rg ").Append(Number(position.X)).Append(' ').Append(Number(position.Y)).Append(" 0.5 0.5 re f\n");
            }
        }
    }
}
