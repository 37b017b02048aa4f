/*
 * Writes a tunnel's mapped intervals that overlap a chainage window to a comma-separated text
 * file. Export opens the stream into the shared sw field, and every private writer appends to it,
 * so those writers can only run inside Export's using block. The file gets a quoted description
 * line, then a fixed Norwegian header row of 20 columns, then one row per overlapping interval
 * clipped to the window. Columns that have no data are left empty by writing two separators in a
 * row.
 */
using System;
using System.Globalization;
using TunnDoc;

namespace TunnDocExport
{
    public class CSVExport
    {
        #region members

        /// <summary>
        /// Holds a value only while Export runs; the using block disposes the writer but leaves the
        /// reference in place.
        /// </summary>
        System.IO.StreamWriter sw;

        #endregion

        #region constructors
        public CSVExport()
        {
            sw = null;
        }

        #endregion

        #region methods

        #region public
        public void Export(Tunnel tunnel, string outputpath, string projectDescription, long start, long end)
        {
            // StreamWriter with a path creates the file, or overwrites it if it already exists.
            using (sw = new System.IO.StreamWriter(outputpath))
            {
                WriteText(projectDescription);
                WriteEOL();
                WriteHeaders();
                WriteValues(tunnel, start, end);
            }
        }
        #endregion

        #region private
        /// <summary>
        /// Selects and clips intervals with the same four cases as ExcelExport.CreateValues.
        /// </summary>
        private void WriteValues(Tunnel tunnel, long start, long end)
        {
            double fromChainage = 0.0;
            double toChainage = 0.0;
            bool write = false;
            TunnDoc.Chainage col = tunnel.chainageList.firstChainage;

            while (col != null)
            {
                write = false;
                // With start 100 and end 200: 120–180 is written as is, 50–150 becomes 100–150,
                // 50–250 becomes 100–200, and 150–250 becomes 150–200. Intervals that only touch
                // the window, such as 50–100 or 200–250, match no case and are skipped.
                if (col.FromChainage >= start && col.ToChainage <= end)
                {
                    write = true;
                    fromChainage = col.FromChainage;
                    toChainage = col.ToChainage;
                }
                else if (col.FromChainage < start && col.ToChainage > start && col.ToChainage <= end)
                {
                    write = true;
                    fromChainage = start;
                    toChainage = col.ToChainage;
                }
                else if (col.FromChainage < start && col.ToChainage > end)
                {
                    write = true;
                    fromChainage = start;
                    toChainage = end;
                }
                else if (col.FromChainage >= start && col.ToChainage > end && col.FromChainage < end)
                {
                    write = true;
                    fromChainage = col.FromChainage;
                    toChainage = end;
                }

                if (write)
                {
                    Position position = (Position)col;
                    Write(position.Date);
                    WriteSeparator();
                    // The second separator leaves the week column empty.
                    WriteSeparator();
                    Write(tunnel.TunnelNumber);
                    WriteSeparator();
                    Write(fromChainage);
                    WriteSeparator();
                    Write(toChainage);
                    WriteSeparator();
                    Write(position.RockType);
                    WriteSeparator();
                    Write(position.Q);
                    WriteSeparator();
                    // These two separators leave the water and securing columns empty.
                    WriteSeparator();
                    WriteSeparator();
                    Write(position.Description);
                    WriteSeparator();
                    // Length is taken from the interval's own bounds, not the clipped ones, so
                    // 50–150 clipped to 100–150 still shows 100.
                    Write(col.ToChainage - col.FromChainage);
                    WriteSeparator();
                    // Leaves the blast column empty.
                    WriteSeparator();
                    Write(position.Rqd);
                    WriteSeparator();
                    Write(position.Jn);
                    WriteSeparator();
                    Write(position.Jr);
                    WriteSeparator();
                    Write(position.Ja);
                    WriteSeparator();
                    Write(position.Jw);
                    WriteSeparator();
                    Write(position.Srf);
                    WriteSeparator();
                    // Q is written a second time to fill the second Q header.
                    Write(position.Q);
                    WriteSeparator();
                    Write(position.Employee);
                    WriteEOL();
                }
                col = col.nextChainage;
            }
        }

        /// <summary>
        /// Columns are placed only by counting separators, so this order must match the field order
        /// in WriteValues.
        /// </summary>
        private void WriteHeaders()
        {
            Write("Dato");
            WriteSeparator();
            Write("Uke nr.");
            WriteSeparator();
            Write("Tunnel");
            WriteSeparator();
            Write("Pel fra");
            WriteSeparator();
            Write("Pel til");
            WriteSeparator();
            Write("Bergart");
            WriteSeparator();
            Write("Q");
            WriteSeparator();
            Write("Vann");
            WriteSeparator();
            Write("Sikring");
            WriteSeparator();
            Write("Kommentar");
            WriteSeparator();
            Write("Lengde (m)");
            WriteSeparator();
            Write("Salve");
            WriteSeparator();
            Write("RQD");
            WriteSeparator();
            Write("Jn");
            WriteSeparator();
            Write("Jr");
            WriteSeparator();
            Write("Ja");
            WriteSeparator();
            Write("Jw");
            WriteSeparator();
            Write("SRF");
            WriteSeparator();
            Write("Q");
            WriteSeparator();
            Write("Geolog");
            WriteEOL();
        }

        private void WriteText(string text)
        {
            // Wraps the text in quotes, as Write does for strings, and adds no line break; Export
            // follows it with WriteEOL.
            sw.Write("\"" + text + "\"");
        }

        /// <summary>
        /// Strings are wrapped in quotes, but quotes inside the text are not escaped. Numbers are
        /// written with the invariant culture, so they always use a decimal point.
        /// </summary>
        private void Write(Object value)
        {
            // A null value is neither a string nor IFormattable, so it reaches sw.Write, which
            // writes nothing for null and leaves the column empty. DateTime also falls through to
            // sw.Write, which formats it with the writer's own culture.
            if( value is string )
                sw.Write("\"" + value + "\"");
            else if (value is IFormattable && !(value is DateTime))
                sw.Write(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
            else
                sw.Write(value);
        }

        private void WriteSeparator()
        {
            sw.Write(",");
        }

        private void WriteEOL()
        {
            // Ends the current row with the writer's newline.
            sw.WriteLine();
        }
        #endregion
        #endregion
    }
}
