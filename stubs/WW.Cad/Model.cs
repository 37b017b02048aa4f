// Stand-in for the CAD library's drawing model (WW.Cad.Model, .Tables and .Entities): a model
// holds layers and entities; only the members the export part (006) uses.
using System.Collections.Generic;
using System.Drawing;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Math;

namespace WW.Cad.Model
{
    public enum DxfVersion
    {
        AutoCad2000
    }

    public class DxfModel
    {
        public DxfModel() : this(DxfVersion.AutoCad2000)
        {
        }

        public DxfModel(DxfVersion version)
        {
            Entities = new List<DxfEntity>();
            Layers = new List<DxfLayer>();
        }

        public List<DxfEntity> Entities { get; private set; }

        public List<DxfLayer> Layers { get; private set; }
    }
}

namespace WW.Cad.Model.Tables
{
    public class DxfLayer
    {
        public DxfLayer(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>Color.Empty is the default layer colour (white, or black on white).</summary>
        public Color Color { get; set; }
    }

    public class DxfBlock
    {
        public DxfBlock(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}

namespace WW.Cad.Model.Entities
{
    public abstract class DxfEntity
    {
        public DxfLayer Layer { get; set; }

        /// <summary>Color.Empty draws in the layer's colour.</summary>
        public Color Color { get; set; }
    }

    /// <summary>An insert of a block at the origin; the project's blocks stay empty.</summary>
    public class DxfInsert : DxfEntity
    {
        public DxfBlock Block { get; set; }
    }

    public class DxfVertex2DCollection : List<Point3D>
    {
        public void Add(double x, double y)
        {
            Add(new Point3D(x, y, 0));
        }
    }

    public class DxfPolyline2D : DxfEntity
    {
        public DxfPolyline2D()
        {
            Vertices = new DxfVertex2DCollection();
        }

        public DxfVertex2DCollection Vertices { get; private set; }

        public bool Closed { get; set; }

        public double DefaultStartWidth { get; set; }

        public double DefaultEndWidth { get; set; }
    }

    public class DxfVertex3D
    {
        public DxfVertex3D(double x, double y, double z)
        {
            Position = new Point3D(x, y, z);
        }

        public Point3D Position { get; private set; }
    }

    public class DxfPolyline3D : DxfEntity
    {
        public DxfPolyline3D()
        {
            Vertices = new List<DxfVertex3D>();
        }

        public List<DxfVertex3D> Vertices { get; private set; }

        public bool Closed { get; set; }
    }

    public class DxfText : DxfEntity
    {
        public DxfText(string text, Point3D position, double height)
        {
            Text = text;
            Position = position;
            Height = height;
        }

        public string Text { get; set; }

        /// <summary>Left end of the base line.</summary>
        public Point3D Position { get; set; }

        public double Height { get; set; }

        /// <summary>In radians, counter-clockwise.</summary>
        public double Rotation { get; set; }
    }

    public class DxfMText : DxfEntity
    {
        public DxfMText(DxfModel model, string text, Point3D position, double height)
        {
            Text = text;
            Position = position;
            Height = height;
            XAxis = new Vector3D(1, 0, 0);
        }

        public string Text { get; set; }

        /// <summary>Top left corner of the text block.</summary>
        public Point3D Position { get; set; }

        public double Height { get; set; }

        /// <summary>Direction of the text lines.</summary>
        public Vector3D XAxis { get; set; }

        /// <summary>Width that the lines are wrapped to; 0 does not wrap.</summary>
        public double Width { get; set; }
    }

    public class DxfPoint : DxfEntity
    {
        public DxfPoint(double x, double y, Color color)
        {
            Position = new Point3D(x, y, 0);
            Color = color;
        }

        public Point3D Position { get; private set; }
    }
}
