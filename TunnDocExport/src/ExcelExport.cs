/*
 * Fills an Excel worksheet with one row per tunnel interval that overlaps a start–end chainage
 * window. Export2Excel creates the workbook through the TD2XL object, then names the sheet and
 * adds headers, values, column widths and charts in that order. CreateValues builds the value grid
 * by walking the tunnel's chainage list and clipping each interval to the window. Headers are
 * English unless the norsk flag given at construction is set.
 */
namespace TunnDocExport
{
    public class ExcelExport
    {
        #region fields

        private TunnDoc2Excel.TunnDoc2Excel.TD2XL excel;
        /// <summary>
        /// Chooses the Norwegian headers and is also passed to CreateExcel.
        /// </summary>
        private bool norsk;

        #endregion

        #region constructors

        public ExcelExport(bool norsk)
        {
            excel = new TunnDoc2Excel.TunnDoc2Excel.TD2XL();
            this.norsk = norsk;
        }

        #endregion

        #region methods

        /// <summary>
        /// Returns false when CreateExcel or DisplayExcel reports failure, otherwise true; start
        /// and end are in the same units as the interval bounds.
        /// </summary>
        public bool Export2Excel(TunnDoc.Tunnel tunnel, long start, long end)
        {
            if (excel.CreateExcel(norsk))
            {
                excel.NameWorksheet(tunnel.TunnelNumber);
                excel.AddColomnHeaders(ColumnHeaders());
                string [,] values = CreateValues(tunnel, start, end);
                excel.AddValues(values);
                excel.AutofitColumnWidth();
                excel.CreateCharts();
                excel.ScreenUpdate(true);
                excel.RestoreCulture();
                if (!excel.DisplayExcel())
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        private string[,] CreateValues(TunnDoc.Tunnel tunnel, long start, long end)
        {
            bool write = false;
            long fromChainage = 0;
            long toChainage = 0;
            long length = 0;
            int index = 0;
            int numberOfPositions = tunnel.chainageList.ChainageAmount;
            // Sized for every interval in the list, which is the most rows the loop can fill; the
            // 20 columns match ColumnHeaders.
            string[,] tempvalues = new string[numberOfPositions, 20];

            TunnDoc.Chainage pos = tunnel.chainageList.firstChainage;


            while (pos != null)
            {
                write = false;
                // With start 0 and end 50, the interval 40–70 becomes 40–50, 10–30 is kept whole,
                // and 60–90 is skipped.
                if (pos.FromChainage >= start && pos.ToChainage <= end)
                {
                    write = true;
                    fromChainage = pos.FromChainage;
                    toChainage = pos.ToChainage;
                }
                else if (pos.FromChainage < start && pos.ToChainage > start && pos.ToChainage <= end)
                {
                    write = true;
                    fromChainage = start;
                    toChainage = pos.ToChainage;
                }
                else if (pos.FromChainage < start && pos.ToChainage > end)
                {
                    write = true;
                    fromChainage = start;
                    toChainage = end;
                }
                else if (pos.FromChainage >= start && pos.ToChainage > end && pos.FromChainage < end)
                {
                    write = true;
                    fromChainage = pos.FromChainage;
                    toChainage = end;
                }

                if (write)
                {
                    TunnDoc.Position position = (TunnDoc.Position)pos;
                    // Length comes from the clipped bounds, so 40–70 clipped to 40–50 gives 10.
                    length = toChainage - fromChainage;
                    // Columns 1, 7, 8 and 11 (week, water, securing, blast) are never set and stay
                    // null.
                    tempvalues[index, 0] = position.Date;
                    tempvalues[index, 2] = tunnel.TunnelNumber;
                    tempvalues[index, 3] = fromChainage.ToString();
                    tempvalues[index, 4] = toChainage.ToString();
                    tempvalues[index, 5] = position.RockType;
                    // ToString without a culture formats the value with the current culture.
                    tempvalues[index, 6] = position.Q.ToString();
                    tempvalues[index, 9] = position.Description;
                    tempvalues[index, 10] = length.ToString();
                    tempvalues[index, 12] = position.Rqd.ToString();
                    tempvalues[index, 13] = position.Jn.ToString();
                    tempvalues[index, 14] = position.Jr.ToString();
                    tempvalues[index, 15] = position.Ja.ToString();
                    tempvalues[index, 16] = position.Jw.ToString();
                    tempvalues[index, 17] = position.Srf.ToString();
                    tempvalues[index, 18] = position.Q.ToString();
                    tempvalues[index, 19] = position.Employee;
                    // index counts only the written rows, so it also points at the next free row.
                    index++;
                }
                pos = pos.nextChainage;
            }

            // Copies the filled rows into an array of exactly index rows, so AddValues gets no
            // trailing empty rows; if no interval overlaps, the array is 0 by 20.
            string[,] values = new string[index, 20];
            int i = 0;
            int j = 0;
            for (i = 0; i < index; i++)
            {
                for (j = 0; j < 20; j++)
                {
                    values[i, j] = tempvalues[i, j];
                }
            }
            return values;
        }

        /// <summary>
        /// Indexes must line up with the columns CreateValues fills; the Norwegian branch
        /// overwrites all 20 entries.
        /// </summary>
        private string[] ColumnHeaders()
        {
            string[] headers = new string[20];
            headers[0] = "Date";
            headers[1] = "Week no.";
            headers[2] = "Tunnel";
            headers[3] = "Start chainage";
            headers[4] = "End chainage";
            headers[5] = "Rock type";
            headers[6] = "Q";
            headers[7] = "Water";
            headers[8] = "Securing";
            headers[9] = "Comment";
            headers[10] = "Length (m)";
            headers[11] = "Blast no";
            headers[12] = "RQD";
            headers[13] = "Jn";
            headers[14] = "Jr";
            headers[15] = "Ja";
            headers[16] = "Jw";
            headers[17] = "SRF";
            headers[18] = "Q";
            headers[19] = "Geologist";
            if (norsk)
            {
                headers[0] = "Dato";
                headers[1] = "Uke nr.";
                headers[2] = "Tunnel";
                headers[3] = "Pel fra";
                headers[4] = "Pel til";
                headers[5] = "Bergart";
                headers[6] = "Q";
                headers[7] = "Vann";
                headers[8] = "Sikring";
                headers[9] = "Kommentar";
                headers[10] = "Lengde (m)";
                headers[11] = "Salve";
                headers[12] = "RQD";
                headers[13] = "Jn";
                headers[14] = "Jr";
                headers[15] = "Ja";
                headers[16] = "Jw";
                headers[17] = "SRF";
                headers[18] = "Q";
                headers[19] = "Geolog";

            }

            return headers;
        }
        #endregion
    }
}
