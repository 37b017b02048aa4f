// Stand-in for the CAD library's drawing side (WW.Cad.Drawing, WW.Cad.Drawing.GDI, WW.Cad.Base):
// bounds, paper sizes, scale transforms and a plain System.Drawing rendering of the model's
// lines and texts, with only the members the export part (006) uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;

namespace WW.Cad.Drawing
{
    public class GraphicsConfig
    {
        private GraphicsConfig(Color backColor)
        {
            BackColor = backColor;
        }

        public static GraphicsConfig BlackBackgroundCorrectForBackColor
        {
            get { return new GraphicsConfig(Color.Black); }
        }

        public static GraphicsConfig WhiteBackgroundCorrectForBackColor
        {
            get { return new GraphicsConfig(Color.White); }
        }

        internal Color BackColor { get; private set; }

        /// <summary>The colour an entity is drawn in: its own, else its layer's, else white;
        /// a colour that matches the background is turned to the opposite one.</summary>
        internal Color ColorOf(DxfEntity entity)
        {
            Color color = entity.Color;
            if (color.IsEmpty && entity.Layer != null)
                color = entity.Layer.Color;
            if (color.IsEmpty)
                color = Color.White;
            if (color.ToArgb() == BackColor.ToArgb())
                color = BackColor.GetBrightness() > 0.5f ? Color.Black : Color.White;
            return color;
        }
    }

    public static class PaperSizes
    {
        /// <summary>Sizes in hundredths of an inch, as System.Drawing.Printing gives them.</summary>
        public static PaperSize GetPaperSize(PaperKind kind)
        {
            // Only A4Rotated and A3Rotated have sizes here; every other kind gives 0 by 0, while
            // the CAD library gives the paper's real size.
            switch (kind)
            {
                case PaperKind.A4Rotated: return new PaperSize("A4 Rotated", 1169, 827);
                case PaperKind.A3Rotated: return new PaperSize("A3 Rotated", 1654, 1169);
                default: return new PaperSize(kind.ToString(), 0, 0);
            }
        }
    }

    public class BoundsCalculator
    {
        public BoundsCalculator()
        {
            Bounds = new Bounds3D();
        }

        public Bounds3D Bounds { get; private set; }

        public void GetBounds(DxfModel model)
        {
            GetBounds(model, Matrix4D.Identity);
        }

        internal void GetBounds(DxfModel model, Matrix4D transform)
        {
            ModelPainter.Paint(model, transform, new BoundsCanvas(Bounds), GraphicsConfig.WhiteBackgroundCorrectForBackColor);
        }

        private class BoundsCanvas : ICanvas
        {
            private readonly Bounds3D bounds;

            public BoundsCanvas(Bounds3D bounds)
            {
                this.bounds = bounds;
            }

            public void Lines(IList<Point3D> points, bool closed, Color color, double width)
            {
                foreach (Point3D p in points)
                    bounds.Update(p);
            }

            public void Text(string text, Point3D position, double height, double rotation, Color color)
            {
                double length = ModelPainter.TextWidth(text, height);
                double cos = System.Math.Cos(rotation), sin = System.Math.Sin(rotation);
                bounds.Update(position);
                bounds.Update(new Point3D(position.X + length * cos, position.Y + length * sin, position.Z));
                bounds.Update(new Point3D(position.X - height * sin, position.Y + height * cos, position.Z));
                bounds.Update(new Point3D(position.X + length * cos - height * sin, position.Y + length * sin + height * cos, position.Z));
            }

            public void Dot(Point3D position, Color color)
            {
                bounds.Update(position);
            }
        }
    }

    /// <summary>What the model is drawn onto: coordinates are already transformed.</summary>
    internal interface ICanvas
    {
        void Lines(IList<Point3D> points, bool closed, Color color, double width);

        /// <summary>position is the left end of the base line; rotation in radians.</summary>
        void Text(string text, Point3D position, double height, double rotation, Color color);

        void Dot(Point3D position, Color color);
    }

    /// <summary>Walks the model's entities and hands their lines, texts and points to a canvas.</summary>
    internal static class ModelPainter
    {
        /// <summary>Advance of a character, as a share of the text height.</summary>
        internal const double CharWidth = 0.6;

        /// <summary>
        /// Width is estimated from the character count alone, not measured from a font, so bounds
        /// and MText wrapping ignore the text's style.
        /// </summary>
        internal static double TextWidth(string text, double height)
        {
            return (text ?? "").Length * height * CharWidth;
        }

        internal static void Paint(DxfModel model, Matrix4D transform, ICanvas canvas, GraphicsConfig config)
        {
            foreach (DxfEntity entity in model.Entities)
                Paint(entity, transform, canvas, config);
        }

        /// <summary>
        /// Only 2D and 3D polylines, single-line and multiline texts and points are drawn. Any
        /// other entity, such as a circle, arc or block insert, is skipped, while the CAD library
        /// renders it.
        /// </summary>
        private static void Paint(DxfEntity entity, Matrix4D transform, ICanvas canvas, GraphicsConfig config)
        {
            Color color = config.ColorOf(entity);
            double scale = transform.LengthScale;
            if (entity is DxfPolyline2D)
            {
                DxfPolyline2D line = (DxfPolyline2D)entity;
                canvas.Lines(line.Vertices.ConvertAll(transform.Transform), line.Closed, color, line.DefaultStartWidth * scale);
            }
            else if (entity is DxfPolyline3D)
            {
                DxfPolyline3D line = (DxfPolyline3D)entity;
                canvas.Lines(line.Vertices.ConvertAll(v => transform.Transform(v.Position)), line.Closed, color, 0);
            }
            else if (entity is DxfText)
            {
                DxfText text = (DxfText)entity;
                canvas.Text(text.Text, transform.Transform(text.Position), text.Height * scale, text.Rotation, color);
            }
            else if (entity is DxfMText)
            {
                DxfMText text = (DxfMText)entity;
                foreach (KeyValuePair<string, Point3D> line in MTextLines(text))
                    canvas.Text(line.Key, transform.Transform(line.Value), text.Height * scale, MTextRotation(text), color);
            }
            else if (entity is DxfPoint)
            {
                canvas.Dot(transform.Transform(((DxfPoint)entity).Position), color);
            }
        }

        internal static double MTextRotation(DxfMText text)
        {
            if (text.XAxis.X == 0 && text.XAxis.Y == 0)
                return 0;
            return System.Math.Atan2(text.XAxis.Y, text.XAxis.X);
        }

        /// <summary>The lines of a multiline text, wrapped at words to its width, each with the
        /// left end of its base line; lines follow each other 1.5 text heights apart.</summary>
        internal static List<KeyValuePair<string, Point3D>> MTextLines(DxfMText text)
        {
            List<string> lines = new List<string>();
            // Only the \P paragraph code is understood; other MText formatting codes stay in the
            // drawn text, while the CAD library interprets them.
            foreach (string paragraph in (text.Text ?? "").Replace("\\P", "\n").Replace("\r", "").Split('\n'))
            {
                string line = "";
                foreach (string word in paragraph.Split(' '))
                {
                    string longer = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && text.Width > 0 && TextWidth(longer, text.Height) > text.Width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                        line = longer;
                }
                lines.Add(line);
            }
            double rotation = MTextRotation(text);
            double downX = System.Math.Sin(rotation), downY = -System.Math.Cos(rotation);
            List<KeyValuePair<string, Point3D>> placed = new List<KeyValuePair<string, Point3D>>();
            for (int i = 0; i < lines.Count; i++)
            {
                double step = text.Height * (1 + 1.5 * i);
                placed.Add(new KeyValuePair<string, Point3D>(lines[i],
                    new Point3D(text.Position.X + downX * step, text.Position.Y + downY * step, text.Position.Z)));
            }
            return placed;
        }
    }
}

namespace WW.Cad.Base
{
    public static class DxfUtil
    {
        /// <summary>The uniform scale that fits the box from1-from2 into the box to1-to2, placed so
        /// that fromReference lands on toReference.</summary>
        public static Matrix4D GetScaleTransform(Point3D from1, Point3D from2, Point3D fromReference,
                                                 Point3D to1, Point3D to2, Point3D toReference)
        {
            double sx = System.Math.Abs((to2.X - to1.X) / (from2.X - from1.X));
            double sy = System.Math.Abs((to2.Y - to1.Y) / (from2.Y - from1.Y));
            double scale = System.Math.Min(double.IsInfinity(sx) || double.IsNaN(sx) ? sy : sx, double.IsInfinity(sy) || double.IsNaN(sy) ? sx : sy);
            if (double.IsInfinity(scale) || double.IsNaN(scale))
                scale = 1;
            return new Matrix4D
            {
                M00 = scale, M11 = scale,
                M03 = toReference.X - scale * fromReference.X,
                M13 = toReference.Y - scale * fromReference.Y
            };
        }
    }
}

namespace WW.Cad.Drawing.GDI
{
    public class GDIGraphics3D
    {
        private readonly GraphicsConfig config;

        public GDIGraphics3D(GraphicsConfig config)
        {
            this.config = config;
        }

        /// <summary>Draws the model with Y up onto g, where model point (x, y) under transform
        /// goes to pixel (offsetX + x, offsetY - y).</summary>
        internal void Draw(DxfModel model, Matrix4D transform, Graphics g, double offsetX, double offsetY)
        {
            ModelPainter.Paint(model, transform, new GdiCanvas(g, offsetX, offsetY), config);
        }

        private class GdiCanvas : ICanvas
        {
            private readonly Graphics g;
            private readonly double offsetX, offsetY;

            public GdiCanvas(Graphics g, double offsetX, double offsetY)
            {
                this.g = g;
                this.offsetX = offsetX;
                this.offsetY = offsetY;
            }

            private PointF Pixel(Point3D p)
            {
                return new PointF((float)(offsetX + p.X), (float)(offsetY - p.Y));
            }

            public void Lines(IList<Point3D> points, bool closed, Color color, double width)
            {
                if (points.Count < 2)
                    return;
                PointF[] pixels = new PointF[points.Count];
                for (int i = 0; i < pixels.Length; i++)
                    pixels[i] = Pixel(points[i]);
                using (Pen pen = new Pen(color, (float)System.Math.Max(1, width)))
                {
                    if (closed)
                        g.DrawPolygon(pen, pixels);
                    else
                        g.DrawLines(pen, pixels);
                }
            }

            public void Text(string text, Point3D position, double height, double rotation, Color color)
            {
                if (string.IsNullOrEmpty(text) || height < 1)
                    return;
                PointF at = Pixel(position);
                GraphicsState state = g.Save();
                g.TranslateTransform(at.X, at.Y);
                g.RotateTransform((float)(-rotation * 180 / System.Math.PI));
                // Text is drawn in a generic sans-serif font whatever the entity's text style,
                // unlike the CAD library's renderer.
                using (Font font = new Font(FontFamily.GenericSansSerif, (float)height, GraphicsUnit.Pixel))
                using (Brush brush = new SolidBrush(color))
                    g.DrawString(text, font, brush, 0, (float)(-height * 1.2));
                g.Restore(state);
            }

            public void Dot(Point3D position, Color color)
            {
                PointF at = Pixel(position);
                using (Brush brush = new SolidBrush(color))
                    g.FillRectangle(brush, at.X, at.Y, 1, 1);
            }
        }
    }

    public static class ImageExporter
    {
        private const int Margin = 10;

        /// <summary>A bitmap that fits tightly around the drawn model, scaled so that it is no
        /// larger than maxSize.</summary>
        public static Bitmap CreateAutoSizedBitmap(DxfModel model, GDIGraphics3D graphics, Matrix4D transform, Color backColor, Size maxSize)
        {
            BoundsCalculator calculator = new BoundsCalculator();
            calculator.GetBounds(model, transform);
            Bounds3D bounds = calculator.Bounds;
            double width = bounds.Corner2.X - bounds.Corner1.X, height = bounds.Corner2.Y - bounds.Corner1.Y;
            double scale = System.Math.Min((maxSize.Width - 2 * Margin) / System.Math.Max(width, 1e-9),
                                           (maxSize.Height - 2 * Margin) / System.Math.Max(height, 1e-9));
            if (!bounds.Initialized)
                scale = 1;
            Matrix4D fitted = new Matrix4D
            {
                M00 = transform.M00 * scale, M01 = transform.M01 * scale, M03 = (transform.M03 - bounds.Corner1.X) * scale,
                M10 = transform.M10 * scale, M11 = transform.M11 * scale, M13 = (transform.M13 - bounds.Corner1.Y) * scale
            };
            int pixelsWide = (int)System.Math.Ceiling(width * scale) + 2 * Margin;
            int pixelsHigh = (int)System.Math.Ceiling(height * scale) + 2 * Margin;
            Bitmap bitmap = new Bitmap(pixelsWide, pixelsHigh);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(backColor);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.Draw(model, fitted, g, Margin, pixelsHigh - Margin);
            }
            return bitmap;
        }

        public static void EncodeImageToJpeg(Bitmap bitmap, Stream stream)
        {
            ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == ImageFormat.Jpeg.Guid);
            EncoderParameters quality = new EncoderParameters(1);
            quality.Param[0] = new EncoderParameter(Encoder.Quality, 90L);
            bitmap.Save(stream, jpeg, quality);
        }
    }
}
