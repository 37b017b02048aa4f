// Stand-in for Excel (Microsoft.Office.Interop.Excel and Microsoft.Office.Core), the host program
// that TD2XL (001) drives over COM, which this machine lacks. Only the types and members TD2XL
// uses: a workbook of one sheet keeps the cell values, number formats and bold flags written to
// it so they can be read back; column widths are not kept, and charts only record their type,
// titles, legend and axis settings.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoChartElementType
    {
        msoElementChartTitleAboveChart = 2
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlChartType { xlColumnClustered = 51, xlXYScatterLinesNoMarkers = 75 }
    public enum XlRowCol { xlColumns = 2 }
    public enum XlAxisGroup { xlPrimary = 1 }
    public enum XlAxisType { xlCategory = 1, xlValue = 2 }
    public enum XlTickLabelOrientation { xlTickLabelOrientationUpward = -4171 }
    public enum XlScaleType { xlScaleLogarithmic = -4133 }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public bool Visible { get; set; }

        public bool ScreenUpdating { get; set; }

        public Workbooks Workbooks { get; private set; }

        /// <summary>
        /// Quit here only clears Visible, while Excel itself closes the application.
        /// </summary>
        public void Quit()
        {
            Visible = false;
        }
    }

    /// <summary>What TD2XL creates: a new, empty Excel.</summary>
    public class ApplicationClass : Application
    {
    }

    public class Workbooks : List<_Workbook>
    {
        /// <summary>
        /// The template argument is ignored, and every workbook gets exactly one sheet, named
        /// Sheet1.
        /// </summary>
        public _Workbook Add(object template)
        {
            _Workbook workbook = new _Workbook();
            base.Add(workbook);
            return workbook;
        }
    }

    public class _Workbook
    {
        public _Workbook()
        {
            Worksheets = new Sheets();
            Worksheets.Add(new _Worksheet { Name = "Sheet1" });
        }

        public Sheets Worksheets { get; private set; }
    }

    public class Sheets : List<_Worksheet>
    {
        /// <summary>Sheets are numbered from 1.</summary>
        public object this[object index]
        {
            // Only numeric indices work here; a sheet name, which Excel accepts, makes
            // Convert.ToInt32 throw.
            get { return base[Convert.ToInt32(index) - 1]; }
        }
    }

    /// <summary>A cell's content and format.</summary>
    internal class Cell
    {
        public object Value;
        public object NumberFormat = "General";
        public object Bold = false;
    }

    public class _Worksheet
    {
        internal readonly Dictionary<long, Cell> Cells = new Dictionary<long, Cell>();

        public _Worksheet()
        {
            Charts = new ChartObjects();
        }

        public string Name { get; set; }

        internal ChartObjects Charts { get; private set; }

        /// <summary>A cell or a block of cells by A1 addresses: ("A5", "T5"), ("V6", missing) or
        /// one "D7:D9"; of a union such as "D7:D9,S7:S9" the first area.</summary>
        public Range get_Range(object cell1, object cell2)
        {
            string first = Convert.ToString(cell1).Split(',')[0];
            string[] ends = first.Split(':');
            string last = cell2 is string ? (string)cell2 : ends[ends.Length - 1];
            int r1, c1, r2, c2;
            Address(ends[0], out r1, out c1);
            Address(last, out r2, out c2);
            return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }

        private static void Address(string a1, out int row, out int column)
        {
            column = 0;
            int i = 0;
            for (; i < a1.Length && char.IsLetter(a1[i]); i++)
                column = column * 26 + char.ToUpperInvariant(a1[i]) - 'A' + 1;
            row = i < a1.Length ? int.Parse(a1.Substring(i)) : 0;
        }

        internal Cell CellAt(int row, int column)
        {
            long key = (long)row << 16 | (uint)column;
            Cell cell;
            if (!Cells.TryGetValue(key, out cell))
                Cells[key] = cell = new Cell();
            return cell;
        }

        /// <summary>
        /// index is ignored and the whole collection is returned, while Excel gives a single chart
        /// object for an index.
        /// </summary>
        public object ChartObjects(object index)
        {
            return Charts;
        }
    }

    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public object Bold
        {
            get { return range.First().Bold; }
            set { range.Each(cell => cell.Bold = value); }
        }
    }

    /// <summary>A block of cells; rows and columns are numbered from 1. A row of 0 in the
    /// address stands for the whole column.</summary>
    public class Range
    {
        private readonly _Worksheet sheet;
        private readonly int row1, column1, row2, column2;

        internal Range(_Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            this.sheet = sheet;
            this.row1 = row1;
            this.column1 = column1;
            this.row2 = row2;
            this.column2 = column2;
        }

        internal Cell First()
        {
            return sheet.CellAt(row1, column1);
        }

        internal void Each(Action<Cell> action)
        {
            for (int r = row1; r <= row2; r++)
                for (int c = column1; c <= column2; c++)
                    action(sheet.CellAt(r, c));
        }

        /// <summary>Setting an array fills the block from its first cell, a one-dimensional array
        /// along the row; a single value fills every cell.</summary>
        public object Value
        {
            get { return First().Value; }
            // A one-dimensional array fills only the first row here, and cells past the array's
            // end keep their old value. Excel repeats the array on every row and puts #N/A past
            // its end.
            set
            {
                Array values = value as Array;
                for (int r = row1; r <= row2; r++)
                    for (int c = column1; c <= column2; c++)
                    {
                        int i = r - row1, j = c - column1;
                        if (values == null)
                            sheet.CellAt(r, c).Value = value;
                        else if (values.Rank == 1 && i == 0 && j < values.Length)
                            sheet.CellAt(r, c).Value = values.GetValue(j);
                        else if (values.Rank == 2 && i < values.GetLength(0) && j < values.GetLength(1))
                            sheet.CellAt(r, c).Value = values.GetValue(i, j);
                    }
            }
        }

        /// <summary>
        /// Here Value2 is the same as Value; in Excel they differ for dates and currency.
        /// </summary>
        public object Value2
        {
            get { return Value; }
            set { Value = value; }
        }

        public object NumberFormat
        {
            get { return First().NumberFormat; }
            set { Each(cell => cell.NumberFormat = value); }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        /// <summary>
        /// Row 0 is a single stored cell, so a format set through EntireColumn reaches only that
        /// cell, not every cell of the column as in Excel.
        /// </summary>
        public Range EntireColumn
        {
            get { return new Range(sheet, 0, column1, 0, column2); }
        }

        /// <summary>
        /// Empty here; Excel resizes the columns to fit their contents.
        /// </summary>
        public void AutoFit()
        {
        }

        /// <summary>Position in points of the block's left and top edges, for standard cells of
        /// 48 by 15 points.</summary>
        public object Left
        {
            get { return (column1 - 1) * 48.0; }
        }

        public object Top
        {
            get { return (row1 - 1) * 15.0; }
        }
    }

    public class ChartObjects : List<ChartObject>
    {
        /// <summary>
        /// The position and size are ignored here, while Excel places the chart there.
        /// </summary>
        public ChartObject Add(double left, double top, double width, double height)
        {
            ChartObject box = new ChartObject { Chart = new Chart() };
            base.Add(box);
            return box;
        }
    }

    public class ChartObject
    {
        public Chart Chart { get; internal set; }
    }

    public class Characters
    {
        public string Text { get; set; }
    }

    public class ChartTitle
    {
        private readonly Characters characters = new Characters();

        public Characters get_Characters(object start, object length)
        {
            return characters;
        }
    }

    public class AxisTitle : ChartTitle
    {
    }

    public class TickLabels
    {
        public XlTickLabelOrientation Orientation { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            AxisTitle = new AxisTitle();
            TickLabels = new TickLabels();
        }

        public bool HasTitle { get; set; }
        public AxisTitle AxisTitle { get; private set; }
        public TickLabels TickLabels { get; private set; }
        public XlScaleType ScaleType { get; set; }
    }

    public class Axes
    {
        private readonly Dictionary<XlAxisType, Axis> axes = new Dictionary<XlAxisType, Axis>();

        public Axis Item(XlAxisType type, XlAxisGroup group)
        {
            Axis axis;
            if (!axes.TryGetValue(type, out axis))
                axes[type] = axis = new Axis();
            return axis;
        }
    }

    public class Chart
    {
        private readonly Axes axes = new Axes();

        public Chart()
        {
            ChartTitle = new ChartTitle();
            HasLegend = true;
        }

        public XlChartType ChartType { get; set; }
        public ChartTitle ChartTitle { get; private set; }
        public bool HasLegend { get; set; }

        /// <summary>
        /// Empty here: the chart's data source is not recorded.
        /// </summary>
        public void SetSourceData(Range source, object plotBy)
        {
        }

        public void SetElement(Core.MsoChartElementType element)
        {
        }

        /// <summary>
        /// type is ignored and the Axes collection is returned, while Excel returns the single Axis
        /// of the given type.
        /// </summary>
        public object Axes(object type, XlAxisGroup group)
        {
            return axes;
        }
    }
}
