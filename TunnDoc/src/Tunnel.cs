/*
 * Describes one tunnel: its identity, cross-section sizes, chainage span and a usage index. A link
 * to the next tunnel lets TunnelList chain tunnels in a single list. Each tunnel owns a chainage
 * list, a geometry list and a drawing, which only the parameterised constructor creates; the
 * parameterless one leaves them null. FindTunnelGeometryToDraw turns the geometry list into a
 * chain of TunnelGeometryPart objects covering a requested chainage window, building a two-part
 * chain from the wall and roof sizes when the geometry is schematic. toString builds the tunnel's
 * display text.
 */
using System;

namespace TunnDoc
{
    /// <summary>
    /// Unit of the TunnelList that creates a linked list of all the tunnels.
    /// </summary>
    public class Tunnel
    {
        protected Drawing drawing;
        /// <summary>
        /// Matched by TunnelList.findTunnel, which is why insertTunnel refuses a second tunnel with
        /// the same id.
        /// </summary>
        private string tunnelId;
        private string tunnelNumber;
        private string childTo;
        private string description;
        private double parentChainage;
        /// <summary>
        /// Read and rewritten by TunnelList on insert and delete; null marks the last tunnel.
        /// </summary>
        public Tunnel nextTunnel;
        private double height;
        private double leftWallLength;
        private double roofWidth;
        private double rightWallLength;
        public ChainageList chainageList;
        public TunnelGeometryList tunnelGeometryList;
        private double startChainage;
        private double endChainage;
        /// <summary>
        /// The setter of TunnelUsageIndex keeps this within 0 to 5. The constructors assign it
        /// directly, so the parameterised one stores tunnelUsageIndex without that check.
        /// </summary>
        private int tunnelUsage;

        //construktor
        public Tunnel()
        {
            tunnelNumber = "";
            tunnelId = "";
            childTo = "";
            nextTunnel = null;
            // Without these lists and the drawing, FindTunnelGeometryToDraw and any use of the
            // chainage list have nothing to work on until they are assigned.
            chainageList = null;
            leftWallLength = 0;
            rightWallLength = 0;
            roofWidth = 0;
            height = 0;
            tunnelGeometryList = null;
            Drawing = null;
            startChainage = 0;
            endChainage = 0;
            tunnelUsage = 5;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Tunnel(string tunnelNumber, string projectId, double leftWallLength, double rightWallLength,
            double roofWidth, double height, double startChainage, double endChainage, int tunnelUsageIndex)
        {
            this.tunnelNumber = tunnelNumber;
		    // Joins project id and tunnel number with a hyphen; for example, project "P1" and
		    // number "3" give "P1-3". findTunnelNumber matches the number alone, ignoring case.
		    tunnelId = projectId + "-"+tunnelNumber;
            childTo = "";
            nextTunnel = null;
            chainageList = new ChainageList();
            this.leftWallLength = leftWallLength;
            this.rightWallLength = rightWallLength;
            this.roofWidth = roofWidth;
            this.height = height;
            tunnelGeometryList = new TunnelGeometryList();
            Drawing = new Drawing();
            this.startChainage = startChainage;
            this.endChainage = endChainage;
            tunnelUsage = tunnelUsageIndex;
        }

        /// <summary>
        /// Function that SET and GET the Tunnel's identification number
        /// </summary>
        public string TunnelId
        {
            get { return tunnelId; }
            set { tunnelId = value; }
        }

        /// <summary>
        /// Function that SET and GET the description of the tunnel.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Function that SET and GET the height of the tunnel
        /// </summary>
        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Function that SET and GET the left wall of the tunnel
        /// </summary>
        public double LeftWallLength
        {
            get { return leftWallLength; }
            set { leftWallLength = value; }
        }

        /// <summary>
        /// Function that SET and GET the right wall of the tunnel
        /// </summary>
        public double RightWallLength
        {
            get { return rightWallLength; }
            set { rightWallLength = value; }
        }

        /// <summary>
        /// Function that SET and GET the roof width of the tunnel
        /// </summary>
        public double RoofWidth
        {
            get { return roofWidth; }
            set { roofWidth = value; }
        }

        /// <summary>
        /// Function that SET and GET what the tunnel is branched to. This is the original tunnel.
        /// </summary>
        public string ChildTo
        {
            get { return childTo; }
            set { childTo = value; }
        }

        /// <summary>
        /// Function that SET and GET the tunnels number.
        /// </summary>
        public string TunnelNumber
        {
            get { return tunnelNumber; }
            set { tunnelNumber = value; }
        }

        /// <summary>
        /// Function that SET and GET the point where this tunnel is branched to in its parent tunnel.
        /// </summary>
        public double ParentChainage
        {
            get { return parentChainage; }
            set { parentChainage = value; }
        }

        /// <summary>
        /// Function that returns a string of this tunnels all variables.
        /// </summary>
        public string toString()
        {
            string discription = "";
            if (description != "")
            {
                // The description is shown in parentheses right after the id.
                discription = " (" + description + ") ";
            }
            string returnstring = "Tunnel id:" + tunnelId + discription;
            if (childTo != "")
            {
                returnstring = returnstring + "\r\nChild to: " + childTo;
            }
            // Zero values count as unset and are left out of the text.
            if (parentChainage != 0)
            {
                returnstring = returnstring + "\r\nParent chainage: " + parentChainage;
            }
            if (height != 0)
            {
                returnstring = returnstring + "\r\nTunnels height: " + height;
            }
            if (leftWallLength != 0)
            {
                returnstring = returnstring + "\r\nLeft wall's height: " + leftWallLength;
            }
            if (rightWallLength != 0)
            {
                returnstring = returnstring + "\r\nRight wall's height: " + rightWallLength;
            }
            if (roofWidth != 0)
            {
                returnstring = returnstring + "\r\nRoof width: " + roofWidth;
            }
            // Chainages are shown only when positive, so a span starting at 0 prints only its end.
            if (startChainage > 0)
            {
                returnstring = returnstring + "\r\nStart chainange: " + startChainage;
            }
            if (endChainage > 0)
            {
                // The trailing blank lines are added only together with the end chainage.
                returnstring = returnstring + "\r\nEnd chainange: " + endChainage + "\r\n\r\n";
            }
            return returnstring;
        }

        public Drawing Drawing
        {
            get { return drawing; }
            set { this.drawing = value; }
        }

        /// <summary>
        /// Command to find which TunnelGeometry object to draw in current scale.
        /// </summary>
        public TunnelGeometryPart FindTunnelGeometryToDraw(double startChainage, double endChainage, int drawPanelHeight, int drawPanelWidth)
        {
          // Expects tunnelGeometryList to hold at least one element, because its first element is
          // read before any null check.
          double newDistance = 0;
          double maxR = 0;
          double maxL = 0;

          bool found = false;
          TunnelGeometry current = tunnelGeometryList.First;
          TunnelGeometryPart geom = new TunnelGeometryPart();
          // final keeps the head of the chain to return, while geom moves to the newest part.
          TunnelGeometryPart final = geom;

          //if there aren't any tunnelgeometry objects for this tunnel make the tunnel simple
          if (current.isChematic)
          {
              // The schematic case always returns exactly two parts: one at startChainage on row 0
              // and one at endChainage on the last row. Their X positions are copied from the
              // first geometry element.
              geom.isChematic = true;

              geom.ChainageNo = startChainage;
              geom.StartChainage = startChainage;
              geom.EndChainage = endChainage;
              // Extents are measured from the centre line. For example, a roof of 8 with walls of
              // 5 and 5 gives -4 - 5 = -9 on the left and 4 + 5 = 9 on the right.
              geom.maxDistanceLeft = (-RoofWidth / (double)2) - LeftWallLength;
              geom.maxDistanceRight = (RoofWidth / (double)2) + RightWallLength;
              // VederlagHeight is set from LeftWallLength for both parts.
              geom.VederlagHeight = LeftWallLength;

              geom.ChainageNo = startChainage;
              geom.PointsCL.X = drawPanelHeight / 2;
              geom.PointsCL.Y = 0;
              geom.VLLeft.X = drawPanelWidth / 4;
              geom.VLLeft.Y = 0;
              geom.VLRight.X = 3 * (drawPanelWidth / 4);
              geom.VLRight.Y = 0;
              geom.PointsCL.X = current.PointsCL.X;
              geom.PointsCL.Y = 0;
              geom.VLLeft.X = current.VLLeft.X;
              geom.VLLeft.Y = 0;
              geom.VLRight.X = current.VLRight.X;
              geom.VLRight.Y = 0;
              // BLRight and BLLeft take their X from the matching points of current here.
              geom.BLRight.X = current.BLRight.X;
              geom.BLRight.Y = 0;
              geom.BLLeft.X = current.BLLeft.X;
              geom.BLLeft.Y = 0;

              geom.PointsCL.LocalX = current.PointsCL.X;
              geom.PointsCL.LocalY = 0;
              geom.VLLeft.LocalX = current.VLLeft.X;
              geom.VLLeft.LocalY = 0;
              geom.VLRight.LocalX = current.VLRight.X;
              geom.VLRight.LocalY = 0;
              geom.BLRight.LocalX = current.BLRight.X;
              geom.BLRight.LocalY = 0;
              geom.BLLeft.LocalX = current.BLLeft.X;
              geom.BLLeft.LocalY = 0;

              // The second part is chained through Next, so the result holds both rows with
              // matching X positions.
              geom.Next = new TunnelGeometryPart();
              geom = geom.Next;
              geom.ChainageNo = endChainage;
              geom.StartChainage = endChainage;
              geom.EndChainage = endChainage;
              geom.PointsCL.X = drawPanelHeight / 2;
              // The last panel row is drawPanelHeight - 1; for example, a height of 400 gives row
              // 399.
              geom.PointsCL.Y = drawPanelHeight - 1;
              geom.VLLeft.X = drawPanelWidth / 4;
              geom.VLLeft.Y = drawPanelHeight - 1;
              geom.VLRight.X = 3 * (drawPanelWidth / 4);
              geom.VLRight.Y = drawPanelHeight - 1;
              geom.VederlagHeight = LeftWallLength;
              geom.PointsCL.X = current.PointsCL.X;
              geom.PointsCL.Y = drawPanelHeight - 1;
              geom.VLLeft.X = current.VLLeft.X;
              geom.VLLeft.Y = drawPanelHeight - 1;
              geom.VLRight.X = current.VLRight.X;
              geom.VLRight.Y = drawPanelHeight - 1;
              geom.BLRight.X = current.BLRight.X;
              geom.BLRight.Y = drawPanelHeight - 1;
              geom.BLLeft.X = current.BLLeft.X;
              geom.BLLeft.Y = drawPanelHeight - 1;

              geom.PointsCL.LocalX = current.PointsCL.X;
              geom.PointsCL.LocalY = drawPanelHeight - 1;
              geom.VLLeft.LocalX = current.VLLeft.X;
              geom.VLLeft.LocalY = drawPanelHeight - 1;
              geom.VLRight.LocalX = current.VLRight.X;
              geom.VLRight.LocalY = drawPanelHeight - 1;
              geom.BLRight.LocalX = current.BLRight.X;
              geom.BLRight.LocalY = drawPanelHeight - 1;
              geom.BLLeft.LocalX = current.BLLeft.X;
              geom.BLLeft.LocalY = drawPanelHeight - 1;
              return final;
          }
          else

          while (current != null)
          {
              // Elements at or before startChainage keep overwriting the current part without
              // adding one, so the head ends up holding the last such element met.
              if (current.ChainageNo <= startChainage)
              {
                  geom.PointsCL = current.PointsCL;
                  geom.VLLeft = current.VLLeft;
                  geom.VLRight = current.VLRight;
                  geom.ChainageNo = current.ChainageNo;
                  geom.PointsCL.Y = current.ChainageNo;
                  geom.BLLeft = current.BLLeft;
                  geom.BLRight = current.BLRight;
                  found = true;
              }
              if (current.ChainageNo > startChainage && current.ChainageNo <= endChainage)
              {
                  // A new part is added only once a part has been filled; if the first element
                  // already lies past startChainage, it fills the head instead.
                  if (found)
                  {
                      geom.Next = new TunnelGeometryPart();
                      geom = geom.Next;
                  }
                  geom.PointsCL = current.PointsCL;
                  geom.VLLeft = current.VLLeft;
                  geom.VLRight = current.VLRight;
                  geom.ChainageNo = current.ChainageNo;
                  geom.PointsCL.Y = current.ChainageNo;
                  geom.BLLeft = current.BLLeft;
                  geom.BLRight = current.BLRight;
                  found = true;
              }
              // The first element beyond endChainage is added and then ends the loop. For example,
              // elements at 0, 50, 100 and 150 with a window of 60 to 120 yield parts from 50, 100
              // and 150.
              if (current.ChainageNo > endChainage)
              {
                  if (found)
                  {
                      geom.Next = new TunnelGeometryPart();
                      geom = geom.Next;
                  }
                  geom.PointsCL = current.PointsCL;
                  geom.VLLeft = current.VLLeft;
                  geom.VLRight = current.VLRight;
                  geom.ChainageNo = current.ChainageNo;
                  geom.PointsCL.Y = current.ChainageNo;
                  geom.BLLeft = current.BLLeft;
                  geom.BLRight = current.BLRight;
                  found = true;
              }

              newDistance = geom.VLRight.LocalX + geom.VederlagHeight;
              newDistance = geom.BLRight.LocalX;
              newDistance = geom.BLRight.X;
              // Compares the part just filled, so maxR ends as the BLRight.X with the largest
              // magnitude, keeping its sign.
              if (Math.Abs(newDistance) > Math.Abs(maxR))
              {
                  maxR = newDistance;
              }

              newDistance = geom.VLLeft.LocalX - geom.VederlagHeight;
              newDistance = geom.BLLeft.LocalX;
              newDistance = geom.BLLeft.X;
              // Likewise, maxL ends as the BLLeft.X with the largest magnitude, keeping its sign.
              if (Math.Abs(newDistance) > Math.Abs(maxL))
              {
                  maxL = newDistance;
              }

              // Stopping here keeps later elements out of the chain.
              if (current.ChainageNo > endChainage)
              {
                  current = null;
              }
              else
              {
                  current = current.Next;
              }

          }
          
          // The head's chainage values are overwritten with the requested window. In the example
          // above, its ChainageNo becomes 60 even though its geometry came from the element at 50.
          final.EndChainage = endChainage;
          final.StartChainage = startChainage;
          final.ChainageNo = startChainage;
          // Only the head carries the extents; later parts keep their default zero values.
          final.maxDistanceLeft = maxL;
          final.maxDistanceRight = maxR;
          final.isChematic = false;
          return final;
        }

        /// <summary>
        /// SET and GET the tunnels start chainage
        /// </summary>
        public double StartChainage
        {
            get { return startChainage; }
            set { startChainage = value; }
        }

        /// <summary>
        /// SET and GET the tunnels end chainage
        /// </summary>
        public double EndChainage
        {
            get { return endChainage; }
            set { endChainage = value; }
        }

        /// <summary>
        /// Checks if the chainage given as parameter lies between the start and end chainage of this tunnel.
        /// </summary>
        /// <param name="chainage">Chainage to check for</param>
        /// <returns>true if the given chainage is between the start and end chainages, false if not</returns>
        public bool CheckLength(double chainage)
        {
            // Both bounds are exclusive: for a span of 100 to 200, chainages 100 and 200 give
            // false and 150 gives true.
            if (chainage <= startChainage) {
                return false;
            }
            if (chainage >= endChainage) {
                return false;
            }
            return true;
        }

        public int TunnelUsageIndex
        {
            get { return tunnelUsage; }
            set {
                // Values outside 0 to 5 are ignored, and the previous index stays in place.
                if (0 <= value && value <= 5)
                {
                    tunnelUsage = value;
                }            
            }
        }
    }
}
