/*
 * Draws hatched rectangle outlines with System.Drawing, and chains hatch patterns into a singly
 * linked list. The public Draw stores the rectangle bounds in fields, shifts the Graphics
 * horizontally, outlines the rectangle and sets the slope flags from ID. The private Draw then
 * reads those fields and lays down lines spaced dx or dy apart.
 */
using System.Drawing;

namespace TunnDocSecuring
{
    public class Hatch
    {
        private Hatch next;
        private int dx;
        private int dy;
        private int a1; //derivat tangentens vinkelkoefficient i punkt (xStart,yStart)
        private int a2; //derivat tangentens vinkelkoefficient i punkt (0,yStart)
        private int b; //rörelse upp eller ner i y-led, > 0 pos. uppåt
        private int inclinationX; //lutning i x led, 0 = vågrät linje, > 0 lutar högerut
        private int inclinationY; //lutning i y led, 0 = lodrät linje, > 0 lutar uppåt
        private int no;
        private int xStart;
        private int xEnd;
        private int yStart;
        private int yEnd;
        private int dyEnd;
        private int yMin;
        private int yMax;
        private int xMin;
        private int xMax;
        private Pen pen;

        /// <summary>
        /// dx spaces diagonal and vertical lines and dy spaces horizontal ones; both must be
        /// positive or the drawing loops never end.
        /// </summary>
        public Hatch(int ID, int dx, int dy)
        {
            no = ID;
            this.dx = dx;
            this.dy = dy;
            this.a1 = a1;
            this.a2 = a2;
            b = 0;
            next = null;
        }

        public void Draw(int x, int y, int width, int height, Color color, Graphics g)
        {
            int xStart, yStart, xEnd, yEnd, dyEnd = 0;
            pen = new Pen(color);
            int yMin, yMax;
            int xMin = 0;
            int xMax = 2 * width;
            yMin = y;
            yMax = y + height;
            xStart = xMin;
            xEnd = xMin;
            yStart = yMin;
            yEnd = yMin;
            // dyEnd takes the top edge y only when y is positive, so for y of zero or less the
            // diagonals are computed as if the top were 0.
            if (yEnd > 0)
            {
                dyEnd = yMin;
            }
            this.xEnd = xEnd;
            this.xMin = xMin;
            this.xMax = xMax;
            this.yMin = yMin;
            this.yMax = yMax;
            this.xStart = xStart;
            this.xEnd = xEnd;
            this.yStart = yStart;
            this.yEnd = yEnd;
            this.dyEnd = dyEnd;

            // Line x coordinates are computed from 0; the shift places them at x, and the shift by
            // -x afterwards restores the transform.
            g.TranslateTransform(x, 0);
            g.DrawRectangle(pen, 0, yStart, width, height);

            // IDs 1 and 5 give one diagonal direction, 6 the other, 2 both, and 3 and 4 a grid;
            // any other ID leaves only the outline.
            if (ID == 1)
            {
                a1 = 1;
                a2 = 0;
                Draw(g);
            }
            else if (ID == 2)
            {
                a1 = 1;
                a2 = 1;
                Draw(g);
            }
            else if (ID == 3)
            {
                a1 = -1;
                a2 = -1;
                Draw(g);
            }
            else if (ID == 4)
            {
                a1 = -1;
                a2 = -1;
                Draw(g);
            }
            else if (ID == 5)
            {
                a1 = 1;
                a2 = 0;
                Draw(g);
            }
            else if (ID == 6)
            {
                a1 = 0;
                a2 = 1;
                Draw(g);
            }
            g.TranslateTransform(-x, 0);
        }

        private void Draw(Graphics g)
        {
            if (a1 > 0)
            {
                // Start points run to twice the width so that lines starting right of the
                // rectangle still slope back into it.
                for (xStart = 0; xStart < xMax; xStart += dx)
                {
                    yEnd = a1 * xStart + b + dyEnd;
                    if (yEnd > yMax)
                    {
                        yEnd = yMax;
                        // Example with width 100, height 50 and y 10: xStart 60 gives yEnd 70,
                        // clipped to 60, and xEnd 10, a line from (60,10) to (10,60).
                        xEnd = xStart - yMax + dyEnd;
                    }
                    g.DrawLine(pen, xStart, yStart, xEnd, yEnd);
                }
            }
            else if (a1 < 0)
            {
                xEnd = xMax / 2;
                for (yStart = yMin; yStart < yMax; yStart += dy)
                {
                    g.DrawLine(pen, xStart, yStart, xEnd, yStart);
                }
            }
            if (a2 > 0)
            {
                // xMax becomes width - 1, so start points sweep leftwards from the right edge,
                // giving lines that slope down to the right.
                xMax = xMax / 2-1;
                xEnd = xMax;
                xStart = xMax;
                while (xStart > -xMax)
                {
                    yEnd = xMax - xStart+ dyEnd;
                    if (yEnd > yMax)
                    {
                        yEnd = yMax;
                        xEnd = xStart + yMax-dyEnd;
                    }
                    g.DrawLine(pen, xStart, yStart, xEnd, yEnd);
                    xStart -= dx;
                }
            }
            else if (a2 < 0)
            {
                // The horizontal-line branch left yStart at or past the bottom, so it is reset.
                yStart = yMin;
                yEnd = yMax;

                // xMax is still twice the width here, so vertical lines cover 0 to width.
                for (xStart = 0; xStart < xMax / 2; xStart += dx)
                {
                    g.DrawLine(pen, xStart, yStart, xStart, yEnd);
                }
                return;
            }
        }

        /// <summary>
        /// Replaces any existing successor rather than appending.
        /// </summary>
        public void Add(Hatch newHatch)
        {
            next = newHatch;
        }

        public int ID
        {
            get { return no; }
        }

        public Hatch Next
        {
            get { return next; }
        }
    }
}
