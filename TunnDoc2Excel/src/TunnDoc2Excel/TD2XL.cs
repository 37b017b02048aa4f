/*
 * Builds a one-sheet Excel report through COM interop. CreateExcel starts Excel, saves the thread
 * culture and switches it to en-US, turns off screen redraw, opens a workbook with one worksheet
 * and sets the first data row. The other methods all write through the app and worksheet fields,
 * so CreateExcel must run first. Row 5 holds column headers and data rows start at row 7.
 * AddValues sets endrow, which CreateCharts uses to build its data range, so AddValues must run
 * before CreateCharts. RestoreCulture and ScreenUpdate(true) undo the culture and redraw changes
 * made at creation.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Office.Interop.Excel;

namespace TunnDoc2Excel.TunnDoc2Excel
{

    public class TD2XL
    {

        private Application app;


        private Workbooks workbooks;

        private _Workbook workbook;

        private Sheets sheets;

        private _Worksheet worksheet;

        /// <summary>
        /// Thread culture captured by CreateExcel and put back by RestoreCulture.
        /// </summary>
        private CultureInfo oldCulture;

        /// <summary>
        /// First worksheet row of the data block; CreateExcel sets it to 7, two rows below the
        /// header row 5.
        /// </summary>
        private int startrow;

        /// <summary>
        /// Last data row, set by AddValues to startrow plus the upper bound of the data's first
        /// dimension: 10 rows (bound 9) give 7 + 9 = 16.
        /// </summary>
        private int endrow;

        private bool norsk;

        /// <summary>
        /// The norsk flag is stored here and used by CreateCharts to choose Norwegian or English
        /// titles.
        /// </summary>
        public bool CreateExcel(bool norsk)
        {
            this.norsk = norsk;
            app = new ApplicationClass();
            if (app is null)
            {
                System.Environment.ExitCode = 0;
                return false;
            }
            // Set the culture temporarily to en-US to prevent issues with number formats.
            oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // oldCulture keeps the previous culture until RestoreCulture is called.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            // Excel is shown but redraw is switched off, so the sheet looks frozen until the
            // caller calls ScreenUpdate(true).
            app.Visible = true;
            ScreenUpdate(false);

            workbooks = app.Workbooks;
            // The single-worksheet template yields a workbook with one sheet, which the 1-based
            // index [1] fetches.
            workbook = workbooks.Add(XlWBATemplate.xlWBATWorksheet);
            sheets = workbook.Worksheets as Sheets;
            worksheet = (_Worksheet)sheets[1];
            if (worksheet is null)
            {
                System.Environment.ExitCode = 0;
                return false;
            }
            startrow = 7;
            return true;
        }

        /// <summary>
        /// If showing Excel throws, the Excel instance is quit and false is returned.
        /// </summary>
        public bool DisplayExcel()
        {
            try
            {
                app.Visible = true;
            }
            catch (Exception)
            {
                app.Quit();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes txt as one horizontal row across the 20 cells A5:T5 and bolds only A5:K5; the
        /// return value is always 0.
        /// </summary>
        public int AddColomnHeaders(string[] txt)
        {
            int AddColomnHeadersRet = default;
            object headerRange = worksheet.get_Range("A5", "T5");
            NewLateBinding.LateSet(headerRange, null, "Value2", new object[] { txt }, null, null);
            headerRange = worksheet.get_Range("A5", "K5");
            NewLateBinding.LateSetComplex(NewLateBinding.LateGet(headerRange, null, "Font", new object[0], null, null, null), null, "Bold", new object[] { true }, null, null, false, true);
            return AddColomnHeadersRet;
        }

        /// <summary>
        /// AutoFit measures every cell in whole columns A to T, so it belongs after the values are
        /// written.
        /// </summary>
        public void AutofitColumnWidth()
        {
            object headerRange = worksheet.get_Range("A5", "T5");
            NewLateBinding.LateCall(NewLateBinding.LateGet(headerRange, null, "EntireColumn", new object[0], null, null, null), null, "AutoFit", new object[0], null, null, null, true);
        }

        /// <summary>
        /// txt rows become worksheet rows from startrow; its second dimension must reach index 18
        /// or higher. All cells are first written as text, then chosen columns are overwritten with
        /// numeric arrays so Excel stores numbers: txt column 3 to D, 4 to E, 10 to K, 12 to 18 to
        /// M to S, and 18 again to G.
        /// </summary>
        public void AddValues(string[,] txt)
        {
            int[,] inttxt;
            int i;
            double[,] dbltxt, Stations;
            int k;
            string startcell, endcell;
            object xlValues;
            int UBound_txt = Information.UBound(txt, 1);
            // The n by 1 arrays match a one-column range, so each row lands in its own cell.
            inttxt = new int[UBound_txt + 1, 1];
            dbltxt = new double[UBound_txt + 1, 1];
            Stations = new double[UBound_txt + 1, 7];
            // checked makes an overflowing row count throw OverflowException instead of wrapping.
            endrow = checked(startrow + UBound_txt);

            // Set all strings into the string area
            startcell = "A" + startrow;
            endcell = "T" + endrow;
            xlValues = worksheet.get_Range(startcell, endcell);
            NewLateBinding.LateSet(RuntimeHelpers.GetObjectValue(xlValues), null, "Value", new object[] { txt }, null, null);

            // Set all integers into the integer area
            var loopTo = UBound_txt;
            // The integer conversions run under the en-US culture set in CreateExcel; a
            // non-numeric cell throws and ends the fill part way.
            for (k = 0; k <= loopTo; k++)
                inttxt[k, 0] = Conversions.ToInteger(txt[k, 3]);
            startcell = "D" + startrow;
            endcell = "D" + endrow;
            xlValues = worksheet.get_Range(startcell, endcell);
            NewLateBinding.LateSet(RuntimeHelpers.GetObjectValue(xlValues), null, "Value", new object[] { inttxt }, null, null);
            // inttxt is reused for each integer column, so each fill must be written before the
            // next one overwrites it.
            var loopTo1 = UBound_txt;
            for (k = 0; k <= loopTo1; k++)
                inttxt[k, 0] = Conversions.ToInteger(txt[k, 4]);
            startcell = "E" + startrow;
            endcell = "E" + endrow;
            xlValues = worksheet.get_Range(startcell, endcell);
            NewLateBinding.LateSet(RuntimeHelpers.GetObjectValue(xlValues), null, "Value", new object[] { inttxt }, null, null);
            var loopTo2 = UBound_txt;
            for (k = 0; k <= loopTo2; k++)
                inttxt[k, 0] = Conversions.ToInteger(txt[k, 10]);
            startcell = "K" + startrow;
            endcell = "K" + endrow;
            xlValues = worksheet.get_Range(startcell, endcell);
            NewLateBinding.LateSet(RuntimeHelpers.GetObjectValue(xlValues), null, "Value", new object[] { inttxt }, null, null);
            var loopTo3 = UBound_txt;
            for (k = 0; k <= loopTo3; k++)
            {
                // i from 0 to 6 maps txt columns 12 to 18 onto the seven sheet columns M to S.
                for (i = 0; i <= 6; i++)
                    Stations[k, i] = Conversions.ToDouble(txt[k, checked(i + 12)]);
            }

            startcell = "M" + startrow;
            endcell = "S" + endrow;
            xlValues = worksheet.get_Range(startcell, endcell);
            NewLateBinding.LateSet(RuntimeHelpers.GetObjectValue(xlValues), null, "Value", new object[] { Stations }, null, null);
            // Set all double values
            var loopTo5 = UBound_txt;
            // Column 18 is also the last Stations column, so G repeats the values in S.
            for (k = 0; k <= loopTo5; k++)
                dbltxt[k, 0] = Conversions.ToDouble(txt[k, 18]);
            startcell = "G" + startrow;
            endcell = "G" + endrow;
            xlValues = worksheet.get_Range(startcell, endcell);
            NewLateBinding.LateSet(RuntimeHelpers.GetObjectValue(xlValues), null, "Value", new object[] { dbltxt }, null, null);
            startcell = "G" + startrow;
            endcell = "G" + endrow;
            xlValues = worksheet.get_Range(startcell, endcell);
            // One decimal place and bold font mark the G column.
            NewLateBinding.LateSet(RuntimeHelpers.GetObjectValue(xlValues), null, "NumberFormat", new object[] { "0.0" }, null, null);
            NewLateBinding.LateSetComplex(NewLateBinding.LateGet(RuntimeHelpers.GetObjectValue(xlValues), null, "Font", new object[0], null, null, null), null, "Bold", new object[] { true }, null, null, false, true);
            // Set all double values
            startcell = "S" + startrow;
            endcell = "S" + endrow;
            xlValues = worksheet.get_Range(startcell, endcell);
            NewLateBinding.LateSet(RuntimeHelpers.GetObjectValue(xlValues), null, "NumberFormat", new object[] { "0.0" }, null, null);
            NewLateBinding.LateSetComplex(NewLateBinding.LateGet(RuntimeHelpers.GetObjectValue(xlValues), null, "Font", new object[0], null, null, null), null, "Bold", new object[] { true }, null, null, false, true);
        }

        /// <summary>
        /// cell is a single A1-style address; the text and the bold state are applied to that one
        /// cell.
        /// </summary>
        public void PlaceText(string txt, string cell, bool bold)
        {
            object xlz = worksheet.get_Range(cell, Missing.Value);
            NewLateBinding.LateSet(RuntimeHelpers.GetObjectValue(xlz), null, "Value", new object[] { txt }, null, null);
            NewLateBinding.LateSetComplex(NewLateBinding.LateGet(RuntimeHelpers.GetObjectValue(xlz), null, "Font", new object[0], null, null, null), null, "Bold", new object[] { bold }, null, null, false, true);
        }

        public void NameWorksheet(string name)
        {
            worksheet.Name = name;
        }

        /// <summary>
        /// Adds a 450 by 250 point chart whose top-left corner sits at cell V6, to the right of the
        /// data columns. It reads rows startrow to endrow, so it depends on AddValues having set
        /// endrow.
        /// </summary>
        public void CreateCharts()
        {
            Chart chrt;
            ChartObject chartbox;
            var chartobjs = (ChartObjects)worksheet.ChartObjects(Missing.Value);
            // Set values
            string source;
            Range rng = worksheet.get_Range("V6", Missing.Value);
            double left = Conversions.ToDouble(rng.Left);
            var top = Conversions.ToDouble(rng.Top);
            rng = null;
            chartbox = chartobjs.Add(left, top, 450, 250);
            chrt = chartbox.Chart;
            // Set the type of chart
            chrt.ChartType = XlChartType.xlXYScatterLinesNoMarkers;
            // Set the data source
            source = "D" + startrow + ":";
            // With startrow 7 and endrow 16 the address becomes "D7:D16,S7:S16", a two-area range
            // of D and S.
            source += "D" + endrow;
            source += ",";
            source += "S" + startrow + ":";
            source += "S" + endrow;
            // xlColumns takes each column of the range as a series, not each row.
            chrt.SetSourceData(worksheet.get_Range(source, Missing.Value), XlRowCol.xlColumns);
            // Set the type of chart
            chrt.ChartType = XlChartType.xlColumnClustered;
            // Set the chart's title
            chrt.SetElement(Microsoft.Office.Core.MsoChartElementType.msoElementChartTitleAboveChart);
            // The norsk flag picks the Norwegian or English chart title.
            if (norsk)
                chrt.ChartTitle.get_Characters(Missing.Value, Missing.Value).Text = "Q-verdier";
            else
                chrt.ChartTitle.get_Characters(Missing.Value, Missing.Value).Text = "Q-values";
            chrt.HasLegend = false;
            // X-axis
            Axes Axs;
            // The category axis gets the chainage label, with tick labels turned upward.
            Axs = (Axes)chrt.Axes(Missing.Value, XlAxisGroup.xlPrimary);
            Axs.Item(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).HasTitle = true;
            if (norsk)
                Axs.Item(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).AxisTitle.get_Characters(Missing.Value, Missing.Value).Text = "Pel";
            else
                Axs.Item(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).AxisTitle.get_Characters(Missing.Value, Missing.Value).Text = "Chainage no";
            Axs.Item(XlAxisType.xlCategory, XlAxisGroup.xlPrimary).TickLabels.Orientation = XlTickLabelOrientation.xlTickLabelOrientationUpward;
            // Y-axis
            Axs = (Axes)chrt.Axes(Missing.Value, XlAxisGroup.xlPrimary);
            Axs.Item(XlAxisType.xlValue, XlAxisGroup.xlPrimary).HasTitle = true;
            if (norsk)
                Axs.Item(XlAxisType.xlValue, XlAxisGroup.xlPrimary).AxisTitle.get_Characters(Missing.Value, Missing.Value).Text = "Q-verdi";
            else
                Axs.Item(XlAxisType.xlValue, XlAxisGroup.xlPrimary).AxisTitle.get_Characters(Missing.Value, Missing.Value).Text = "Q-value";
            // A logarithmic value axis spreads Q values that differ by orders of magnitude evenly
            // up the chart.
            Axs.Item(XlAxisType.xlValue, XlAxisGroup.xlPrimary).ScaleType = XlScaleType.xlScaleLogarithmic;
        }

        public void RestoreCulture()
        {
            // Puts back the culture saved by CreateExcel.
            System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
        }

        /// <summary>
        /// CreateExcel calls this with false; the caller passes true to let Excel redraw again.
        /// </summary>
        public void ScreenUpdate(bool mode)
        {
            app.ScreenUpdating = mode;
        }
    }
}
