/*
 * Holds a strike and dip reading with two positions for it: a pixel point on a square drawing
 * panel, and the matching chainage and width position in the tunnel. Each constructor starts from
 * one side and fills in the other. The first turns pixels into tunnel values, the second turns
 * tunnel values into pixels, and the third takes both as given. Both conversions divide by the
 * panel side length held in drawingPanel.
 */
using System;

namespace TunnDoc
{
    public class StrikeDip
    {
        private double strike;
        private double dip;
        /// <summary>
        /// Pixel position on the drawing panel; chainage and widthPosition below hold the same spot
        /// in tunnel units.
        /// </summary>
        private IntegerPoint point;
        private double chainage;
        private double widthPosition;
        /// <summary>
        /// Panel side length in pixels. Changing it through DrawingPanelSize affects later
        /// conversions but does not recompute stored values.
        /// </summary>
        private double drawingPanel = 192;

        public StrikeDip(IntegerPoint point, double strike, double dip, double startX, double endX, double startY, double endY, bool desc)
        {
            this.point = point;
            this.strike = strike;
            this.dip = dip;
            // point is assigned first because this conversion reads point.X and point.Y.
            fromPixelToChainage(startX, endX, startY, endY, desc);
        }

        public StrikeDip(double chainage, double width, double strike, double dip, Tunnel tunnel, double fromChainage, double toChainage)
        {
            this.chainage = chainage;
            this.widthPosition = width;
            this.strike = strike;
            this.dip = dip;
            // Needs the tunnel for its wall and roof sizes, which set the width scale.
            fromChainageToPoint(fromChainage, toChainage, tunnel);
        }

        public StrikeDip(double chainage, double width, double strike, double dip, int x, int y)
        {
            this.chainage = chainage;
            this.widthPosition = width;
            this.strike = strike;
            this.dip = dip;
            this.Point = new IntegerPoint(x, y);
        }

        public double Strike
        {
            get { return strike; }
            set { strike = value; }
        }
        public double Dip
        {
            get { return dip; }
            set { dip = value; }
        }
        public IntegerPoint Point
        {
            get { return point; }
            set { point = value; }
        }
        public double Chainage
        {
            get { return chainage; }
            set { chainage = value; }
        }
        public double WidthPosition
        {
            get { return widthPosition; }
            set { widthPosition = value; }
        }

        public void fromChainageToPoint(double fromChainage, double toChainage, Tunnel tunnel)
        {
            double tunnelWidth = tunnel.LeftWallLength + tunnel.RoofWidth + tunnel.RightWallLength;
            double tunnelLength = toChainage - fromChainage;
            // Tunnel units per pixel across the width. For example, walls of 5 and 5 with a roof
            // of 8 give 18 / 192 = 0.09375, so a width position of 9 gives x = 96 after
            // truncation.
            double w = tunnelWidth / drawingPanel;
            int x = (int)(widthPosition / w);
            w = tunnelLength / drawingPanel;
            // Rows count down from toChainage, so row 0 is toChainage. For example, a span of 100
            // to 292 gives one unit per pixel, and chainage 150 lands on y = 142.
            int y = (int)((toChainage - chainage) / w);
            this.point = new IntegerPoint(x, y);
        }

        public double DrawingPanelSize
        {
            get { return drawingPanel; }
            set { drawingPanel = value; }
        }

        private void fromPixelToChainage(double startXCoordinate, double endXCoordinate, double startYCoordinate, double endYCoordinate, bool desc)
        {
            double calc, wi;
            wi = Math.Abs(startXCoordinate) + Math.Abs(endXCoordinate);
            // For example, startX -9 and endX 9 give wi = 18, and point.X 96 gives -9 + 96 * 18 /
            // 192 = 0.
            widthPosition = startXCoordinate + ((point.X * wi) / drawingPanel);
            if (desc)
            {
                // For a descending tunnel the X axis is mirrored, and the Y limits are swapped
                // before the chainage step below.
                widthPosition = startXCoordinate + (((drawingPanel - point.X) * wi) / drawingPanel);
                calc = endYCoordinate;
                endYCoordinate = startYCoordinate;
                startYCoordinate = calc;
            }
            wi = endYCoordinate - startYCoordinate;
            calc = wi / drawingPanel;
            // For example, startY 100, endY 292 and point.Y 142 give 292 - 142 * 1 = 150, which is
            // the inverse of fromChainageToPoint.
            chainage = endYCoordinate - (point.Y * calc);
        }
    }
}
