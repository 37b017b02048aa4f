/*
 * Builds a DXF drawing model of a tunnel between two chainages with the WW.Cad library. It draws
 * joint and fault-zone segments as widened polylines with strike and dip symbols, rock-mass strike
 * and dip ticks, optional table strips for Q values, rock descriptions and comments, the tunnel's
 * BLLeft, VLLeft, VLRight and BLRight lines with chainage labels, and optional overlay text.
 * CreateModel calls each private drawing method in turn; each one adds entities to the shared
 * model and hands back the layer it was given. Drawing x is the chainage and drawing y is the
 * negated X or LocalX of each point. The instance fields set the language, text height, symbol
 * scale and extra output, and are read while CreateModel runs.
 */
using TunnDoc;
using System;
using System.Drawing;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using TunnDocGeology;
using Segment = TunnDocGeology.Segment;

namespace TunnDocExport
{
	/// <summary>
	/// Drawing of the TunnDoc-model.
	/// </summary>
	public class ExportModel
	{
		/// <summary>
		/// When true, every caption and strip title is written in Norwegian; otherwise in English.
		/// </summary>
		private bool norsk;
		/// <summary>
		/// When true, CreateModel covers the drawn range with rotated test-license text through
		/// Testlisens.
		/// </summary>
		private bool testlicense;
        /// <summary>
        /// Set only through PDFExport. When true, CreateModel adds one white point on a
        /// TD-PageFrame layer at x = MaxPileOnPage and y = the fully stacked vertical distance.
        /// </summary>
        private bool pdf;
        /// <summary>
        /// Scale factors that multiply every cos and sin step of the strike and dip symbols and
        /// their anchor offsets. Nothing in the class assigns them, so they stay at 1 and a symbol
        /// step of 0.8 is 0.8 drawing units.
        /// </summary>
        private double Sxres = 1d;
        private double Syres = 1d;
		/// <summary>
		/// Height for data text: dip labels, Q values, rock types and comments. Captions and
		/// chainage labels use a fixed 0.7 instead. Dip label offsets are also scaled by
		/// textheight/0.3, so the default 0.4 pushes labels 4/3 as far as the base offset.
		/// </summary>
		private double textheight = 0.4;

		/// <summary>
		/// Language and test-license mode are fixed for the instance's lifetime. PDF output and
		/// text height are set afterwards through the write-only properties.
		/// </summary>
		public ExportModel(bool norsk, bool testlicense)
		{
			this.norsk = norsk;
			this.testlicense = testlicense;
		}

		/// <summary>
		/// Fills a new model with every layer for the range geologyInfo.FromChainage..ToChainage.
		/// While drawing it changes geologyInfo.VerticalDistanceToDrawing: the value is first
		/// raised by the largest BLLeft LocalX and then by each exported strip height, so the
		/// strips stack upward without overlap. The value is put back before returning. Each drawn
		/// layer gets a DxfInsert of the shared TunnDoc block. Geology and the tunnel geometry are
		/// always drawn; Q, rock description, comments, test text and the page point depend on
		/// flags.
		/// </summary>
		public DxfModel CreateModel(Tunnel tunnel, DXFGeology geologyInfo)
		{
			// Output targets the AutoCAD 2000 DXF version.
			DxfModel model = new DxfModel(DxfVersion.AutoCad2000);
            // Every insert below refers to this one block and is placed on the layer of the
            // drawing it accompanies.
            DxfBlock block = new DxfBlock("TunnDoc");
			string txt = "";

			// Saved so it can be restored at the end, because geologyInfo belongs to the caller
			// and the strips below change this value.
			double tempVerticalDistance = geologyInfo.VerticalDistanceToDrawing;
			// The strips begin above the widest BLLeft line. FindMaxLeftDistance returns the
			// largest absolute BLLeft.LocalX in the whole geometry list; for example, values -4.2
			// and 5.1 along the tunnel raise the distance by 5.1.
			double maxLeftDistance = this.FindMaxLeftDistance(tunnel.tunnelGeometryList.First);
			geologyInfo.VerticalDistanceToDrawing += maxLeftDistance;
			double tempFrom = tunnel.tunnelGeometryList.First.ChainageNo;

			// With SingleLayer, all joints, fault zones and rock-mass strike/dip symbols go onto
			// one TD-GEOLOGY layer. Otherwise each kind gets its own layer named "TD-" plus the
			// configured name.
			if (geologyInfo.SingleLayer)
			{
				DxfLayer layer = new DxfLayer("TD-GEOLOGY");
				layer = this.DrawJoints(layer, model, tunnel, geologyInfo.FromChainage, geologyInfo.ToChainage);
				layer = this.DrawFaultZone(layer, model, tunnel, geologyInfo.FromChainage, geologyInfo.ToChainage);
				layer = this.RockmassStrikeDip(layer, model, tunnel, geologyInfo.FromChainage, geologyInfo.ToChainage);
                DxfInsert insert1 = new DxfInsert();
                insert1.Layer = layer;
                insert1.Block = block;
                model.Entities.Add(insert1);
                model.Layers.Add(layer);
			}
            else
            {
                DxfLayer joints = new DxfLayer("TD-" + geologyInfo.JointLayer);
                joints = this.DrawJoints(joints, model, tunnel, geologyInfo.FromChainage, geologyInfo.ToChainage);
                DxfLayer zone = new DxfLayer("TD-" + geologyInfo.ZoneLayer);
                zone = this.DrawFaultZone(zone, model, tunnel, geologyInfo.FromChainage, geologyInfo.ToChainage);
                DxfLayer rock = new DxfLayer("TD-" + geologyInfo.StrikeDipLayer);
                rock = this.RockmassStrikeDip(rock, model, tunnel, geologyInfo.FromChainage, geologyInfo.ToChainage);
                DxfInsert insert1 = new DxfInsert();
                insert1.Layer = joints;
                insert1.Block = block;
                model.Layers.Add(joints);
                model.Entities.Add(insert1);
                DxfInsert insert2 = new DxfInsert();
                insert2.Layer = zone;
                insert2.Block = block;
                model.Layers.Add(zone);
                model.Entities.Add(insert2);
                DxfInsert insert3 = new DxfInsert();
                insert3.Layer = rock;
                insert3.Block = block;
                model.Layers.Add(rock);
                model.Entities.Add(insert3);
            }

			// Strips are placed in the order Q, then rock description, then comments, each at the
			// current VerticalDistanceToDrawing. Only the first two raise the value afterwards.
			// Example: distance 10 after the first shift, HeightQ 2 and HeightRockDescription 6
			// put Q at 10–12, rock description at 12–18 and comments from 18. A strip that is not
			// exported takes no space.
			if (geologyInfo.ExportQ)
			{
				DxfLayer QLayer = new DxfLayer("TD-" + geologyInfo.QLayer);
				QLayer = this.QValue(QLayer, model, tunnel, geologyInfo.FromChainage, geologyInfo.ToChainage, geologyInfo.VerticalDistanceToDrawing, geologyInfo.HorizontalDistanceToDrawing, geologyInfo.HeightQ);
                DxfInsert insert1 = new DxfInsert();
                insert1.Layer = QLayer;
                insert1.Block = block;
                model.Layers.Add(QLayer);
                model.Entities.Add(insert1);
				geologyInfo.VerticalDistanceToDrawing += geologyInfo.HeightQ;
			}

            if (geologyInfo.ExportRockDescription)
			{
				DxfLayer RockDescriptionLayer = new DxfLayer("TD-" + geologyInfo.RockDescriptionLayer);
				RockDescriptionLayer = this.RockDescription(RockDescriptionLayer, model, tunnel, geologyInfo.FromChainage, geologyInfo.ToChainage, geologyInfo.VerticalDistanceToDrawing, geologyInfo.HorizontalDistanceToDrawing, geologyInfo.HeightRockDescription);
                DxfInsert insert1 = new DxfInsert();
                insert1.Layer = RockDescriptionLayer;
                insert1.Block = block;
                model.Layers.Add(RockDescriptionLayer);
                model.Entities.Add(insert1);
				geologyInfo.VerticalDistanceToDrawing += geologyInfo.HeightRockDescription;
			}

			// The comments strip is the last one stacked, so the distance is not raised after it.
			if (geologyInfo.ExportComments)
			{
				DxfLayer CommentsLayer = new DxfLayer("TD-" + geologyInfo.CommentsLayer);
				CommentsLayer = this.Comments(CommentsLayer, model, tunnel, geologyInfo.FromChainage, geologyInfo.ToChainage, geologyInfo.VerticalDistanceToDrawing, geologyInfo.HorizontalDistanceToDrawing, geologyInfo.HeightComment);
                DxfInsert insert1 = new DxfInsert();
                insert1.Layer = CommentsLayer;
                insert1.Block = block;
                model.Layers.Add(CommentsLayer);
                model.Entities.Add(insert1);
			}
			// The tunnel lines, the caption frame and the chainage labels go on TD-GEOMETRY. An
			// offset of 0 leaves the line heights unchanged.
			DxfLayer layer1 = new DxfLayer("TD-GEOMETRY");
			double offset = 0.0;
			if (norsk)
			{
				txt = "Ingeniør- geologisk beskrivelse";
			}
			else
			{
				txt = "Engineer geological description";
			}
			layer1 = this.DrawTunnelGeometry(tunnel, geologyInfo.FromChainage, geologyInfo.ToChainage, txt, geologyInfo.HorizontalDistanceToDrawing, offset, layer1, model);

            // insert4 is set up, but it is never added to the model.
            DxfInsert insert4 = new DxfInsert();
            insert4.Layer = layer1;
            insert4.Block = block;

            // Runs before the restore below, so Testlisens sees VerticalDistanceToDrawing still
            // raised by the first shift and the exported strips. Its layer takes the comments
            // layer name.
            if (this.testlicense)
            {
                DxfLayer layer2 = new DxfLayer("TD-" + geologyInfo.CommentsLayer);
                layer2 = this.Testlisens(layer2, model, tunnel.tunnelGeometryList.First, geologyInfo);
                
                DxfInsert insert3 = new DxfInsert();
                insert3.Layer = layer2;
                insert3.Block = block;

                model.Entities.Add(insert3);
            }

            // The point's y is the distance after every raise, since the restore comes after this
            // step.
            if (this.pdf)
            {
                DxfLayer frameLayer = new DxfLayer("TD-PageFrame");
                WW.Cad.Model.Entities.DxfPoint p = new WW.Cad.Model.Entities.DxfPoint(geologyInfo.MaxPileOnPage, geologyInfo.VerticalDistanceToDrawing, Color.White);
                p.Layer = frameLayer;
                model.Entities.Add(p);
            }

			// Restoring leaves the caller's geologyInfo as it came in, so a second CreateModel
			// call with the same object starts from the same distance.
			geologyInfo.VerticalDistanceToDrawing = tempVerticalDistance;
			return model;
		}

		/// <summary>
		/// Draws every segment, whatever its type, and every rock-mass strike/dip record onto its
		/// own red GEOLOGI layer. Unlike the other drawing methods, it adds that layer to the model
		/// itself.
		/// </summary>
		private DxfLayer Geologi(Tunnel tunnel, DxfModel model, long start, long end)
		{
            Segment segment = null;
			DxfLayer layer1 = new DxfLayer("GEOLOGI");
			layer1.Color = Color.Red;
			model.Layers.Add(layer1);
            System.Collections.IEnumerator enumerator = tunnel.Drawing.Segments.GetEnumerator();
			enumerator.Reset();
			while (enumerator.MoveNext())
			{
                segment = (Segment)enumerator.Current;
				layer1 = this.DrawSegment(layer1, model, segment, start, end);
			}

			for(TunnDoc.Chainage chainage = tunnel.chainageList.firstChainage; chainage != null; chainage = chainage.nextChainage)
			{
				layer1 = this.RockmassStrikeDip(layer1, model, chainage, start, end);
			}
			return layer1;
		}

		/// <summary>
		/// Passes each segment of type "Joint" or "Sprekk" that overlaps [start, end] to
		/// DrawSegment, which clips it. This test keeps a joint whose MinChainage equals end, while
		/// DrawFaultZone drops a fault zone starting exactly at end. Both drop a segment whose
		/// MaxChainage equals start.
		/// </summary>
		private DxfLayer DrawJoints(DxfLayer layer1, DxfModel model, Tunnel tunnel, long start, long end)
		{
            Segment segment = null;
			System.Collections.IEnumerator enumerator = tunnel.Drawing.Segments.GetEnumerator();
			enumerator.Reset();
			while (enumerator.MoveNext())
			{
                segment = (Segment)enumerator.Current;
                if (segment.Type.Equals("Joint") || segment.Type.Equals("Sprekk"))
				{
					if (segment.MinChainage <= end && segment.MaxChainage > start)
					{
						layer1 = this.DrawSegment(layer1, model, segment, start, end);
					}
				}
			}
			return layer1;
		}
		/// <summary>
		/// Uses the same filter as DrawJoints, for types "Fault zone" and "Svakhetssone", with the
		/// strict MinChainage &lt; end test.
		/// </summary>
		private DxfLayer DrawFaultZone(DxfLayer layer1, DxfModel model, Tunnel tunnel, long start, long end)
		{
            Segment segment = null;
			System.Collections.IEnumerator enumerator = tunnel.Drawing.Segments.GetEnumerator();
			enumerator.Reset();
			while (enumerator.MoveNext())
			{
                segment = (Segment)enumerator.Current;
                if (segment.Type.Equals("Fault zone") || segment.Type.Equals("Svakhetssone"))
				{
					if (segment.MinChainage < end && segment.MaxChainage > start)
					{
						layer1 = this.DrawSegment(layer1, model, segment, start, end);
					}
				}
			}
			return layer1;
		}

		/// <summary>
		/// Walks the tunnel's chainage records as a linked list through nextChainage and draws each
		/// record's strike and dip symbols. An empty list draws nothing.
		/// </summary>
		private DxfLayer RockmassStrikeDip(DxfLayer layer1, DxfModel model, Tunnel tunnel, long start, long end)
		{
			for(TunnDoc.Chainage chainage = tunnel.chainageList.firstChainage; chainage != null; chainage = chainage.nextChainage)
			{
				layer1 = this.RockmassStrikeDip(layer1, model, chainage, start, end);
			}
			return layer1;
		}

		/// <summary>
		/// Handles each StrikeDip of one chainage record that lies inside [start, end], both ends
		/// included. For each it draws a five-vertex polyline: a strike line of length Sxres
		/// centred on the point and a dip tick of half that length from its middle. It then writes
		/// the dip value beside the tick. The point sits at x = its Chainage and y = the negated
		/// WidthPosition.
		/// </summary>
		private DxfLayer RockmassStrikeDip(DxfLayer layer1, DxfModel model, TunnDoc.Chainage chainage, long start, long end)
		{
            double x = 0.0;	//methodvariable
            double y = 0.0;	//methodvariable
            double angle = 0.0;
            double x1 = 0.0;
            double y1 = 0.0;
            double xDiff = 0.0;
            double yDiff = 0.0;

            DxfPolyline2D newDxfPolyline = null;
			System.Collections.IEnumerator enumerator = chainage.Strikes.GetEnumerator();
			enumerator.Reset();
			while (enumerator.MoveNext())
			{
				TunnDoc.StrikeDip strikeAndDip = (TunnDoc.StrikeDip)enumerator.Current;
				newDxfPolyline = new DxfPolyline2D();
				y = -strikeAndDip.WidthPosition;
				x = strikeAndDip.Chainage;
				if (strikeAndDip.Chainage >= start && strikeAndDip.Chainage <= end)
				{
                    angle = (90d - strikeAndDip.Strike) * Math.PI / 180d;
                    angle = (strikeAndDip.Strike - 90d) * Math.PI / 180d;
                    // The strike in degrees is negated and turned into radians, so the strike line
                    // turns clockwise from the chainage axis. Example, strike 30: cos 0.866, sin
                    // -0.5, xDiff 0.433, yDiff -0.25. The vertices are (x+0.433, y-0.25), centre,
                    // tick end (x-0.25, y-0.433), centre, (x-0.433, y+0.25).
                    angle = (-strikeAndDip.Strike) * Math.PI / 180d;
                    x1 = x + (Math.Cos(angle) * this.Sxres);
                    y1 = y + (Math.Sin(angle) * this.Syres);

                    xDiff = 0.5 * Math.Cos(angle) * this.Sxres;
                    yDiff = 0.5 * Math.Sin(angle) * this.Sxres;
                    // For angle 0, that is strike exactly 0, the strike line is horizontal and the
                    // tick runs straight down by 0.5.
                    if (angle != 0)
                    {
                        // The polyline passes back through the centre between its parts, so the
                        // strike line and the tick form one entity without a break.
                        newDxfPolyline.Vertices.Add(x + xDiff, y + yDiff);
                        newDxfPolyline.Vertices.Add(x, y);
                        newDxfPolyline.Vertices.Add(x + yDiff, y - xDiff);
                        newDxfPolyline.Vertices.Add(x, y);
                        newDxfPolyline.Vertices.Add(x - xDiff, y - yDiff);

                        x1 = x + yDiff;
                        y1 = y - xDiff;
                    }
                    else
                    {
                        newDxfPolyline.Vertices.Add(x + xDiff, y);
                        newDxfPolyline.Vertices.Add(x, y);
                        newDxfPolyline.Vertices.Add(x, y - xDiff - yDiff);
                        newDxfPolyline.Vertices.Add(x, y);
                        newDxfPolyline.Vertices.Add(x - xDiff, y);

                        x1 = x;
                        y1 = y - xDiff - yDiff;
                    }

                    newDxfPolyline.Layer = layer1;
					model.Entities.Add(newDxfPolyline);

                    // The label is pushed past the tick end. Its downward offset dip1 is doubled
                    // when the tick points down and multiplied by 1.5 otherwise, and a leftward
                    // offset is scaled by 2·textheight/0.3. Example, strike 30 with text height
                    // 0.4: dip -0.25 becomes -0.667 and dip1 0.433 becomes 0.866, so the text
                    // starts at (x-0.667, y-0.866).
                    double dip = x1 - x;
                    double dip1 = y - y1;
                    if (dip1 > 0)
                    {
                        dip1 *= 2d;
                    }
                    else
                    {
                        dip1 *= 1.5d;
                    }
                    if (dip < 0)
                    {
                        dip = dip * 2d * this.textheight / 0.3;
                    }
                    x += dip;
                    y -= dip1;
                    WW.Math.Point3D location = new WW.Math.Point3D(x, y, 0d);
                    DxfText drawDip = new DxfText(strikeAndDip.Dip.ToString(), location, this.textheight);
                    drawDip.Layer = layer1;
                    model.Entities.Add(drawDip);
                }
			}
			return layer1;
		}

		/// <summary>
		/// Draws one segment as one or more open polylines clipped to [start, end], with vertices
		/// (point.Y, -point.X), so a point's Y is its chainage. Joints are blue and fault zones
		/// red; any other type is black with width 0.01. Where the point list crosses start or end,
		/// the crossing is interpolated and the current polyline is emitted. A segment that leaves
		/// and re-enters the range therefore becomes several polylines. The strike/dip symbol is
		/// drawn when the segment's strike position lies strictly inside the range.
		/// </summary>
		private DxfLayer DrawSegment(DxfLayer layer1, DxfModel model, Segment segment, long start, long end)
		{
			// newPolyline makes the next point start a fresh polyline. relZ holds the chainage
			// where the current polyline begins, and is moved to start or end when that polyline
			// is entered by clipping.
			bool newPolyline = true;
			double tempY = 0.0;
			double tempX = 0.0;
			double tempY1 = 0.0;
			double tempX1 = 0.0;
			double relZ = 0.0;
            double thickness = 1d;
			// count1 counts the vertices of the current polyline. nrOfPoints1 is the index of the
			// current point and is also advanced by the skip loops below.
			int count1 = 0;
            int count2 = 0;
			int[] thicknesArray = new int[] {1, 1};
			TunnDoc.SegmentPoint point = null;
			DxfPolyline2D newDxfPolyline = null;
			Color paint = Color.Black;
            int nrOfPoints = segment.Points.Count;
            int nrOfPoints1 = -1;
			if (segment.Type.Equals("Joint") || segment.Type.Equals("Sprekk"))
			{
				thicknesArray = new int[] {0, 1, 2, 3, 4, 5};
				paint = Color.Blue;
			}
            else if (segment.Type.Equals("Fault zone") || segment.Type.Equals("Svakhetssone"))
			{
				thicknesArray = new int[] {5, 10, 15, 20, 30, 40, 50, 65, 80, 100, 125, 150, 175, 200, 250, 300, 350, 400, 450, 500};
				paint = Color.Red;
			}

            // Thickness indexes the type's width table and the entry is divided by 100. A joint
            // with Thickness 3 gets width 0.03; a fault zone with Thickness 9 gets 100/100 = 1.0.
            // A Thickness outside the table throws IndexOutOfRangeException.
            thickness = (double)thicknesArray[segment.Thickness] / 100d;
            System.Collections.IEnumerator enumerator1 = segment.Points.GetEnumerator();
			enumerator1.Reset();
			while (enumerator1.MoveNext())
            {
                nrOfPoints1++;
                point = (TunnDoc.SegmentPoint)enumerator1.Current;
                if (newPolyline)
                {
                    newDxfPolyline = new DxfPolyline2D();
                    newDxfPolyline.Closed = false;
                    newDxfPolyline.DefaultStartWidth = thickness;
                    newDxfPolyline.DefaultEndWidth = thickness;
                    newDxfPolyline.Color = paint;
                    count1 = 0;
                    newPolyline = false;
                    relZ = point.Y;
                }
                // The names are swapped: tempY holds the chainage (drawing x) and tempX the
                // drawing y. tempX1 and tempY1 keep the last drawn or skipped point in the same
                // order (chainage, drawing y) for interpolation.
                tempX = -point.X;
                tempY = point.Y;
                // The piece starts before the range. The points after this one are skipped ahead
                // to the first one past start, and the crossing point at start is interpolated
                // from the last point before it. The enumerator is left on that last point, so the
                // outer loop goes on with the first point past start.
                if (relZ < start)
                {
                    tempX1 = tempY;
                    tempY1 = tempX;
                    count2 = nrOfPoints1 + 1;
                    while (count2 < nrOfPoints)
                    {
                        point = (TunnDoc.SegmentPoint)segment.Points[count2];
                        tempY = point.Y;
                        tempX = -point.X;
                        if (tempY > start)
                        {
                            count2 = nrOfPoints;
                        }
                        else
                        {
                            enumerator1.MoveNext();
                            count2++;
                            nrOfPoints1++;
                            tempX1 = tempY;
                            tempY1 = tempX;
                        }
                    }
                    // Interpolates linearly at start between the last point before start and the
                    // first point after it. Example: points (95, -2) and (105, -4) with start 100
                    // give y = -2 + (-0.2)·5 = -3, so the polyline begins at (100, -3).
                    tempX = this.FindNewYCoordinate(tempX1, tempY1, tempY, tempX, start);
                    tempY = start;
                    relZ = start;
                }
                // A point behind start whose predecessor lies past start means the segment turns
                // back across start. The crossing is interpolated and relZ is set past start, so
                // the polyline is emitted below.
                if (tempY < start && tempX1 > start)
                {
                    tempX = this.FindNewYCoordinate(tempX1, tempY1, tempY, tempX, start);
                    tempY = start;
                    relZ = tempX1;
                }
                // The point has passed end while the polyline began before it. The crossing with
                // end is interpolated from the previous drawn point and added as the last vertex,
                // and the polyline is then emitted. Example: previous (195, -1), current (205, -3)
                // and end 200 give the vertex (200, -2).
                if (tempY > end && relZ < end)
                {
                    count2 = nrOfPoints1;
                    while (count2 < nrOfPoints)
                    {
                        point = (TunnDoc.SegmentPoint)segment.Points[count2];
                        tempY = point.Y;
                        tempX = -point.X;
                        if (tempY > end)
                        {
                            count2 = nrOfPoints;
                        }
                        else
                        {
                            enumerator1.MoveNext();
                            count2++;
                            tempX1 = tempY;
                            tempY1 = tempX;
                        }
                    }
                    tempX = this.FindNewYCoordinate(tempX1, tempY1, tempY, tempX, end);
                    tempY = end;
                }
                // A polyline begun beyond end means the segment comes back into the range. Points
                // at or beyond end are skipped, the re-entry at end is interpolated, and relZ
                // becomes end so the new polyline is not closed at once.
                if (relZ > end)
                {
                    count2 = nrOfPoints1;
                    while (count2 < nrOfPoints)
                    {
                        point = (TunnDoc.SegmentPoint)segment.Points[count2];
                        tempY = point.Y;
                        tempX = -point.X;
                        if (tempY < end)
                        {
                            count2 = nrOfPoints;
                        }
                        else
                        {
                            enumerator1.MoveNext();
                            count2++;
                            tempX1 = tempY;
                            tempY1 = tempX;
                        }
                    }
                    tempX = this.FindNewYCoordinate(tempX1, tempY1, tempY, tempX, end);
                    tempY = end;
                    relZ = end;
                }
                // Only points inside the closed range become vertices, and only they update the
                // previous-point pair used for the next interpolation.
                if (tempY >= start && tempY <= end)
                {
                    newDxfPolyline.Vertices.Add(tempY, tempX);
                    count1++;
                    tempX1 = tempY;
                    tempY1 = tempX;
                }
                // Leaving through end or through start closes the polyline here and emits it
                // whatever its vertex count.
                if (tempY >= end && relZ < end)
                {
                    newDxfPolyline.Layer = layer1;
                    model.Entities.Add(newDxfPolyline);
                    count1 = 0;
                    newPolyline = true;
                }
                else if (tempY <= start && relZ > start)
                {
                    newDxfPolyline.Layer = layer1;
                    model.Entities.Add(newDxfPolyline);
                    count1 = 0;
                    newPolyline = true;
                }
            }
            // The test is strict: a strike position exactly at start or end gets no symbol. The
            // symbol is drawn once per segment, after its lines.
            if (segment.StrikePosition.Y > start && segment.StrikePosition.Y < end)
            {
                JointAndZoneStrikeDip(layer1, model, segment);
            }
			// The last open polyline is emitted only with two or more vertices, so a single vertex
			// left after the final crossing draws nothing.
			if (count1 > 1)
			{
				newDxfPolyline.Layer = layer1;
				model.Entities.Add(newDxfPolyline);
			}
			return layer1;
		}

        /// <summary>
        /// Draws the same strike/dip box symbol as JointAndZoneStrikeDip, but anchors it with
        /// CalculateOffset and adds no blue marker point.
        /// </summary>
        private void JointAndZoneStrikeDip1(DxfLayer layer1, DxfModel model, Segment segment)
        {
            double x0 = 0.0;
            double y0 = 0.0;
            double x1 = 0.0;
            double y1 = 0.0;
            double xm = 0.0;
            double ym = 0.0;
            double alpha = 0.0;
            double alpha1 = 0.0;
            double xDip = 0.0;
            double yDip = 0.0;
            double[] vector = new double[1];
            int type = 1;
            DxfPolyline2D pline = new DxfPolyline2D();
            double strike = segment.StrikeDirection;
            double dip = segment.Dip;
            vector = this.CalculateOffset(segment);
            type = this.CalculateStrikeDipBoxDirection(segment);

            x0 = vector[1];
            y0 = -vector[0];
            alpha = (90d - segment.Strike) * Math.PI / 180d;
            alpha = segment.Strike * Math.PI / 180d;
            alpha = (-segment.Strike - 180d) * Math.PI / 180d;
            alpha1 = ((Math.PI / 2) - alpha);
            x1 = x0 - Math.Cos(alpha) * this.Sxres;
            y1 = y0 - Math.Sin(alpha) * this.Syres;
            x1 = x0 + Math.Cos(alpha) * this.Sxres;
            y1 = y0 + Math.Sin(alpha) * this.Syres;
            xm = x0 + Math.Cos(alpha) * this.Sxres;
            ym = y0 + Math.Sin(alpha) * this.Syres;
            pline.Vertices.Add(x1, y1);
            x0 = x1 + (type * 0.5 * Math.Cos(alpha) * this.Sxres);
            y0 = y1 + (type * 0.5 * Math.Sin(alpha) * this.Syres);
            pline.Vertices.Add(x0, y0);
            xDip = x0;
            yDip = y0;
            x0 = x0 + (type * 0.3 * Math.Cos(alpha1) * (Sxres));
            y0 = y0 - (type * 0.3 * Math.Sin(alpha1) * (Syres));
            pline.Vertices.Add(x0, y0);

            double tx = x0 - xDip;
            double ty = y0 - yDip;

            if (tx < 0)
            {
                tx = 2.8 * tx;
            }
            else
            {
                tx = 1.3 * tx;
            }
            if (ty < 0)
            {
                ty = 2.8 * ty;
            }
            else
            {
                ty = 1.3 * ty;
            }
            xm = xDip + tx * (this.textheight / 0.3);
            ym = yDip + ty * (this.textheight / 0.3);

            x0 = x0 + (type * 0.8 * Math.Cos(alpha) * Sxres);
            y0 = y0 + (type * 0.8 * Math.Sin(alpha) * Syres);
            pline.Vertices.Add(x0, y0);
            x0 = x0 - (type * 0.3 * Math.Cos(alpha1) * Sxres);
            y0 = y0 + (type * 0.3 * Math.Sin(alpha1) * Syres);
            pline.Vertices.Add(x0, y0);
            x0 = x0 + (type * 0.5 * Math.Cos(alpha) * Sxres);
            y0 = y0 + (type * 0.5 * Math.Sin(alpha) * Syres);
            pline.Vertices.Add(x0, y0);
            pline.Layer = layer1;
            model.Entities.Add(pline);

            if (segment.Dip == 90d || segment.Dip == 0d)
            {
                DxfPolyline2D pline1 = new DxfPolyline2D();
                pline1.Vertices.Add(xDip, yDip);
                x0 = xDip - (type * 0.3 * Math.Cos(alpha1) * Sxres);
                y0 = yDip + (type * 0.3 * Math.Sin(alpha1) * Syres);
                pline1.Vertices.Add(x0, y0);
                x0 = x0 + (type * 0.8 * Math.Cos(alpha) * Sxres);
                y0 = y0 + (type * 0.8 * Math.Sin(alpha) * Syres);
                pline1.Vertices.Add(x0, y0);
                x0 = x0 + (type * 0.3 * Math.Cos(alpha1) * Sxres);
                y0 = y0 - (type * 0.3 * Math.Sin(alpha1) * Syres);
                pline1.Vertices.Add(x0, y0);
                pline1.Layer = layer1;
                model.Entities.Add(pline1);

                if (segment.Dip == 0d)
                {
                    DxfPolyline2D pline2 = new DxfPolyline2D();
                    x0 = xDip - (type * 0.3 * Math.Cos(alpha1) * Sxres);
                    y0 = yDip + (type * 0.3 * Math.Sin(alpha1) * Syres);
                    x0 = x0 + (type * 0.4 * Math.Cos(alpha) * Sxres);
                    y0 = y0 + (type * 0.4 * Math.Sin(alpha) * Syres);
                    x0 = x0 - (type * 0.2 * Math.Cos(alpha1) * Sxres);
                    y0 = y0 + (type * 0.2 * Math.Sin(alpha1) * Syres);
                    pline2.Vertices.Add(x0, y0);
                    x0 = x0 + (type * 0.2 * Math.Cos(alpha1) * Sxres);
                    y0 = y0 - (type * 0.2 * Math.Sin(alpha1) * Syres);
                    x0 = x0 + (type * 0.4 * Math.Cos(alpha) * Sxres);
                    y0 = y0 + (type * 0.4 * Math.Sin(alpha) * Syres);
                    x0 = x0 + (type * 0.3 * Math.Cos(alpha1) * Sxres);
                    y0 = y0 - (type * 0.3 * Math.Sin(alpha1) * Syres);
                    x0 = x0 + (type * 0.3 * Math.Cos(alpha1) * Sxres);
                    y0 = y0 - (type * 0.3 * Math.Sin(alpha1) * Syres);
                    x0 = x0 - (type * 0.4 * Math.Cos(alpha) * Sxres);
                    y0 = y0 - (type * 0.4 * Math.Sin(alpha) * Syres);
                    x0 = x0 + (type * 0.2 * Math.Cos(alpha1) * Sxres);
                    y0 = y0 - (type * 0.2 * Math.Sin(alpha1) * Syres);
                    pline2.Vertices.Add(x0, y0);
                    pline2.Layer = layer1;
                    model.Entities.Add(pline2);
                }
            }
            x0 = xm;
            y0 = ym;
            WW.Math.Point3D location = new WW.Math.Point3D(x0, y0, 0d);
            DxfText drawDip = new DxfText(segment.Dip.ToString(), location, this.textheight);
            drawDip.Layer = layer1;
            model.Entities.Add(drawDip);
        }

        private void JointAndZoneStrikeDip(DxfLayer layer1, DxfModel model, Segment segment)
        {
            double x0 = 0.0;
            double y0 = 0.0;
            double x1 = 0.0;
            double y1 = 0.0;
            double xm = 0.0;
            double ym = 0.0;
            double alpha = 0.0;
            double alpha1 = 0.0;
            double xDip = 0.0;
            double yDip = 0.0;
            double[] vector = new double[1];
            int type = 1;
            DxfPolyline2D pline = new DxfPolyline2D();
            double strike = segment.StrikeDirection;
            double dip = segment.Dip;

            vector = this.CalculateOffset4(segment);
            type = this.CalculateStrikeDipBoxDirection(segment);

            x0 = vector[1];
            y0 = -vector[0];
            alpha = (90d - segment.Strike) * Math.PI / 180d;
            alpha = segment.Strike * Math.PI / 180d;
            // alpha, the direction of every step along the strike, is (-Strike - 180)° in radians.
            // With alpha1 = π/2 - alpha, the step (cos alpha1, -sin alpha1) is at right angles to
            // it. Example, strike 0, type 1, anchor (100, -3): the vertices are (99, -3), (98.5,
            // -3), (98.5, -2.7), (97.7, -2.7), (97.7, -3), (97.2, -3).
            alpha = (-segment.Strike - 180d) * Math.PI / 180d;
            alpha1 = ((Math.PI / 2) - alpha);

            x1 = x0 - Math.Cos(alpha) * this.Sxres;
            y1 = y0 - Math.Sin(alpha) * this.Syres;
            x1 = x0 + Math.Cos(alpha) * this.Sxres;
            y1 = y0 + Math.Sin(alpha) * this.Syres;
            xm = x0 + Math.Cos(alpha) * this.Sxres;
            ym = y0 + Math.Sin(alpha) * this.Syres;
            // The symbol starts one Sxres from the anchor along alpha. type multiplies every
            // following step, so with type -1 the line runs back toward the anchor and the box
            // sits on the other side.
            pline.Vertices.Add(x1, y1);
            x0 = x1 + (type * 0.5 * Math.Cos(alpha) * this.Sxres);
            y0 = y1 + (type * 0.5 * Math.Sin(alpha) * this.Syres);
            pline.Vertices.Add(x0, y0);
            xDip = x0;
            yDip = y0;
            x0 = x0 + (type * 0.3 * Math.Cos(alpha1) * (Sxres));
            y0 = y0 - (type * 0.3 * Math.Sin(alpha1) * (Syres));
            pline.Vertices.Add(x0, y0);
            // A blue point marks the raised corner where the box begins.
            DxfPoint drawPoint = new DxfPoint(x0, y0, Color.Blue);
            drawPoint.Layer = layer1;
            model.Entities.Add(drawPoint);

            // The label offset starts from the box's perpendicular step. Negative components are
            // scaled by 2.8 and the others by 1.3, then both by textheight/0.3. In the strike 0
            // example the step is (0, 0.3), which gives 0.39·4/3 = 0.52 upward and a label at
            // (98.5, -2.48).
            double tx = x0 - xDip;
            double ty = y0 - yDip;

            if (tx < 0)
            {
                tx = 2.8 * tx;
            }
            else
            {
                tx = 1.3 * tx;
            }
            if (ty < 0)
            {
                ty = 2.8 * ty;
            }
            else
            {
                ty = 1.3 * ty;
            }
            xm = xDip + tx * (this.textheight / 0.3);
            ym = yDip + ty * (this.textheight / 0.3);

            x0 = x0 + (type * 0.8 * Math.Cos(alpha) * Sxres);
            y0 = y0 + (type * 0.8 * Math.Sin(alpha) * Syres);
            pline.Vertices.Add(x0, y0);
            x0 = x0 - (type * 0.3 * Math.Cos(alpha1) * Sxres);
            y0 = y0 + (type * 0.3 * Math.Sin(alpha1) * Syres);
            pline.Vertices.Add(x0, y0);
            x0 = x0 + (type * 0.5 * Math.Cos(alpha) * Sxres);
            y0 = y0 + (type * 0.5 * Math.Sin(alpha) * Syres);
            pline.Vertices.Add(x0, y0);
            pline.Layer = layer1;
            model.Entities.Add(pline);

            // The comparison is exact: only a dip of exactly 0 or 90 adds the mirrored box from
            // the same corner on the other side of the strike line. In the strike 0 example its
            // vertices are (98.5, -3), (98.5, -3.3), (97.7, -3.3), (97.7, -3).
            if (segment.Dip == 90d || segment.Dip == 0d)
            {
                DxfPolyline2D pline1 = new DxfPolyline2D();
                pline1.Vertices.Add(xDip, yDip);
                x0 = xDip - (type * 0.3 * Math.Cos(alpha1) * Sxres);
                y0 = yDip + (type * 0.3 * Math.Sin(alpha1) * Syres);
                pline1.Vertices.Add(x0, y0);
                x0 = x0 + (type * 0.8 * Math.Cos(alpha) * Sxres);
                y0 = y0 + (type * 0.8 * Math.Sin(alpha) * Syres);
                pline1.Vertices.Add(x0, y0);
                x0 = x0 + (type * 0.3 * Math.Cos(alpha1) * Sxres);
                y0 = y0 - (type * 0.3 * Math.Sin(alpha1) * Syres);
                pline1.Vertices.Add(x0, y0);
                pline1.Layer = layer1;
                model.Entities.Add(pline1);

                // For dip 0, a two-vertex line crosses both boxes at their middle and reaches 0.2
                // beyond each. In the strike 0 example it runs from (98.1, -3.5) to (98.1, -2.5).
                // Only its two end vertices are added; the steps between them only move the
                // position.
                if (segment.Dip == 0d)
                {
                    DxfPolyline2D pline2 = new DxfPolyline2D();
                    x0 = xDip - (type * 0.3 * Math.Cos(alpha1) * Sxres);
                    y0 = yDip + (type * 0.3 * Math.Sin(alpha1) * Syres);
                    x0 = x0 + (type * 0.4 * Math.Cos(alpha) * Sxres);
                    y0 = y0 + (type * 0.4 * Math.Sin(alpha) * Syres);
                    x0 = x0 - (type * 0.2 * Math.Cos(alpha1) * Sxres);
                    y0 = y0 + (type * 0.2 * Math.Sin(alpha1) * Syres);
                    pline2.Vertices.Add(x0, y0);
                    x0 = x0 + (type * 0.2 * Math.Cos(alpha1) * Sxres);
                    y0 = y0 - (type * 0.2 * Math.Sin(alpha1) * Syres);
                    x0 = x0 + (type * 0.4 * Math.Cos(alpha) * Sxres);
                    y0 = y0 + (type * 0.4 * Math.Sin(alpha) * Syres);
                    x0 = x0 + (type * 0.3 * Math.Cos(alpha1) * Sxres);
                    y0 = y0 - (type * 0.3 * Math.Sin(alpha1) * Syres);
                    x0 = x0 + (type * 0.3 * Math.Cos(alpha1) * Sxres);
                    y0 = y0 - (type * 0.3 * Math.Sin(alpha1) * Syres);
                    x0 = x0 - (type * 0.4 * Math.Cos(alpha) * Sxres);
                    y0 = y0 - (type * 0.4 * Math.Sin(alpha) * Syres);
                    x0 = x0 + (type * 0.2 * Math.Cos(alpha1) * Sxres);
                    y0 = y0 - (type * 0.2 * Math.Sin(alpha1) * Syres);
                    pline2.Vertices.Add(x0, y0);
                    pline2.Layer = layer1;
                    model.Entities.Add(pline2);
                }
            }

            x0 = xm;
            y0 = ym;
            WW.Math.Point3D location = new WW.Math.Point3D(x0, y0, 0d);
            DxfText drawDip = new DxfText(segment.Dip.ToString(), location, this.textheight);
            drawDip.Layer = layer1;
            model.Entities.Add(drawDip);
        }

		/// <summary>
		/// Draws the Q strip: a frame from start - (horizontaldistance + 1) to end, a divider at
		/// start that closes the title cell, and the title at mid height in 0.7 text. Each chainage
		/// record's value is then drawn. Records are given the strip's mid level and half its
		/// height, so their ticks span the full strip.
		/// </summary>
		private DxfLayer QValue(DxfLayer layer1, DxfModel model, Tunnel tunnel, long start, long end, double verticaldistance, double horizontaldistance, double height)
		{
			Chainage chainageTemp = tunnel.chainageList.firstChainage;
			// The title cell spans horizontaldistance + 1 to the left of start, so diff is the
			// whole frame width including the cell. Start 100, end 200 and horizontaldistance 10
			// give startpos 89, diff 111 and the title at x 90.
			double startpos = (double)start - (horizontaldistance + 1d);
			double diff = (double)end - startpos;
			DrawFrame(layer1, model, startpos, verticaldistance, height, diff);
			DxfPolyline2D pl3 = new DxfPolyline2D();
			pl3.Vertices.Add(start * 1d, verticaldistance + height);
			pl3.Vertices.Add(start * 1d, verticaldistance);
			pl3.Layer = layer1;
			model.Entities.Add(pl3);
			if (norsk)
			{
				this.WriteText("Q-verdi", model, layer1, startpos + 1d, verticaldistance + (height / 2d), 0.7);
			}
			else
			{
				this.WriteText("Q-value", model, layer1, startpos + 1d, verticaldistance + (height / 2d), 0.7);
			}
			while (chainageTemp != null)
			{
				layer1 = this.QValue(layer1, model, chainageTemp, start, end, verticaldistance + (height / 2d), height / 2d);
				chainageTemp = chainageTemp.nextChainage;
			}
			return layer1;
		}

		/// <summary>
		/// Writes one record's Q with two decimals at most, centred over the part of its interval
		/// inside [start, end], and draws the cell's bounding ticks. Four overlap cases are
		/// handled.
		/// </summary>
		private DxfLayer QValue(DxfLayer layer1, DxfModel model, Chainage chainage, long start, long end, double verticaldistance, double height)
		{
			bool draw = false;
			double left = 0.0;
			double right = 0.0;
			double middle = 0.0;
            // The four cases cover a record inside the range, one crossing start, one spanning the
            // range and one crossing end. A record lying outside, or meeting the range only at
            // start or end from outside, draws nothing. Example: record 95–120 with range 100–200
            // falls in the second case, giving the cell 100–120 with Q centred at 110.
            if (chainage.FromChainage >= start && chainage.ToChainage <= end)
			{
				middle = (chainage.FromChainage + chainage.ToChainage) / 2d;
				draw = true;
				left = chainage.FromChainage;
				right = chainage.ToChainage;
			}
            else if (chainage.FromChainage < start && chainage.ToChainage > start && chainage.ToChainage <= end)
			{
				middle = (start + chainage.ToChainage) / 2d;
				draw = true;
				left = start;
				right = chainage.ToChainage;
			}
            else if (chainage.FromChainage < start && chainage.ToChainage > end)
			{
				middle = (start + chainage.ToChainage) / 2d;
				draw = true;
				left = start;
				right = end;
			}
            else if (chainage.FromChainage >= start && chainage.ToChainage > end && chainage.FromChainage < end)
			{
				middle = (chainage.FromChainage + end) / 2d;
				draw = true;
				left = chainage.FromChainage;
				right = end;
			}
			if (draw)
			{
				// "0.0#" always shows one decimal and a second only when needed: 4 becomes "4.0"
				// and 0.05 stays "0.05". The decimal separator follows the current culture.
				String txt = chainage.Q.ToString("0.0#");
				this.WriteText(txt, model, layer1, middle, verticaldistance, this.textheight);
				DxfPolyline2D pl3 = new DxfPolyline2D();
				DxfPolyline2D pl2 = new DxfPolyline2D();
				// Ticks run from height above to height below the text line. Because callers pass
				// the strip's mid level and half its height, the ticks cover the strip exactly.
				pl3.Vertices.Add(left, verticaldistance + height);
				pl3.Vertices.Add(left, verticaldistance - height);
				pl2.Vertices.Add(right, verticaldistance + height);
				pl2.Vertices.Add(right, verticaldistance - height);
				pl3.Layer = layer1;
				model.Entities.Add(pl3);
				pl2.Layer = layer1;
				model.Entities.Add(pl2);
				draw = false;
			}
			return layer1;
		}

		/// <summary>
		/// Draws the rock-description strip the same way as the Q strip, with a two-line title, and
		/// writes each record's rock type 0.5 right of its left boundary. Successive labels step
		/// down one unit from one unit below the strip top and wrap back when they reach the
		/// bottom. With verticaldistance 12 and height 6 they go at 17, 16, 15, 14, 13 and then 17
		/// again.
		/// </summary>
		private DxfLayer RockDescription(DxfLayer layer1, DxfModel model, Tunnel tunnel, long start, long end, double verticaldistance, double horizontaldistance, double height)
		{
			DxfPolyline2D pl1 = null;
			bool draw = false;
			Chainage chainageTemp = tunnel.chainageList.firstChainage;
			// Equals 1 for any non-zero height, so labels step by one drawing unit whatever the
			// strip height.
			double textHeight = height/height;
			double xStart = horizontaldistance;
			double Ystart = (verticaldistance + height) - 1d;
			double offset = Ystart;
			double inStart = 0.0;
			double inEnd = 0.0;
			double startpos = (double)start - (horizontaldistance + 1d);
			double diff = (double)end - startpos;

			DrawFrame(layer1, model, startpos, verticaldistance, height, diff);
			DxfPolyline2D pl3 = new DxfPolyline2D();
			pl3.Vertices.Add(start * 1d, verticaldistance + height);
			pl3.Vertices.Add(start * 1d, verticaldistance);
			pl3.Layer = layer1;
			model.Entities.Add(pl3);
			if (norsk)
			{
				// The title's two lines sit at two thirds and one third of the strip height.
				this.WriteText("Bergarts-", model, layer1, startpos + 1d, verticaldistance + ((2d * height) / 3d), 0.7);
				this.WriteText("beskrivelse", model, layer1, startpos + 1d, verticaldistance + (height / 3d), 0.7);
			}
			else
			{
				this.WriteText("Rock mass-", model, layer1, startpos + 1d, verticaldistance + ((2d * height) / 3d), 0.7);
				this.WriteText("description", model, layer1, startpos + 1d, verticaldistance + (height / 3d), 0.7);
			}
			while (chainageTemp != null)
			{
                // Uses the same four overlap cases as QValue to set the cell's boundaries and a
                // label position 0.5 inside the left boundary.
                if (chainageTemp.FromChainage >= start && chainageTemp.ToChainage <= end)
				{
					xStart = ((TunnDoc.Chainage)chainageTemp).FromChainage + 0.5;
					draw = true;
					inStart = ((TunnDoc.Chainage)chainageTemp).FromChainage;
					inEnd = chainageTemp.ToChainage;
				}
                else if (chainageTemp.FromChainage < start && chainageTemp.ToChainage > start && chainageTemp.ToChainage <= end)
				{
					xStart = start + 0.5;
					draw = true;
					inStart = start;
					inEnd = ((TunnDoc.Chainage)chainageTemp).ToChainage;
				}
                else if (chainageTemp.FromChainage < start && chainageTemp.ToChainage > end)
				{
					xStart = start + 0.5;
					draw = true;
					inStart = start;
					inEnd = end;
				}
                else if (chainageTemp.FromChainage >= start && chainageTemp.ToChainage > end && chainageTemp.FromChainage < end)
				{
					xStart = ((TunnDoc.Chainage)chainageTemp).FromChainage + 0.5;
					draw = true;
					inStart = ((TunnDoc.Chainage)chainageTemp).FromChainage;
					inEnd = end;
				}
				if (draw)
				{
					this.WriteText(((TunnDoc.Position)chainageTemp).RockType, model, layer1, xStart, offset, this.textheight);
					offset = offset - textHeight;
					// The wrap test uses the already lowered offset, so no label is placed at or
					// below the strip bottom.
					if (offset <= verticaldistance)
					{
						offset = Ystart;
					}
					pl3 = new DxfPolyline2D();
					pl1 = new DxfPolyline2D();
					pl3.Vertices.Add(inStart * 1d, verticaldistance + height);
					pl3.Vertices.Add(inStart * 1d, verticaldistance);
					pl1.Vertices.Add(inEnd * 1d, verticaldistance + height);
					pl1.Vertices.Add(inEnd * 1d, verticaldistance);
					pl3.Layer = layer1;
					model.Entities.Add(pl3);
					pl1.Layer = layer1;
					model.Entities.Add(pl1);
					draw = false;
				}
				chainageTemp = chainageTemp.nextChainage;
			}
			return layer1;
		}

		/// <summary>
		/// Draws the comments strip like the Q strip and writes each record's comment as multiline
		/// text standing vertically. Each comment starts 0.5 right of its record's left boundary
		/// and 0.5 above the strip bottom.
		/// </summary>
		private DxfLayer Comments(DxfLayer layer1, DxfModel model, Tunnel tunnel, long start, long end, double verticaldistance, double horizontaldistance, double height)
		{
			DxfPolyline2D pl1 = null;
			Chainage chainageTemp = tunnel.chainageList.firstChainage;
			double startpos = (double)start - (horizontaldistance + 1d);
			double diff = (double)end - startpos;
			bool draw = false;
			double inStart = 0.0;
			double inEnd = 0.0;
			DrawFrame(layer1, model, startpos, verticaldistance, height, diff);
			DxfPolyline2D pl3 = new DxfPolyline2D();
			pl3.Vertices.Add(start * 1d, verticaldistance + height);
			pl3.Vertices.Add(start * 1d, verticaldistance);
			pl3.Layer = layer1;
			model.Entities.Add(pl3);
			if (norsk)
			{
				this.WriteText("Kommentar", model, layer1, startpos + 1d, verticaldistance + (height/2d), 0.7);
			}
			else
			{
				this.WriteText("Comments", model, layer1, startpos + 1d, verticaldistance + (height/2d), 0.7);
			}
			while (chainageTemp != null)
			{
                // startpos was the frame's left edge; from here on it is reused as each comment's
                // x.
                if (chainageTemp.FromChainage >= start && chainageTemp.ToChainage <= end)
				{
					startpos = ((TunnDoc.Chainage)chainageTemp).FromChainage + 0.5;
					draw = true;
					inStart = ((TunnDoc.Chainage)chainageTemp).FromChainage;
					inEnd = chainageTemp.ToChainage;
				}
                else if (chainageTemp.FromChainage < start && chainageTemp.ToChainage > start && chainageTemp.ToChainage <= end)
				{
					startpos = start + 0.5;
					draw = true;
					inStart = start;
					inEnd = ((TunnDoc.Chainage)chainageTemp).ToChainage;
				}
				else if (chainageTemp.FromChainage < start && chainageTemp.ToChainage > end)
				{
					startpos = start + 0.5;
					draw = true;
					inStart = start;
					inEnd = end;
				}
                else if (chainageTemp.FromChainage >= start && chainageTemp.ToChainage > end && chainageTemp.FromChainage < end)
				{
					startpos = ((TunnDoc.Chainage)chainageTemp).FromChainage + 0.5;
					draw = true;
					inStart = ((TunnDoc.Chainage)chainageTemp).FromChainage;
					inEnd = end;
				}
				if (draw)
				{
					// The wrap width handed over is the strip height, which WriteMultilineText90
					// reduces by 0.5.
					WriteMultilineText90(((TunnDoc.Chainage)chainageTemp).Comment, model, layer1, startpos, verticaldistance + 0.5, this.textheight, height);
					pl3 = new DxfPolyline2D();
					pl1 = new DxfPolyline2D();
					pl3.Vertices.Add(inStart * 1d, verticaldistance + height);
					pl3.Vertices.Add(inStart * 1d, verticaldistance);
					pl1.Vertices.Add(inEnd * 1d, verticaldistance + height);
					pl1.Vertices.Add(inEnd * 1d, verticaldistance);
					pl3.Layer = layer1;
					model.Entities.Add(pl3);
					pl1.Layer = layer1;
					model.Entities.Add(pl1);
					draw = false;
				}
				chainageTemp = chainageTemp.nextChainage;
			}
			return layer1;
		}

		/// <summary>
		/// Draws the four lines BLLeft, VLLeft, VLRight and BLRight from start to end, the caption
		/// frame and text left of start, and the chainage labels. Points are (LocalY, -LocalX).
		/// When the first entry has isChematic set, straight lines are drawn at the heights found
		/// at start. Otherwise the lines follow every geometry entry and are interpolated at start
		/// and end. The right end is closed by extending the BLLeft line to the BLRight height at
		/// end.
		/// </summary>
		private DxfLayer DrawTunnelGeometry(Tunnel tunnel, long start, long end, string text, double horizontaldistance, double offset, DxfLayer layer1, DxfModel model)
		{
			double d1 = 0.0;		//temporary variable
			double d2 = 0.0;		//temporary variable
			double framesize = 0.0;
			double framewidth = 0.0;
			double endTemp = end;
			TunnDoc.TunnelGeometry geometry = tunnel.tunnelGeometryList.First;
			TunnDoc.TunnelGeometry geometryAnt = null;

			if (geometry == null)
			{
				return layer1;
			}
			// end is cut to the last entry's ChainageNo when isChematic is not set, or to
			// tunnel.EndChainage when it is. Convert.ToInt64 rounds to the nearest integer with
			// ties to even, so 523.5 becomes 524 and 522.5 becomes 522.
			if (!geometry.isChematic)
			{
				while (geometry != null)
				{
					endTemp = geometry.ChainageNo;
					geometry = geometry.Next;
				}
				if (endTemp < end)
				{
					end = Convert.ToInt64(endTemp);
				}
				geometry = tunnel.tunnelGeometryList.First;
			}
			else if (tunnel.EndChainage < end)
			{
				end = Convert.ToInt64(tunnel.EndChainage);
			}
			// There is one open polyline per line: polyline2d1 for BLLeft, polyline2d2 for VLLeft,
			// polyline2d3 for VLRight and polyline3 for BLRight.
			DxfPolyline2D polyline2d1 = new DxfPolyline2D();
			polyline2d1.Closed = false;
			DxfPolyline2D polyline2d2 = new DxfPolyline2D();
			polyline2d2.Closed = false;
			DxfPolyline2D polyline2d3 = new DxfPolyline2D();
			polyline2d3.Closed = false;
			DxfPolyline2D polyline3 = new DxfPolyline2D();
			polyline3.Closed = false;
			// Moves to the last entry whose successor's ChainageNo is at or after start. The list
			// must contain such a successor for this walk to stop.
			if (!geometry.isChematic)
			{
				while (geometry.Next.ChainageNo < start)
				{
					geometry = geometry.Next;
				}
			}
			// d1 keeps BLLeft.LocalY as the left interpolation point for every FindNextYPosition
			// call below; each call then returns the named line's LocalX at start.
			d2 = geometry.BLLeft.LocalX;
			d1 = geometry.BLLeft.LocalY;
			//BLLeft
			d2 = -1d * this.FindNextYPosition(geometry, start, d1, d2, "BLLeft");
			framesize = d2 - geometry.BLLeft.LocalX;
			// framesize is the distance between the BLLeft and BLRight heights at start, so the
			// caption frame spans both lines. Example: BLLeft LocalX -5 and BLRight LocalX 5 give
			// heights 5 and -5, framesize 10, and a frame from y -5 to 5 reaching
			// horizontaldistance + 1 left of start.
			framesize = d2 - (-1d * this.FindNextYPosition(geometry, start, d1, geometry.BLRight.LocalX, "BLRight"));
			framewidth = horizontaldistance + 1d;
			d2 = d2 - offset;
			this.DrawFrame(layer1, model, start, d2 - framesize, framesize, -(horizontaldistance + 1d));
			polyline2d1.Vertices.Add(start * 1d, d2);
			d2 = geometry.VLLeft.LocalX;
			d2 = -1d * this.FindNextYPosition(geometry, start, d1, geometry.VLLeft.LocalX, "VLLeft");
			//VlLeft
			polyline2d2.Vertices.Add(start * 1d, d2);
			d2 = -1d * this.FindNextYPosition(geometry, start, d1, geometry.VLRight.LocalX, "VLRight");
			//VlRight
			polyline2d3.Vertices.Add(start * 1d, d2);
			d2 = -1d * this.FindNextYPosition(geometry, start, d1, geometry.BLRight.LocalX, "BLRight");
			//BLRight
			polyline3.Vertices.Add(start * 1d, d2);
			// The caption starts horizontaldistance left of start, at the height of the centre
			// line's LocalX, and wraps at horizontaldistance - 0.5.
			d2 = geometry.PointsCL.LocalX - offset;
			d1 = (double)start - framewidth + 1d;
            this.WriteMultilineText(text, model, layer1, d1, d2, 0.7, horizontaldistance);
			// With isChematic, each line is straight from start to end at its height at start. The
			// extra BLLeft vertex at end draws the right end edge across to BLRight, and the pile
			// numbers are written before returning.
			if (geometry.isChematic)
			{
				d2 = geometry.BLLeft.LocalX;
				d1 = geometry.BLLeft.LocalY;
				//BLLeft
				d2 = -1d * this.FindNextYPosition(geometry, start, d1, d2, "BLLeft");
				framesize = d2 - geometry.BLLeft.LocalX;
				framesize = d2 - (-1d * this.FindNextYPosition(geometry, start, d1, geometry.BLRight.LocalX, "BLRight"));
				framewidth = horizontaldistance + 1d;
				d2 = d2 - offset;
				polyline2d1.Vertices.Add(end * 1d, d2);
				d2 = geometry.VLLeft.LocalX;
				d2 = -1d * this.FindNextYPosition(geometry, start, d1, geometry.VLLeft.LocalX, "VLLeft");
				//VlLeft
				polyline2d2.Vertices.Add(end * 1d, d2);
				d2 = -1d * this.FindNextYPosition(geometry, start, d1, geometry.VLRight.LocalX, "VLRight");
				//VlRight
				polyline2d3.Vertices.Add(end * 1d, d2);
				d2 = -1d * this.FindNextYPosition(geometry, start, d1, geometry.BLRight.LocalX, "BLRight");
				//BLRight
				polyline3.Vertices.Add(end * 1d, d2);
				polyline2d1.Vertices.Add(end * 1d, d2);
				polyline2d1.Layer = layer1;
				polyline2d2.Layer = layer1;
				polyline2d3.Layer = layer1;
				polyline3.Layer = layer1;
				model.Entities.Add(polyline2d1);
				model.Entities.Add(polyline2d2);
				model.Entities.Add(polyline2d3);
				model.Entities.Add(polyline3);
                WritePileNumbers(tunnel, start, end, horizontaldistance, offset, layer1, model);
				return layer1;
			}

			// An entry already before start is kept as geometryAnt so the end interpolation has a
			// predecessor; the loop then starts with the next entry.
			if (geometry.BLLeft.LocalY < start)
			{
				geometryAnt = geometry;
				geometry = geometry.Next;
			}
            while (geometry != null)
			{
				// The first entry at or past end is not drawn itself. Each line is interpolated at
				// end between it and the previous entry, and the walk stops. Example: BLLeft
				// LocalX -4 at 190 and -6 at 210 with end 200 give the height 5 at 200.
				if (geometry.PointsCL.LocalY >= end)
				{
					d2 = -geometryAnt.BLLeft.LocalX;
					d1 = geometryAnt.BLLeft.LocalY;
					d2 = this.FindNewYCoordinate(d1, d2, geometry.BLLeft.LocalY, -geometry.BLLeft.LocalX, end);
					//BLLeft
					polyline2d1.Vertices.Add(end * 1d, d2);
					d2 = -geometryAnt.VLLeft.LocalX;
					d1 = geometryAnt.VLLeft.LocalY;
					d2 = this.FindNewYCoordinate(d1, d2, geometry.VLLeft.LocalY, -geometry.VLLeft.LocalX, end);
					//VlLeft
					polyline2d2.Vertices.Add(end * 1d, d2);
					d2 = -geometryAnt.VLRight.LocalX;
					d1 = geometryAnt.VLRight.LocalY;
					d2 = this.FindNewYCoordinate(d1, d2, geometry.VLRight.LocalY, -geometry.VLRight.LocalX, end);
					//VlRight
					polyline2d3.Vertices.Add(end * 1d, d2);
					d2 = -geometryAnt.BLRight.LocalX;
					d1 = geometryAnt.BLRight.LocalY;
					d2 = this.FindNewYCoordinate(d1, d2, geometry.BLRight.LocalY, -geometry.BLRight.LocalX, end);
					//BLRight
					polyline3.Vertices.Add(end*1d, d2);
					geometry = null;
				}
				else
				{
					// Entries before end add their own four points unchanged.
					d2 = -geometry.BLLeft.LocalX;
					d1 = geometry.BLLeft.LocalY;
					//BLLeft
					polyline2d1.Vertices.Add(d1, d2);
					d2 = -geometry.VLLeft.LocalX;
					d1 = geometry.VLLeft.LocalY;
					//VlLeft
					polyline2d2.Vertices.Add(d1, d2);
					d2 = -geometry.VLRight.LocalX;
					d1 = geometry.VLRight.LocalY;
					//VlRight
					polyline2d3.Vertices.Add(d1, d2);
					d2 = -geometry.BLRight.LocalX;
					d1 = geometry.BLRight.LocalY;
					//BLRight
					polyline3.Vertices.Add(d1, d2);
					geometryAnt = geometry;
					geometry = geometry.Next;
				}
			}
			// d2 holds the last BLRight height, so this vertex carries the BLLeft line to BLRight
			// at end and closes the drawing's right side.
			polyline2d1.Vertices.Add(end * 1d, d2);
            WritePileNumbers(tunnel, start, end, horizontaldistance, offset, layer1, model);
            polyline2d1.Layer = layer1;
            polyline2d2.Layer = layer1;
            polyline2d3.Layer = layer1;
            polyline3.Layer = layer1;
            model.Entities.Add(polyline2d1);
            model.Entities.Add(polyline2d2);
            model.Entities.Add(polyline2d3);
            model.Entities.Add(polyline3);
			return layer1;
		}

        /// <summary>
        /// Writes chainage labels under the BLRight line, each with a 0.5-long downward tick and a
        /// 0.7-high number. Labels go at start, at every multiple of 10 after it and below end,
        /// and, when isChematic is not set, at end. Labels shift left 0.35 per character, so "120"
        /// starts at 118.95, and sit 1.5 below the line height, less offset. end is clamped as in
        /// DrawTunnelGeometry.
        /// </summary>
        private void WritePileNumbers(Tunnel tunnel, long start, long end, double horizontaldistance, double offset, DxfLayer layer1, DxfModel model)
        {
            double ypos = 0.0;
            double xpos = 0.0;
            double xSmall = 0.0;
            double ySmall = 0.0;
            double tempY = 0.0;
            bool left = true;
            String txt = "";
            TunnDoc.TunnelGeometry myTunnelGeometry = null;

            TunnDoc.TunnelGeometry geometry = tunnel.tunnelGeometryList.First;
            double endTemp = end;
            if (geometry == null)
            {
                return;
            }
            if (!geometry.isChematic)
            {
                while (geometry != null)
                {
                    endTemp = geometry.ChainageNo;
                    geometry = geometry.Next;
                }
                if (endTemp < end)
                {
                    end = Convert.ToInt64(endTemp);
                }
                geometry = tunnel.tunnelGeometryList.First;
            }
            else if (tunnel.EndChainage < end)
            {
                end = Convert.ToInt64(tunnel.EndChainage);
            }

            // With isChematic the line is straight, so every tick uses the BLRight height found at
            // start. This branch writes no label at end.
            if (geometry.isChematic)
            {
                ypos = start;
                xpos = start;
                ySmall = geometry.BLRight.LocalX;
                ySmall = -1d * this.FindNextYPosition(geometry, start, xpos, ySmall, "BLRight");
                tempY = ySmall;

                DxfPolyline3D polyline3d = new DxfPolyline3D();
                polyline3d.Closed = false;

                DxfVertex3D point1 = new DxfVertex3D(start, tempY, 0d);
                DxfVertex3D point2 = new DxfVertex3D(start, tempY - 0.5, 0d);
                polyline3d.Vertices.Add(point1);
                polyline3d.Vertices.Add(point2);
                polyline3d.Layer = layer1;
                model.Entities.Add(polyline3d);
                txt = start.ToString();
                xSmall = txt.Length * 0.35;
                this.WriteText(txt, model, layer1, start - xSmall, tempY - offset - 1.5, 0.7);

                // The first regular tick is the next multiple of 10 above start. Start 123 has
                // last digit 3, so 10 - 3 = 7 gives 130; start 120 gives 130 directly.
                if (start % 10 == 0)
                {
                    ypos = start + 10;
                }
                else
                {
                    string startpos = start.ToString("0");
                    int count = startpos.Length;
                    startpos = startpos.Substring(count - 1, 1);
                    int number = 10 - int.Parse(startpos);
                    ypos = start + number;
                }
                while (ypos < end)
                {
                    txt = ypos.ToString();
                    xSmall = txt.Length * 0.35;

                    polyline3d = new DxfPolyline3D();
                    polyline3d.Closed = false;
                    point1 = new DxfVertex3D(ypos, tempY, 0d);
                    point2 = new DxfVertex3D(ypos, tempY - 0.5, 0d);
                    polyline3d.Vertices.Add(point1);
                    polyline3d.Vertices.Add(point2);
                    polyline3d.Layer = layer1;
                    model.Entities.Add(polyline3d);

                    this.WriteText(txt, model, layer1, ypos - xSmall, tempY - offset - 1.5, 0.7);
                    ypos += 10;
                }
                return;
            }
            // This is the same walk as in DrawTunnelGeometry, so the list must reach start.
            while (geometry.Next.ChainageNo < start)
            {
                geometry = geometry.Next;
            }
            // xpos is the later of start and the entry's centre-line chainage; it serves as the
            // previous chainage for each interpolation.
            xpos = geometry.PointsCL.LocalY;
            ySmall = geometry.BLRight.LocalX;
            if (xpos < start)
            {
                xpos = start;
            }
            // The BLRight height at start seeds both the start tick and the first interpolation in
            // the loop.
            ySmall = -1d * this.FindNextYPosition(geometry, start, xpos, ySmall, "BLRight");
            tempY = ySmall;
            DxfPolyline3D polyline = new DxfPolyline3D();
            polyline.Closed = false;

            DxfVertex3D point11 = new DxfVertex3D(start, tempY, 0d);
            DxfVertex3D point21 = new DxfVertex3D(start, tempY - 0.5, 0d);
            polyline.Vertices.Add(point11);
            polyline.Vertices.Add(point21);
            polyline.Layer = layer1;
            model.Entities.Add(polyline);

            txt = start.ToString();
            xSmall = txt.Length * 0.35;
            this.WriteText(txt, model, layer1, start - xSmall, tempY - offset - 1.5, 0.7);
            // Uses the same next-multiple-of-10 rule as the isChematic branch.
            if (start % 10 != 0)
            {
                string startpos = start.ToString("0");
                int count = startpos.Length;
                startpos = startpos.Substring(count - 1, 1);
                int number = 10 - int.Parse(startpos);
                ypos = start + number;
            }
            else
            {
                ypos = start + 10;
            }
            // Testing ypos below end excludes end itself, which gets its own tick after the loop.
            while (ypos < end)
            {
                // left is true once a tick reaches the current entry's centre-line chainage. Only
                // then is the height recomputed by interpolation from the previous tick, and
                // geometry moved on; ticks between two entries reuse the last height. Example:
                // entries at 100 and 150 with start 100 interpolate the tick at 110, and 120, 130
                // and 140 reuse that height.
                if (left)
                {
                    ySmall = -1d * this.FindNextYPosition(geometry, ypos, xpos, -ySmall, "BLRight");
                    tempY = ySmall - offset - 1.5;
                }

                xSmall = ypos.ToString().Length * 0.35;

                polyline = new DxfPolyline3D();
                polyline.Closed = false;
                DxfVertex3D point1 = new DxfVertex3D(ypos, ySmall, 0d);
                DxfVertex3D point2 = new DxfVertex3D(ypos, ySmall - 0.5, 0d);
                polyline.Vertices.Add(point1);
                polyline.Vertices.Add(point2);
                polyline.Layer = layer1;
                model.Entities.Add(polyline);

                this.WriteText(ypos.ToString(), model, layer1, ypos - xSmall, tempY, 0.7);
                if (left)
                {
                    myTunnelGeometry = geometry;
                    geometry = geometry.Next;
                }
                xpos = ypos;
                ypos = ypos + 10;
                if (geometry != null)
                {
                    if (ypos < geometry.PointsCL.LocalY)
                    {
                        left = false;
                    }
                    else
                    {
                        left = true;
                    }
                }
                else
                {
                    // Once the entries run out, ypos jumps to end to leave the loop, and geometry
                    // steps back to the last entry so the end tick can be interpolated.
                    ypos = end;
                    geometry = myTunnelGeometry;
                }
            }
            // The end tick and its label are interpolated from the last tick's chainage and
            // height.
            ypos = end;

            txt = ypos.ToString();
            xSmall = txt.Length * 0.35;
            ySmall = -1d * this.FindNextYPosition(geometry, ypos, xpos, -ySmall, "BLRight");
            tempY = ySmall - offset - 1.5;

            polyline = new DxfPolyline3D();
            polyline.Closed = false;
            point11 = new DxfVertex3D(ypos, ySmall, 0d);
            point21 = new DxfVertex3D(ypos, ySmall - 0.5, 0d);
            polyline.Vertices.Add(point11);
            polyline.Vertices.Add(point21);
            polyline.Layer = layer1;
            model.Entities.Add(polyline);

            this.WriteText(txt, model, layer1, ypos - xSmall, tempY, 0.7);
        }

		/// <summary>
		/// Returns the named line's LocalX at chainage xny, walking forward from tunnelGeometry. An
		/// entry whose centre-line chainage equals xny gives its value directly; the first entry
		/// beyond xny is interpolated against the caller's point (x0, y0). If no entry reaches xny,
		/// y0 is returned unchanged. The name is matched case-insensitively, and an unknown name
		/// uses 0 as each entry's value. Callers negate the result to get a drawing height.
		/// </summary>
		private double FindNextYPosition(TunnelGeometry tunnelGeometry, double xny, double x0, double y0, string line)
		{
			double y = 0.0;	//method variable
			double x = 0.0; //method variable
			double ftemp = 0.0;	//method variable

            while (tunnelGeometry != null)
            {
                if (line.ToLower().Equals("blright"))
                {
                    ftemp = tunnelGeometry.BLRight.LocalY;
                    x = tunnelGeometry.BLRight.LocalX;
                }
                else if (line.ToLower().Equals("vlright"))
                {
                    ftemp = tunnelGeometry.VLRight.LocalY;
                    x = tunnelGeometry.VLRight.LocalX;
                }
                else if (line.ToLower().Equals("vlleft"))
                {
                    ftemp = tunnelGeometry.VLLeft.LocalY;
                    x = tunnelGeometry.VLLeft.LocalX;
                }
                else if (line.ToLower().Equals("blleft"))
                {
                    ftemp = tunnelGeometry.BLLeft.LocalY;
                    x = tunnelGeometry.BLLeft.LocalX;
                }
                // The test is against the centre line's chainage, while the interpolation uses the
                // named line's own LocalY. Example: x0 100, y0 4 and BLRight at (110, 6) with xny
                // 105 return 5.
                if (tunnelGeometry.PointsCL.LocalY == xny)
                {
                    return x;
                }
                else if (tunnelGeometry.PointsCL.LocalY > xny)
                {
                    y = this.FindNewYCoordinate(x0, y0, ftemp, x, xny);
                    return y;
                }
                tunnelGeometry = tunnelGeometry.Next;
            }
			return y0;
		}

		/// <summary>
		/// Evaluates the straight line through (x0, y0) and (x1, y1) at xny, also outside the two
		/// points. Example: (100, 4), (110, 6) and xny 105 give 4 + 0.2·5 = 5. Equal x0 and x1
		/// divide by zero, which in double arithmetic yields an infinity or NaN rather than an
		/// exception.
		/// </summary>
		public double FindNewYCoordinate(double x0, double y0, double x1, double y1, double xny)
		{
			double y = y0 + ((y1 - y0) / (x1 - x0)) * (xny - x0);
			return y;
		}

		/// <summary>
		/// Adds a closed rectangle with one corner at (startx, starty). A negative width makes it
		/// extend to the left, as the caption frame does from start.
		/// </summary>
		private void DrawFrame(DxfLayer layer1, DxfModel model, double startx, double starty, double height, double width)
		{
			DxfPolyline2D pl1 = new DxfPolyline2D();
			pl1.Closed = true;
			pl1.Vertices.Add(startx, starty);
			pl1.Vertices.Add(startx, starty + height);
			pl1.Vertices.Add(startx + width, starty + height);
			pl1.Vertices.Add(startx + width, starty);
			pl1.Layer = layer1;
			model.Entities.Add(pl1);
		}

		/// <summary>
		/// Adds single-line text with its insertion point at (x, y).
		/// </summary>
		private void WriteText(string text, DxfModel model, DxfLayer layer1, double x, double y, double textheight)
		{
            DxfText tex = null;
            WW.Math.Point3D loc = new WW.Math.Point3D(x, y, 0.0);
			tex = new DxfText(text, loc, textheight);
			tex.Layer = layer1;
			model.Entities.Add(tex);
		}

		/// <summary>
		/// Works like the other WriteText, but angle is given in degrees and converted to radians
		/// for Rotation; Testlisens passes 45.
		/// </summary>
		private void WriteText(string text, DxfModel model, DxfLayer layer1, double x, double y, double textheight, double angle)
		{
			DxfText tex = null;
            WW.Math.Point3D loc = new WW.Math.Point3D(x, y, 0.0);
			tex = new DxfText(text, loc, textheight);
			tex.Rotation = angle * Math.PI/180d;
			tex.Layer = layer1;
			model.Entities.Add(tex);
		}

		/// <summary>
		/// Adds multiline text whose x axis is set to (0, y - boxsize, 0), a vector along the
		/// drawing's y axis. The text therefore runs vertically, in the direction given by the sign
		/// of y - boxsize. Example: y 12.5 and boxsize 4 give (0, 8.5, 0), pointing up. Lines wrap
		/// at boxsize - 0.5.
		/// </summary>
		private void WriteMultilineText90(string text, DxfModel model, DxfLayer layer1, double x, double y, double textheight, double boxsize)
		{
			WW.Math.Point3D loc = new WW.Math.Point3D(x, y, 0.0);
			DxfMText tex4 = new DxfMText(model, text, loc, textheight);
			WW.Math.Vector3D xpos = new WW.Math.Vector3D(0.0, y - boxsize, 0.0);
			tex4.XAxis = xpos;
			tex4.Width = boxsize - 0.5;
			tex4.Layer = layer1;
			model.Entities.Add(tex4);
		}

        /// <summary>
        /// Adds horizontal multiline text that wraps at boxsize - 0.5; it is used for the caption.
        /// </summary>
        private void WriteMultilineText(string text, DxfModel model, DxfLayer layer1, double x, double y, double textheight, double boxsize)
        {
            WW.Math.Point3D loc = new WW.Math.Point3D(x, y, 0.0);
            DxfMText tex4 = new DxfMText(model, text, loc, textheight);
            tex4.Width = boxsize - 0.5;
            tex4.Layer = layer1;
            model.Entities.Add(tex4);
        }

        /// <summary>
        /// Picks the side of the strike line for the strike/dip box, returning +1 or -1. It
        /// compares the direction of the first-to-last point line with the direction from the first
        /// point to the strike position, both in drawing coordinates (Y, -X). A segment with fewer
        /// than two points gets 1.
        /// </summary>
        public int CalculateStrikeDipBoxDirection(Segment segment)
        {
            int direction = 1;
            if (segment.Points.Count > 1)
            {
                TunnDoc.SegmentPoint startpoint = (TunnDoc.SegmentPoint)segment.Points[0];
                TunnDoc.SegmentPoint endpoint = (TunnDoc.SegmentPoint)segment.Points[segment.Points.Count - 1];
                TunnDoc.SegmentPoint strikedip = segment.StrikePosition;
                direction = this.CalculateStrikeDipBoxDirection(startpoint.Y, -startpoint.X, endpoint.Y, -endpoint.X, strikedip.Y, -strikedip.X, segment.Strike);
            }
            return direction;
        }

        /// <summary>
        /// Starts at 1 and sets -1 according to the quadrant of angle (the line direction) and
        /// where angle1 (toward the strike position) falls relative to it. It then flips the result
        /// when the line angle and the strike, rounded to whole degrees, differ and angle1 exceeds
        /// angle. Example: angle 45 and angle1 200 give -1 by the second rule; with strike 50 the
        /// rounded values differ and 200 &gt; 45, so the result is 1.
        /// </summary>
        private int CalculateStrikeDipBoxDirection(double x1, double y1, double x2, double y2, double xm, double ym, double strike)
        {
            int direction = 1;
            double angle = 0.0;
            double angle1 = 0.0;
            angle = this.CalculateAngle(x1, y1, x2, y2);
            angle1 = this.CalculateAngle(x1, y1, xm, ym);
            direction = 1;
            if (0 < angle && angle <= 90 && angle1 < angle)
            {
                direction = -1;
            }
            else if (0 < angle && angle <= 90 && angle1 > 180)
            {
                direction = -1;
            }
            else if (90 < angle && angle <= 270 && angle1 < angle)
            {
                direction = -1;
            }
            else if (270 < angle && angle <= 360 && angle1 < angle && angle1 > 180)
            {
                direction = -1;
            }
            // Both sides are converted to radians by the same factor, so this compares the degree
            // values directly. The string comparison rounds, so a line angle of 45.4 matches a
            // strike of 45.
            if ((angle.ToString("0") != strike.ToString("0")) && (angle1 * Math.PI / 180d) > (angle * Math.PI / 180d))
            {
                direction = -direction;
            }
            return direction;
        }

        /// <summary>
        /// Uses the same quadrant rules without the strike comparison, and its fourth rule does not
        /// require angle1 above 180.
        /// </summary>
        private int CalculateStrikeDipBoxDirection(double x1, double y1, double x2, double y2, double xm, double ym)
        {
            int direction = 1;
            double angle = 0.0;
            double angle1 = 0.0;
            angle = this.CalculateAngle(x1, y1, x2, y2);	//line
            angle1 = this.CalculateAngle(x1, y1, xm, ym);	//midpoint

            direction = 1;
            if (0 < angle && angle <= 90 && angle1 < angle)
            {
                direction = -1;
            }
            else if (0 < angle && angle <= 90 && angle1 > 180)
            {
                direction = -1;
            }
            else if (90 < angle && angle <= 270 && angle1 < angle)
            {
                direction = -1;
            }
            else if (270 < angle && angle <= 360 && angle1 < angle)
            {
                direction = -1;
            }
            return direction;
        }

        /// <summary>
        /// Gives the direction from (x1, y1) to (x2, y2) in degrees, from 0 up to 360. Horizontal
        /// steps give 0 rightward and 180 otherwise, including coinciding points; vertical steps
        /// give 90 upward and 270 downward. Other steps go through the arctangent: (1, 1) to (2, 3)
        /// gives 360 - 63.43 = 296.57, and (1, 3) to (2, 1) gives 63.43.
        /// </summary>
        private double CalculateAngle(double x1, double y1, double x2, double y2)
        {
            int TypeX = 1;
            int TypeY = 1;
            double angle = 0.0;
            double a = 0.0;
            double b = 0.0;

            a = x2 - x1;
            // When y1 and y2 differ in sign, b becomes |y1| + |y2|. TypeY gives it the sign of y2
            // - y1 when the step goes left or y1 is positive; otherwise b stays positive.
            // Math.Sign(0) is 0, so a point on the axis counts as a sign change.
            if (System.Math.Sign(y1) != System.Math.Sign(y2))
            {
                b = System.Math.Abs(y1) + System.Math.Abs(y2);
                TypeY = 1;
                TypeX = 1;
                if (a < 0)
                {
                    TypeY = System.Math.Sign(y2 - y1);
                }
                else if (y1 > 0)
                {
                    TypeY = System.Math.Sign(y2 - y1);
                }
            }
            else
            {
                b = y2 - y1;
            }
            if (b == 0.0)
            {
                if (a > 0)
                {
                    angle = 0;
                }
                else
                {
                    angle = 180;
                }
            }
            else if (a == 0)
            {
                if (b < 0)
                {
                    angle = 270;
                }
                else
                {
                    angle = 90;
                }
            }
            else
            {
                b *= TypeY;
                a *= TypeX;
                angle = System.Math.Atan(b / a);
                if ((a > 0) && (b < 0))
                {
                    angle = -angle * 180.0 / Math.PI;
                }
                else if ((a > 0) && (b > 0))
                {
                    angle = 360 - (angle * 180.0 / Math.PI);
                }
                else if ((a < 0) && (b < 0))
                {
                    angle = 180 - (angle * 180.0 / Math.PI);
                }
                else if ((a < 0) && (b > 0))
                {
                    angle = 180 - (angle * 180.0 / Math.PI);
                }
            }
            return angle;
        }

        /// <summary>
        /// Places the strike/dip symbol's anchor beside the segment. StrikePosition is moved by 0.1
        /// + width/150, where width is the type's table entry, to the side chosen from angleR and
        /// angleP. It returns [0] as the new X and [1] as the new Y (chainage); fewer than two
        /// points give [0, 0]. Example: a joint with Thickness 3 moves 0.12, and a fault zone with
        /// Thickness 9 moves about 0.767.
        /// </summary>
        private double[] CalculateOffset4(Segment segment)
        {
            double xSign = 0.0;
            double ySign = 0.0;
            double yn = 0.0;
            double xn = 0.0;
            double[] offset = new double[2];
            int[] thicknesArray = new int[] { 0, 1, 2, 3, 4, 5 };
            int count = segment.Points.Count;
            double distansePerpendicular = 0.0;
            double angleP = 0.0;
            double angleR = 0.0;
            double angleRight = 0.0;
            double yn1 = 0.0;
            double xn1 = 0.0;
            double xm = 0.0;
            double ym = 0.0;
            double alpha = 0.0;
            double alpha1 = 0.0;

            if (count < 2)
            {
                return offset;
            }
            if (segment.Type.Equals("Joint") || segment.Type.Equals("Sprekk"))
            {
                thicknesArray = new int[] { 0, 1, 2, 3, 4, 5 };
            }
            else if (segment.Type.Equals("Fault zone") || segment.Type.Equals("Svakhetssone"))
            {
                thicknesArray = new int[] { 5, 10, 15, 20, 30, 40, 50, 65, 80, 100, 125, 150, 175, 200, 250, 300, 350, 400, 450, 500 };
            }
            distansePerpendicular = 0.1d + ((double)thicknesArray[segment.Thickness]) / 150d;
            xm = segment.StrikePosition.Y;
            ym = segment.StrikePosition.X;

            TunnDoc.SegmentPoint endPointT1 = (TunnDoc.SegmentPoint)segment.Points[0];
            yn = endPointT1.Y;
            xn = endPointT1.X;
            TunnDoc.SegmentPoint endPointT = (TunnDoc.SegmentPoint)segment.Points[count - 1];
            yn1 = endPointT.Y;
            xn1 = endPointT.X;
            // angleR is the direction from the first to the last point, and angleP the direction
            // from the first point to the strike position, both in drawing coordinates (Y, -X).
            angleR = this.CalculateAngle(yn, -xn, yn1, -xn1);
            angleP = this.CalculateAngle(yn, -xn, xm, -ym);

            // Each quadrant of angleR sets the signs of the two moves, swapped depending on
            // whether angleP is above or below angleR.
            if (0d <= angleR && angleR < 90d)
            {
                if (angleR < angleP)
                {
                    xSign = 1d;
                    ySign = -1d;
                }
                else
                {
                    xSign = -1d;
                    ySign = 1d;
                }
            }
            else if (90d <= angleR && angleR < 180d)
            {
                if (angleR < angleP)
                {
                    xSign = 1d;
                    ySign = 1d;
                }
                else
                {
                    xSign = -1d;
                    ySign = -1d;
                }
            }
            else if (180d <= angleR && angleR < 270d)
            {
                if (angleR < angleP)
                {
                    xSign = -1d;
                    ySign = 1d;
                }
                else
                {
                    xSign = 1d;
                    ySign = -1d;
                }
            }
            else if (angleR < angleP)
            {
                xSign = -1d;
                ySign = -1d;
            }
            else
            {
                xSign = 1d;
                ySign = 1d;
            }
            angleRight = ((-angleR - 180d) * Math.PI / 180d) ;
            angleRight = ((Math.PI / 2) - angleRight);
            alpha = segment.StrikePosition.Y;
            alpha1 = segment.StrikePosition.X;
            yn = xm + xSign * distansePerpendicular * Math.Cos(angleRight) * this.Sxres;
            xn = ym + ySign * distansePerpendicular * Math.Sin(angleRight) * this.Syres;
            // angleRight is π/2 + (angleR + 180)° in radians. Only its absolute cosine and sine
            // are used, so the size of each move depends on the line direction and its sense on
            // the signs. Example: angleR 0 gives |cos| 0 and |sin| 1, so only X moves; with angleP
            // above 0, ySign -1 lowers X by the distance, which raises the drawn point.
            yn = xm + xSign * distansePerpendicular * Math.Abs(Math.Cos(angleRight)) * this.Sxres;
            xn = ym + ySign * distansePerpendicular * Math.Abs(Math.Sin(angleRight)) * this.Syres;
            offset[0] = xn;
            offset[1] = yn;
            return offset;
        }

        /// <summary>
        /// Returns the strike position moved by d = 0.1 + width/50 along the direction 90 - Strike
        /// degrees: [0] = X + d·cos and [1] = Y + d·sin. Example: strike 0 and a joint with
        /// Thickness 0 give [X, Y + 0.1].
        /// </summary>
        private double[] CalculateOffset3(Segment segment)
        {
            double yn = 0.0;
            double xn = 0.0;
            double[] offset = new double[2];
            int[] thicknesArray = new int[] { 0, 1, 2, 3, 4, 5 };
            double distansePerpendicular = 0.0;
            double angleRight = 0.0;
            double yn1 = 0.0;
            double xn1 = 0.0;
            double xm = 0.0;
            double ym = 0.0;
            double alpha1 = 0.0;
            int type = 1;

            type = this.CalculateStrikeDipBoxDirection(segment);
            
            xn = segment.StrikePosition.X;
            yn = segment.StrikePosition.Y;
            yn1 = yn;
            xn1 = xn;
            angleRight = ((90d - segment.Strike) * Math.PI / 180d);
            angleRight = ((segment.Strike) * Math.PI / 180d);
            angleRight = ((-segment.Strike - 180d) * Math.PI / 180d);
            alpha1 = ((Math.PI / 2) - angleRight);
            double ty = (90d - segment.Strike);
            ty = ty * Math.PI / 180d;
            yn = yn + (Math.Cos(angleRight) * this.Sxres);
            xn = xn + (Math.Sin(angleRight) * this.Syres);
            yn = yn + (type * 0.5 * Math.Cos(angleRight) * Sxres);
            xn = xn + (type * 0.5 * Math.Sin(angleRight) * Syres);
            xm = yn;
            ym = xn;
            yn = yn + (type * 0.3 * Math.Cos(alpha1) * Sxres);
            xn = xn - (type * 0.3 * Math.Sin(alpha1) * Syres);
            
            if (segment.Type.Equals("Joint") || segment.Type.Equals("Sprekk"))
            {
                thicknesArray = new int[] { 0, 1, 2, 3, 4, 5 };
            }
            else if (segment.Type.Equals("Fault zone") || segment.Type.Equals("Svakhetssone"))
            {
                thicknesArray = new int[] { 5, 10, 15, 20, 30, 40, 50, 65, 80, 100, 125, 150, 175, 200, 250, 300, 350, 400, 450, 500 };
            }
            distansePerpendicular = 0.1d + ((double)thicknesArray[segment.Thickness]) / 50d;
            yn = yn1 + (distansePerpendicular * Math.Sin(ty));
            xn = xn1 + (distansePerpendicular * Math.Cos(ty));
            offset[0] = xn;
            offset[1] = yn;
            return offset;
        }

        /// <summary>
        /// Uses the same sign table and distance 0.1 + width/150 as CalculateOffset4, but moves the
        /// strike position twice by that distance. The first move is along alpha = (-Strike - 180)°
        /// and the second along alpha1 = 90° - alpha, each component with its sign. It returns [0]
        /// = X and [1] = Y of the result.
        /// </summary>
        private double[] CalculateOffset2(Segment segment)
        {
            double xSign = 0.0;
            double ySign = 0.0;
            double yn = 0.0;
            double xn = 0.0;
            double[] offset = new double[2];
            int[] thicknesArray = new int[] { 0, 1, 2, 3, 4, 5 };
            int count = segment.Points.Count;
            double distansePerpendicular = 0.0;
            double angleP = 0.0;
            double angleR = 0.0;
            double yn1 = 0.0;
            double xn1 = 0.0;
            double xm = 0.0;
            double ym = 0.0;
            double alpha = 0.0;
            double alpha1 = 0.0;
            double xTemp = 0.0;
            double yTemp = 0.0;

            if (count < 2)
            {
                return offset;
            }
            if (segment.Type.Equals("Joint") || segment.Type.Equals("Sprekk"))
            {
                thicknesArray = new int[] { 0, 1, 2, 3, 4, 5 };
            }
            else if (segment.Type.Equals("Fault zone") || segment.Type.Equals("Svakhetssone"))
            {
                thicknesArray = new int[] { 5, 10, 15, 20, 30, 40, 50, 65, 80, 100, 125, 150, 175, 200, 250, 300, 350, 400, 450, 500 };
            }
            distansePerpendicular = 0.1d + ((double)thicknesArray[segment.Thickness]) / 150d;
            xm = segment.StrikePosition.Y;
            ym = segment.StrikePosition.X;

            TunnDoc.SegmentPoint endPointT1 = (TunnDoc.SegmentPoint)segment.Points[0];
            yn = endPointT1.Y;
            xn = endPointT1.X;
            TunnDoc.SegmentPoint endPointT = (TunnDoc.SegmentPoint)segment.Points[count - 1];
            yn1 = endPointT.Y;
            xn1 = endPointT.X;

            angleR = this.CalculateAngle(yn, -xn, yn1, -xn1);
            angleP = this.CalculateAngle(yn, -xn, xm, -ym);

            if (0d <= angleR && angleR < 90d)
            {
                if (angleR < angleP)
                {
                    xSign = 1d;
                    ySign = -1d;
                }
                else
                {
                    xSign = -1d;
                    ySign = 1d;
                }
            }
            else if (90d <= angleR && angleR < 180d)
            {
                if (angleR < angleP)
                {
                    xSign = 1d;
                    ySign = 1d;
                }
                else
                {
                    xSign = -1d;
                    ySign = -1d;
                }
            }
            else if (180d <= angleR && angleR < 270d)
            {
                if (angleR < angleP)
                {
                    xSign = -1d;
                    ySign = 1d;
                }
                else
                {
                    xSign = 1d;
                    ySign = -1d;
                }
            }
            else
            {
                if (angleR < angleP)
                {
                    xSign = -1d;
                    ySign = -1d;
                }
                else
                {
                    xSign = 1d;
                    ySign = 1d;
                }
            }
            alpha = ((-segment.Strike - 180d) * Math.PI / 180d);
            alpha1 = ((Math.PI / 2) - alpha);
            xTemp = yn + Math.Cos(alpha) * this.Sxres;
            yTemp = xn + Math.Sin(alpha) * this.Syres;
            xTemp = segment.StrikePosition.Y;
            yTemp = segment.StrikePosition.X;
            xm = xTemp + xSign * distansePerpendicular * Math.Cos(alpha) * this.Sxres;
            ym = yTemp + ySign * distansePerpendicular * Math.Sin(alpha) * this.Syres;
            xn = xm;
            yn = ym;
            xm = xm + xSign * distansePerpendicular * Math.Cos(alpha1) * this.Sxres;
            ym = ym + ySign * distansePerpendicular * Math.Sin(alpha1) * this.Syres;
            offset[0] = ym;
            offset[1] = xm;
            return offset;
        }

        /// <summary>
        /// Moves the strike position by d = 0.1 + width/150 along (-Strike - 180)°, in the sense
        /// given by CalculateStrikeDipBoxDirection, then by d at right angles to that. It returns
        /// [0] = X and [1] = Y of that point; fewer than two points give [0, 0].
        /// </summary>
        private double[] CalculateOffset1(Segment segment)
        {
            double[] offset = new double[2];
            int[] thicknesArray = new int[] { 0, 1, 2, 3, 4, 5 };
            double yn = 0.0;	//method variable
            double xn = 0.0;	//method variable
            int count = segment.Points.Count;	//method variable

            double angleRight = 0.0;
            double angleRightInverse = 0.0;
            double distansePerpendicular = 0.0;
            int countMultiplier = 1;
            double yTemp = 0.0;
            double xTemp = 0.0;
            double yTemp1 = 0.0;
            double xTemp1 = 0.0;
            double yTemp2 = 0.0;
            double xTemp2 = 0.0;
            double xTemp3 = 0.0;
            double yTemp3 = 0.0;

            if (count < 2)
            {
                return offset;
            }
            if (segment.Type.Equals("Joint") || segment.Type.Equals("Sprekk"))
            {
                thicknesArray = new int[] { 0, 1, 2, 3, 4, 5 };
            }
            else if (segment.Type.Equals("Fault zone") || segment.Type.Equals("Svakhetssone"))
            {
                thicknesArray = new int[] { 5, 10, 15, 20, 30, 40, 50, 65, 80, 100, 125, 150, 175, 200, 250, 300, 350, 400, 450, 500 };
            }
            distansePerpendicular = 0.1d + ((double)thicknesArray[segment.Thickness]) / 150d;
            xn = segment.StrikePosition.Y;
            yn = segment.StrikePosition.X;

            countMultiplier = CalculateStrikeDipBoxDirection(segment);
            angleRight = ((-segment.Strike - 180d) * Math.PI / 180d);
            angleRightInverse = ((Math.PI / 2) - angleRight);

            yTemp = xn + (Math.Cos(angleRight) * this.Sxres);
            xTemp = yn + (Math.Sin(angleRight) * this.Syres);
            yTemp = xn;
            xTemp = yn;
            xn = yTemp + (countMultiplier * distansePerpendicular * Math.Cos(angleRight) * this.Sxres);
            yn = xTemp + (countMultiplier * distansePerpendicular * Math.Sin(angleRight) * this.Syres);
            xTemp1 = xn;
            yTemp1 = yn;
            xn = xn + (countMultiplier * distansePerpendicular * Math.Cos(angleRightInverse) * this.Sxres);
            yn = yn - (countMultiplier * distansePerpendicular * Math.Sin(angleRightInverse) * this.Syres);
            xTemp2 = xn - xTemp1;
            yTemp2 = yn - yTemp1;
            xTemp3 = distansePerpendicular * Math.Cos(angleRightInverse);
            yTemp3 = distansePerpendicular * Math.Sin(angleRightInverse);
            xTemp3 = segment.StrikePosition.Y + (xTemp3 * xTemp2);
            yTemp3 = segment.StrikePosition.X + (yTemp3 * yTemp2);
            offset[0] = yn;
            offset[1] = xn;
            return offset;
        }

        /// <summary>
        /// Moves the strike position by d = 0.1 + width/200 along 90 - Strike degrees. When the
        /// angle from the first point to the strike position is below Strike, Y gets -d·cos and X
        /// gets +d·sin; otherwise both signs swap. Fewer than two points give [0, 0]. Example:
        /// strike 90 and a joint with Thickness 0 shift only Y, by 0.1.
        /// </summary>
        private double[] CalculateOffset(Segment segment)
        {
            double[] offset = new double[2];
            int[] thicknesArray = new int[] { 0, 1, 2, 3, 4, 5 };
            double yn = 0.0;
            double xn = 0.0;
            double ditherPerpendikular = 0.0;
            int count = segment.Points.Count;
            TunnDoc.SegmentPoint point = null;
            double angleR = 0.0;
            double angleRight = 0.0;
            double distansePerpendicular = 0.0;
            int countMultiplier = 1;
            int countMultiplier1 = 0;

            if (count < 2)
            {
                return offset;
            }
            if (segment.Type.Equals("Joint") || segment.Type.Equals("Sprekk"))
            {
                thicknesArray = new int[] { 0, 1, 2, 3, 4, 5 };
            }
            else if (segment.Type.Equals("Fault zone") || segment.Type.Equals("Svakhetssone"))
            {
                thicknesArray = new int[] { 5, 10, 15, 20, 30, 40, 50, 65, 80, 100, 125, 150, 175, 200, 250, 300, 350, 400, 450, 500 };
            }
            distansePerpendicular = ((double)thicknesArray[segment.Thickness]) / 200d;
            point = (TunnDoc.SegmentPoint)segment.Points[0];
            xn = point.X;
            yn = point.Y;
            angleR = this.CalculateAngle(yn, -xn, segment.StrikePosition.Y, -segment.StrikePosition.X);
            angleRight = (-angleR - 180d);
            ditherPerpendikular = 90d - angleRight;
            yn = distansePerpendicular * Math.Sin(ditherPerpendikular * Math.PI / 180d);
            xn = distansePerpendicular * Math.Cos(ditherPerpendikular * Math.PI / 180d);
            angleR = this.CalculateAngle(point.Y, -point.X, segment.StrikePosition.Y, -segment.StrikePosition.X);
            ditherPerpendikular = 90d - segment.Strike;
            ditherPerpendikular = ditherPerpendikular * Math.PI / 180d;
            distansePerpendicular = 0.1d + ((double)thicknesArray[segment.Thickness]) / 200d;
            yn = distansePerpendicular * Math.Cos(ditherPerpendikular);
            xn = distansePerpendicular * Math.Sin(ditherPerpendikular);
            if (angleR < segment.Strike)
            {
                countMultiplier = 1;
                countMultiplier1 = -1;
            }
            else
            {
                countMultiplier = -1;
                countMultiplier1 = 1;
            }
            yn = segment.StrikePosition.Y + (yn * countMultiplier1);
            xn = segment.StrikePosition.X + (xn * countMultiplier);
            offset[0] = xn;
            offset[1] = yn;
            return offset;
        }

        /// <summary>
        /// Returns the largest absolute BLLeft.LocalX over the list from tg onward, or 0 when tg is
        /// null.
        /// </summary>
        private double FindMaxLeftDistance(TunnDoc.TunnelGeometry tg)
        {
            double max = 0d;
            double left = 0d;

            while (tg != null)
            {
                left = System.Math.Abs(tg.BLLeft.LocalX);
                if (left > max)
                {
                    max = left;
                }
                tg = tg.Next;
            }
            return max;
        }

        /// <summary>
        /// Writes the test-license text at 45° and twice the text height on a 10-unit grid. Columns
        /// run every 10 chainage units from start through end inclusive, and rows every 10 units
        /// upward from 5 below the BLRight height at start. Example: start 100 and end 130 give
        /// columns at 100, 110, 120 and 130.
        /// </summary>
        private DxfLayer Testlisens(DxfLayer layer1, DxfModel model, TunnDoc.TunnelGeometry tunnelGeometry, DXFGeology geologyInfo)
        {
            long start = geologyInfo.FromChainage;
            long end = geologyInfo.ToChainage;
            double x = start;
            double y = 0d;
            double tempy = geologyInfo.ToChainage;
            double z = 0d;
            string txt = "";

            double startY = -1d * this.FindNextYPosition(tunnelGeometry, start, tunnelGeometry.BLRight.X, tunnelGeometry.BLRight.Y, "BLRight");
            startY -= 5;
            // The rows stop below this height. It adds all three strip heights whether or not
            // their strips were exported, on top of VerticalDistanceToDrawing as CreateModel has
            // already raised it.
            double endY = startY + geologyInfo.VerticalDistanceToDrawing + geologyInfo.HeightRockDescription + geologyInfo.HeightQ + geologyInfo.HeightComment;
            if (norsk)
            {
                txt = "Testlisens";
            }
            else
            {
                txt = "Test license";
            }
            while (x <= end)
            {
                y = x;
                z = startY;
                while (z < endY)
                {
                    this.WriteText(txt, model, layer1, y, z, this.textheight * 2, 45d);
                    z += 10;
                }
                x += 10;
            }
            return layer1;
        }

        /// <summary>
        /// Write-only; it must be set before CreateModel for the page point to be added.
        /// </summary>
        public bool PDFExport
        {
            set
            {
                this.pdf = value;
            }
        }

        /// <summary>
        /// Write-only; it changes the height of data text and the dip label offsets for later
        /// CreateModel calls, while captions and chainage labels keep 0.7.
        /// </summary>
        public double TextHeight
        {
            set
            {
                this.textheight = value;
            }
        }
	}
}
