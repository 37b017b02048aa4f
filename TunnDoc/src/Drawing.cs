using System;
using System.Collections;

namespace TunnDoc
{
    public class Drawing
    {
        private int drawingPanelLength;
        private int drawingPanelWidth;
        private string comment;
        private ArrayList segments;
        private string yCoordinate1, yCoordinate2 = "", yCoordinate3 = "";
        private string xCoordinate1, xCoordinate2, xCoordinate3;
        private int drawingPanel = 191;

        public Drawing()
        {
            segments = new ArrayList();
            comment = "";
            drawingPanelLength = drawingPanel;
            drawingPanelWidth = drawingPanel;
        }

        /// <summary>
        /// Initializes the YLabels to be displayed for chainages.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public void initializeChainageLabels(double start, double end, Tunnel tunnel)
        {
            double total = end - start;
            double halfway = total / 2.0;
            yCoordinate1 = "" + start;
            yCoordinate2 = oneDecimal(start + halfway);
            yCoordinate3 = "" + end;
            xCoordinate1 = "L. Wall";
            xCoordinate2 = "Roof";
            xCoordinate3 = "R. Wall";
        }

        public void initializeObservationLabels(Observation observation, Tunnel tunnel)
        {
            double startX = observation.StartXCoordinate;
            double endX = observation.EndXCoordinate;
            double totalX = endX - startX;
            double totalY = observation.EndYCoordinate - observation.StartYCoordinate;
            double startY = observation.StartYCoordinate;
            xCoordinate3 = oneDecimal(endX);
            xCoordinate1 = oneDecimal(startX);
            xCoordinate2 = oneDecimal(endX - totalX / 2.0);
            yCoordinate1 = oneDecimal(startY);
            yCoordinate2 = oneDecimal(startY + totalY / 2.0);
            yCoordinate3 = oneDecimal(observation.EndYCoordinate);
        }

        public string YCoordinate1
        {
            get { return yCoordinate1; }
            set { yCoordinate1 = value; }
        }

        public string YCoordinate2
        {
            get { return yCoordinate2; }
            set { yCoordinate2 = value; }
        }

        public string YCoordinate3
        {
            get { return yCoordinate3; }
            set { yCoordinate3 = value; }
        }
        public string XCoordinate1
        {
            get { return xCoordinate1; }
            set { xCoordinate1 = value; }
        }

        public string XCoordinate2
        {
            get { return xCoordinate2; }
            set { xCoordinate2 = value; }
        }

        public string XCoordinate3
        {
            get { return xCoordinate3; }
            set { xCoordinate3 = value; }
        }



        /// <summary>
        /// Takes the number presented in the parameter and
        /// converts it to a string, cut after the first decimal
        /// </summary>
        /// <param name="intervalValue">
        /// </param>
        /// <returns>The number as a string with at most one decimal</returns>
        private string oneDecimal(double intervalValue)
        {
            string intString = "" + intervalValue;
            int pos = intString.IndexOf(".", 0, intString.Length);
            if (pos != -1)
            {
                return intString.Substring(0, pos + 2);
            }
            else
            {
                return intString;
            }
        }

        public ArrayList Segments
        {
            get { return segments; }
            set { segments = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public double[] fromPixelToChainage(IntegerPoint point, double startXCoordinate, double endXCoordinate,
                                double startYCoordinate, double endYCoordinate, bool desc)
        {
            double[] output = new double[2]; // The output is X and Y.
                                             // X is to be the Observation.
                                             // Y is the Chainage.

            /* Calculate the X Chainage (Observation) value. */

            // Display = what we see in the scale (tunnel, observation width).
            // X1 is the point the observation scale starts at, X2 is where it ends.
            // The amount of negative values = startXCoordinate i.e. X1.
            double displayWidth = Math.Abs(startXCoordinate) + Math.Abs(endXCoordinate);

            // The X value of output = the start of the scale, PLUS the pixel's width multiplied by
            // the displayWidth value of the scale, divided by the number of pixels we're using (panelWidth).
            output[0] = startXCoordinate + point.X * displayWidth / (double)drawingPanelWidth;
            if (desc)
            {
                // Exactly what it says on the tin.
                output[0] = startXCoordinate + (drawingPanelWidth - point.X) * displayWidth /
                            (double)drawingPanelWidth;
                // swap values around!
                displayWidth = endYCoordinate;
                endYCoordinate = startYCoordinate;
                startYCoordinate = displayWidth;
            }
            /* Calculate the Y Chainage value. */

            // Display = what we see in the scale (tunnel, observation height).
            // Y2 is where the observation scale starts, Y1 is its end (goes downwards).
            // Therefore the display height should be Y2 - Y1.
            displayWidth = endYCoordinate - startYCoordinate;

            // Meters divided by pixel number = value of a SINGLE pixel.
            // Think of a chain demarcated in blocks; 1, 2, 3 etc, each block separate.
            // This is similar to pixels: the value of a single pixel is the length of the 
            // scale in meters divided by the number of pixels we have (panelLength).
            double ratio = displayWidth / (double)drawingPanelLength;

            // The Y value of output = the end of the scale (Y1), MINUS the pixel's height multiplied by
            // the pixel's value in meters.
            output[1] = endYCoordinate - (point.Y * ratio);

            // Return both via the 2-value double array.
            return output;
        }

        public double[] fromPixelToCoordinate(int x, int y, double fromChainage, double toChainage, bool desc, TunnelGeometryPart geometry)
        {
            double[] coord = new double[3];
            return coord;
        }

        /// <summary>Finds the point representing given Chainages along X and Y on the drawing panel.
        /// </summary>
        /// <param name="x">The Chainage along X.</param>
        /// <param name="y">The Chainage along Y.</param>
        /// <param name="startXCoordinate">The start of the X coordinate.</param>
        /// <param name="endXCoordinate">The end of the X coordinate.</param>
        /// <param name="startYCoordinate">The start of the Y coordinate.</param>
        /// <param name="endYCoordinate">The end of the Y coordinate.</param>
        /// <param name="desc">Whether or not we set it to 'descending order'.</param>
        /// <returns></returns>
        public IntegerPoint fromChainageToPixel(double x, double y, double startXCoordinate, double endXCoordinate, double startYCoordinate, double endYCoordinate, bool desc)
        {
            IntegerPoint output = new IntegerPoint(0, 0);

            double xTotal=endXCoordinate - startXCoordinate;
            xTotal = Math.Abs(endXCoordinate) + Math.Abs(startXCoordinate);
            double xRatio = xTotal / drawingPanelWidth;
            output.X = (int)((endXCoordinate - x) / xRatio);
            output.X = (int)((x - endXCoordinate) / xRatio);

            double yTotal = endYCoordinate - startYCoordinate;
            double yRatio = yTotal / drawingPanelLength;
            output.Y = (int)((endYCoordinate - y) / yRatio);
            if (desc)
            {
                output.X = drawingPanelWidth - output.X;
            }

            return output;
        }


        public int DrawingPanelSize
        {
            get { return this.drawingPanel; }

            set
            {
                this.drawingPanel = value;
                this.drawingPanelLength = value;
                this.drawingPanelWidth = value;
            }
        }

        public int DrawingPanelLength
        {
            get { return this.drawingPanelLength; }
            set { this.drawingPanelLength = value; }
        }

        public int DrawingPanelWidth
        {
            get { return this.drawingPanelWidth; }
            set { this.drawingPanelWidth = value; }
        }

        public Segment FindNearestSegment(double X, double Y, double fromChainage, double toChainage)
        {
            Segment segment;
            double min = 999999;
            long cnt = 0, minseg = 0;

            IEnumerator myEnum = Segments.GetEnumerator();
            myEnum.Reset();
            while (myEnum.MoveNext())
            {
                segment = (Segment)myEnum.Current;
                cnt++;
                if (segment.ToChainage >= fromChainage && segment.FromChainage <= toChainage)
                {
                    FindNearestPointOnSegment(segment, X, Y, cnt, ref min, ref minseg);
                }
            }
            if (minseg > 0)
            {
                myEnum.Reset();
                for (int i = 0; i < minseg; i++)
                {
                    myEnum.MoveNext();
                }
                return (Segment)myEnum.Current;
            }
            return null;
        }

        public int FindNearestPointOnSegment(Segment helper, double X, double Y, long segno, ref double minr,
                                               ref long minseg)
        {
            if (helper.Points.Count == 0)
            {
                return 1;
            }
            IEnumerator myEnum = helper.Points.GetEnumerator();
            myEnum.Reset();
            myEnum.MoveNext();
            SegmentPoint end, start = (SegmentPoint)myEnum.Current;
            double r, r1, a, b;
            int nr, pos = 1;

            nr = 1;
            r1 = Math.Sqrt(Math.Pow(((double)X - start.X), 2) + Math.Pow(((double)Y - start.Y), 2));
            while (myEnum.MoveNext())
            {
                nr++;
                end = (SegmentPoint)myEnum.Current;
                //
                // a and b of the standard form ax+by+c=0; (b, -a) runs from start to end
                a = start.Y - end.Y;
                b = -(start.X - end.X);

                double t = (a * a + b * b) > 0 ? ((X - start.X) * b - (Y - start.Y) * a) / (a * a + b * b) : 0;
                t = Math.Max(0, Math.Min(1, t));
                r = Math.Sqrt(Math.Pow(X - (start.X + t * b), 2) + Math.Pow(Y - (start.Y - t * a), 2));
                if (r < minr)
                {
                    minr = r;
                    minseg = segno;
                }
                r = Math.Sqrt(Math.Pow(X - end.X, 2) + Math.Pow(Y - end.Y, 2));
                if (r < r1)
                {
                    r1 = r;
                    pos = nr;
                }
                start = end;
            }
            return pos;
        }
    }
}
