/*
 * Draws the tunnel-mapping panel with GDI+. It covers the tunnel outline lines, a dotted fill
 * between the outline offsets, strike and dip symbols with their dip label, freehand or
 * chainage-based segments, and crossed box markers. Every chainage-based drawing turns a lateral
 * offset and a chainage into a panel pixel through currentTunnel.Drawing.fromChainageToPixel. Each
 * method uses the geometry's full extents, or its zoomData when drawzoom is set, and swaps the
 * start and end chainage when the scroll range is descending. All methods share the one pencil Pen
 * and recolour it before drawing, and drawLines chooses the ascending or descending outline
 * renderer.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TunnDoc;

namespace TunnDocGeology {

	/// <summary>
	/// Keeps no drawing state beyond one reusable Pen and the Graphics of the latest paint call.
	/// Callers pass the tunnel, the geometry and the scroll window in again on every call.
	/// </summary>
	public class DrawingFunctions {
		/// <summary>
		/// Set from the PaintEventArgs in drawSegments, drawLines and both outline renderers, and
		/// then used for their DrawLine and DrawString calls. It is only meaningful during the
		/// paint that assigned it.
		/// </summary>
		private Graphics graphicsObject;
		/// <summary>
		/// Shared by every method. Each one sets Color before drawing, so the colour left by an
		/// earlier call never carries over in a way callers should rely on.
		/// </summary>
		private Pen pencil = new Pen(Color.Black);

		public DrawingFunctions() {
		}

		/// <summary>
		/// Asks the tunnel's chainage list for the chainages between the scroll window's
		/// FromChainage and ToChainage. It follows the nextChainage links from firstChainage and
		/// draws every entry in each chainage's Strikes list. When FindChainages returns null,
		/// nothing is drawn. The graphicsObject parameter hides the field of the same name, so the
		/// field is left unchanged here.
		/// </summary>
		public void drawStrikes(Tunnel currentTunnel, ScrollChainage scrollChainage, TunnelGeometryPart geometry, bool drawzoom, Graphics graphicsObject) {
			int i = 0;
			ChainageList chainageList = currentTunnel.chainageList.FindChainages(scrollChainage.FromChainage, scrollChainage.ToChainage);
			Chainage chainage;
			if (chainageList != null) {
				for(chainage = chainageList.firstChainage; chainage != null; chainage = chainage.nextChainage) {
					for (i=0;i<chainage.Strikes.Count;i++) {
						// Strikes holds untyped entries. Each one is cast to StrikeDip, so an
						// entry of any other type raises InvalidCastException and stops the rest
						// of the drawing.
						this.drawStrike((StrikeDip)chainage.Strikes[i], currentTunnel, geometry, scrollChainage, drawzoom, graphicsObject);
					}
				}
			}

		}

		/// <summary>
		/// Draws one symbol at the strike's mapped position. It is a 40 px strike line centred on
		/// the point, a 10 px tick from the centre, and the Dip value as text placed near the
		/// tick's end.
		/// </summary>
		private void drawStrike(StrikeDip strikeDip, Tunnel currentTunnel, TunnelGeometryPart geometry, ScrollChainage scrollChainage, bool drawzoom, Graphics g) {
			pencil.Color = Color.Black;

			int x, y, x2, y2;
			double angle = strikeDip.Strike * Math.PI / 180;
			// The angle in use is (90 - Strike) degrees in radians. Strike 0 gives 90°, so cos is
			// 0 and sin is 1, and the two halves below end at (x, y+20) and (x, y-20), a vertical
			// line. Strike 90 gives 0° and a horizontal line.
			angle = (-strikeDip.Strike + 90) * Math.PI / 180;
			x = strikeDip.Point.X;
			y = strikeDip.Point.Y;

			double maxRight = geometry.maxDistanceRight;
			double maxLeft = geometry.maxDistanceLeft;

			double startChainage = scrollChainage.FromChainage;
			double endChainage = scrollChainage.ToChainage;
			// Zoom replaces both the lateral extents and the chainage window, so the symbol lands
			// where the zoomed outline is drawn.
			if (drawzoom) {
				maxRight = geometry.zoomData.maxDistanceRight;
				maxLeft = geometry.zoomData.maxDistanceLeft;
				startChainage = geometry.zoomData.startChainage;
				endChainage = geometry.zoomData.endChainage;
			}

			double temp;
			// For a descending view the window bounds are handed to the mapping reversed, together
			// with isDescending. The same swap is made in drawGrid.
			if (scrollChainage.isDescending) {
				temp = startChainage;
				startChainage = endChainage;
				endChainage = temp;
			}
			// WidthPosition is the lateral offset and Chainage is the position along the tunnel.
			// The mapped pixel replaces the Point values read just above.
			IntegerPoint tempPoint = currentTunnel.Drawing.fromChainageToPixel(strikeDip.WidthPosition, strikeDip.Chainage, maxRight, maxLeft, startChainage, endChainage, scrollChainage.isDescending);

			x = tempPoint.X;
			y = tempPoint.Y;

			// The strike line is drawn as two 20 px halves going out from the centre in opposite
			// directions. Convert.ToInt32 rounds to the nearest integer, so the ends can fall a
			// pixel off the exact angle.
			x2 = Convert.ToInt32((double)(x - 20 * Math.Cos(angle)));
			y2 = Convert.ToInt32((double)(y + 20 * Math.Sin(angle)));
			g.DrawLine(pencil, x, y, x2, y2);
			x2 = Convert.ToInt32((double)(x + 20 * Math.Cos(angle)));
			y2 = Convert.ToInt32((double)(y - 20 * Math.Sin(angle)));
			g.DrawLine(pencil, x, y, x2, y2);

			double angle2 = (90 - strikeDip.Strike) * Math.PI / 180;
			angle2 = (90 + (-strikeDip.Strike + 90)) * Math.PI / 180;
			angle2 = (strikeDip.Strike - 180) * Math.PI / 180;
			// The tick uses the last value, which is Strike in radians measured with screen y
			// pointing down. For example, Strike 90 gives cos 0 and sin 1, so the tick runs 10 px
			// straight down from the centre.
			angle2 = strikeDip.Strike * Math.PI / 180;
			// In a descending view the last assignment is Strike - 180, which turns the tick to
			// the opposite side. Strike 90 gives -90°, and the tick runs 10 px up.
			if (scrollChainage.isDescending) {
				angle2 = (270 - strikeDip.Strike) * Math.PI / 180;
				angle2 = (strikeDip.Strike) * Math.PI / 180;
				angle2 = (strikeDip.Strike - 180) * Math.PI / 180;
			}
			x2 = Convert.ToInt32((double)(x + 10 * Math.Cos(angle2)));
			y2 = Convert.ToInt32((double)(y + 10 * Math.Sin(angle2)));
			g.DrawLine(pencil, x, y, x2, y2);
			RectangleF r;

			SolidBrush brush = new SolidBrush(Color.Black);
			Font font = new Font(FontFamily.GenericSerif, 6, FontStyle.Bold);

			// The label's 20×20 rectangle is placed from the tick end (x2, y2) or from the centre,
			// depending on the Strike range. The ranges differ between descending and ascending
			// views because the tick direction differs.
			if (scrollChainage.isDescending) {
				// In the descending table, strikes from 290 to 360 and from 0 to 45 place the
				// label just right of the tick end, and 45 to 150 places it slightly below.
				// Everything else, such as 200, uses the offset from the centre.
				if ((strikeDip.Strike >= 290) && (strikeDip.Strike <= 360)) {
					r = new RectangleF(x2+ 2, y2, 20, 20);
				}
				else if ((strikeDip.Strike >= 0) && (strikeDip.Strike <= 45)) {
					r = new RectangleF(x2+ 2, y2-4, 20, 20);
				}
				else if ((strikeDip.Strike > 45) && (strikeDip.Strike <= 150)) {
					r = new RectangleF(x2-6, y2+ 2, 20, 20);
				}
				else {
					r = new RectangleF(x+4, y+4, 20, 20);
				}
			}
			else if ((strikeDip.Strike >= 135) && (strikeDip.Strike <= 180)) {
				r = new RectangleF(x2, y2, 20, 20);
			}
			else if ((strikeDip.Strike > 180) && (strikeDip.Strike <= 225)) {
				r = new RectangleF(x2+ 2, y2-4, 20, 20);
			}
			else if ((strikeDip.Strike > 225) && (strikeDip.Strike <= 330)) {
				r = new RectangleF(x2-6, y2+ 2, 20, 20);
			}
			else {
				r = new RectangleF(x+4, y+4, 20, 20);
			}

			// The Dip value is written with its default ToString in a 6-point bold serif font and
			// laid out inside the chosen 20×20 rectangle.
			g.DrawString(strikeDip.Dip.ToString(), font, brush, r);
		}

		/// <summary>
		/// Draws the stored sketch for an observation, or otherwise the tunnel's chainage segments
		/// that touch the scroll window. Observation sketches use stored pixel points as they are.
		/// Tunnel segments draw themselves through their own DrawSegment.
		/// </summary>
		public void drawSegments(TunnDoc.Position position, Tunnel currentTunnel, TunnelGeometryPart geometry, ScrollChainage scrollChainage, bool drawzoom, PaintEventArgs e) {
			// An observation's sketch is freehand strokes whose points are panel pixels.
			if (position is Observation) {
				pencil.Color = Color.Black;
				foreach (TunnDoc.Segment stroke in ((Observation)position).Drawing.Segments) {
					// Starting at index 1 joins each point to the one before it. A stroke with
					// zero or one point draws nothing.
					for (int i = 1; i < stroke.Points.Count; i++) {
						IntegerPoint p1 = (IntegerPoint)stroke.Points[i - 1], p2 = (IntegerPoint)stroke.Points[i];
						e.Graphics.DrawLine(pencil, p1.X, p1.Y, p2.X, p2.Y);
					}
				}
				// Observations never reach the tunnel segment filtering below, and graphicsObject
				// is not updated on this path.
				return;
			}
			long nSegments = 0;
			IEnumerator enumerator;

			Segment segment = null;
			Segment seg = null;


			ArrayList showSegmentsList = new ArrayList();
			enumerator = currentTunnel.Drawing.Segments.GetEnumerator();
			enumerator.Reset();
			while (enumerator.MoveNext()) {
				segment = (Segment)enumerator.Current;
				nSegments++;
				// This is an ordinary interval-overlap test. With a window of 100–200, a segment
				// from 180 to 250 passes because 250 >= 100 and 180 <= 200. Touching at an end
				// point also counts.
				if ((segment.ToChainage >= scrollChainage.FromChainage) && (segment.FromChainage <= scrollChainage.ToChainage)) {
					showSegmentsList.Add(segment);
				}
				else if (((segment.MaxChainage > scrollChainage.FromChainage) && (segment.MaxChainage <= scrollChainage.ToChainage)) || ((segment.MinChainage < scrollChainage.ToChainage) && (segment.MinChainage >= scrollChainage.FromChainage))) {
					showSegmentsList.Add(segment);
				}
			}
			// With nothing in range the method returns before touching graphicsObject.
			if (showSegmentsList.Count == 0)
				return;

			enumerator = showSegmentsList.GetEnumerator();
			enumerator.Reset();
			graphicsObject = e.Graphics;
			while (enumerator.MoveNext()) {
				seg = (Segment)enumerator.Current;
				// Each kept segment is drawn with the same zoom and scroll inputs, in the order it
				// appears in the tunnel's segment collection.
				seg.DrawSegment(currentTunnel, geometry, scrollChainage, drawzoom, graphicsObject);
			}
		}

		/// <summary>
		/// Fills bands beside the tunnel line with DarkMagenta dots, each a 1×1 rectangle, spaced
		/// every 2 units both across and along the tunnel. On each side one band runs from the CL
		/// offset out to VL and a second runs from VL out to BL. With two or more geometries the VL
		/// boundary is interpolated between neighbouring geometries. With a single geometry the
		/// first geometry's offsets are used for the whole window.
		/// </summary>
		public void drawGrid(Tunnel currentTunnel, TunnelGeometryPart geometry, ScrollChainage scrollChainage, bool drawzoom, int drawPanelHeight, int drawPanelWidth, PaintEventArgs e) {
			double startChainage = 0;
			double endChainage = 0;
			IntegerPoint p1 = new IntegerPoint(0,0);
			IntegerPoint p1x = new IntegerPoint(0,0);
			IntegerPoint p2 = new IntegerPoint(0,0);
			IntegerPoint p2x = new IntegerPoint(0,0);
			IntegerPoint p3 = new IntegerPoint(0,0);
			IntegerPoint p3x = new IntegerPoint(0,0);
			IntegerPoint p4 = new IntegerPoint(0,0);
			IntegerPoint p4x = new IntegerPoint(0,0);
			IntegerPoint p5 = new IntegerPoint(0,0);
			IntegerPoint p5x = new IntegerPoint(0,0);

			double maxDistanceLeft = 0;
			double maxDistanceRight = 0;
			double vlLeft = 0;
			double vlLeftNext = 0;
			double vlRight = 0;
			double vlRightNext = 0;
			double ccStart = 0;
			double ccNext = 0;
			double vlDiff = 0;
			double vlLeftM = 0;
			double vlLeftMNext = 0;
			double vlRightM = 0;
			double vlRightMNext = 0;
			double ccTemp = 0;
			double vlTemp = 0;
			double chainageTodraw = 0;
			double lineStep = 0;

			IntegerPoint tempPoint = new IntegerPoint(0, 0);
			// steps is the spacing of the dots in lateral units and in chainage units, and it is
			// also the distance the VL boundary is moved per row.
			int steps = 2;

			pencil.Color = Color.DarkMagenta;
			// A non-null First.Next means the geometry list has at least two entries, so there are
			// pairs to interpolate between.
			if (currentTunnel.tunnelGeometryList.First.Next != null) {
				maxDistanceLeft = geometry.maxDistanceLeft;
				maxDistanceRight = geometry.maxDistanceRight;
				startChainage = geometry.StartChainage;
				endChainage = geometry.EndChainage;

				if (drawzoom) {
					maxDistanceLeft = geometry.zoomData.maxDistanceLeft;
					maxDistanceRight = geometry.zoomData.maxDistanceRight;
					startChainage = geometry.zoomData.startChainage;
					endChainage = geometry.zoomData.endChainage;
				}
				if (scrollChainage.isDescending) {
					double tempChainage = startChainage;
					startChainage = endChainage;
					endChainage = tempChainage;
				}

				TunnelGeometryPart nextgeometry;
				// The loop visits consecutive pairs (geometry, nextgeometry). geometry is moved
				// forward at the end of the body, so the update expression reads the following
				// pair's Next.
				for (nextgeometry = geometry.Next; nextgeometry != null; nextgeometry = geometry.Next) {
					ccStart = ((TunnelGeometry)geometry).PointsCL.LocalY;
					ccNext = ((TunnelGeometry)nextgeometry).PointsCL.LocalY;

					// The CL points' LocalY serves as chainage. This is the chainage length of the
					// pair, used as the divisor for the boundary slope.
					chainageTodraw = ((TunnelGeometry)nextgeometry).PointsCL.LocalY - ccStart;

					// venstre side
					vlDiff = ((TunnelGeometry)nextgeometry).VLLeft.LocalX - ((TunnelGeometry)geometry).VLLeft.LocalX;
					vlLeft = ((TunnelGeometry)geometry).PointsCL.LocalX;
					vlLeftNext = ((TunnelGeometry)geometry).VLLeft.LocalX;
					vlLeftMNext = vlLeftNext;

					// lineStep is how far the VL boundary moves per 2-unit chainage row. If VLLeft
					// is -5 at this geometry and -7 at the next, 20 units on, then vlDiff is -2
					// and lineStep is 2 × -2 / 20 = -0.2.
					lineStep = steps * vlDiff / chainageTodraw;

					// Only the end of the rows is clipped to the visible window. Rows still start
					// at the pair's own start chainage.
					if (ccNext > scrollChainage.ToChainage) {
						ccNext = scrollChainage.ToChainage;
					}
					ccTemp = ccStart;
					// Each outer pass is one chainage row. The inner loop steps from the CL offset
					// toward more negative values until it passes that row's boundary. For
					// example, CL 0 and a boundary of -5 give dots at 0, -2 and -4.
					while (ccTemp <= ccNext) {
						vlTemp = vlLeft;
						vlLeftM = vlLeft;
						while (vlLeftM >= vlLeftMNext) {
							tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlLeftM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
							e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);
							vlTemp = vlTemp - steps;
							vlLeftM = vlTemp;
						}
						// Moving the boundary by lineStep per row interpolates it linearly from
						// this geometry's VLLeft toward the next one's.
						vlLeftMNext = vlLeftMNext + lineStep;
						ccTemp = ccTemp + steps;
					}

					// In the outer left band both edges move by the same lineStep. The band
					// therefore keeps this geometry's VL-to-BL width while following the VL slope.
					vlLeft = ((TunnelGeometry)geometry).VLLeft.LocalX;
					vlLeftNext = ((TunnelGeometry)geometry).BLLeft.LocalX;
					vlLeftMNext = vlLeftNext;
					ccTemp = ccStart;
					while (ccTemp <= ccNext) {
						vlTemp = vlLeft;
						vlLeftM = vlLeft;
						while (vlLeftM >= vlLeftMNext) {
							tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlLeftM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
							e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);
							vlTemp = vlTemp - steps;
							vlLeftM = vlTemp;
						}
						vlLeftMNext = vlLeftMNext + lineStep;
						vlLeft = vlLeft + lineStep;
						ccTemp = ccTemp + steps;
					}

					// høyre side
					vlDiff = ((TunnelGeometry)nextgeometry).VLRight.LocalX - ((TunnelGeometry)geometry).VLRight.LocalX;
					// The right side mirrors the left. Offsets grow, so the inner loops add steps
					// and stop once the value exceeds the boundary.
					vlRight = ((TunnelGeometry)geometry).PointsCL.LocalX;
					vlRightNext = ((TunnelGeometry)geometry).VLRight.LocalX;
					vlRightMNext = vlRightNext;

					// The slope is recomputed from the right-hand VL difference. The left side's
					// lineStep is not reused.
					lineStep = steps * vlDiff / chainageTodraw;

					ccTemp = ccStart;
					while (ccTemp <= ccNext) {
						vlTemp = vlRight;
						vlRightM = vlRight;
						while (vlRightM <= vlRightMNext) {
							tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlRightM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
							e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);
							vlTemp = vlTemp + steps;
							vlRightM = vlTemp;
						}
						vlRightMNext = vlRightMNext + lineStep;
						ccTemp = ccTemp + steps;
					}

					vlRight = ((TunnelGeometry)geometry).VLRight.LocalX;
					vlRightNext = ((TunnelGeometry)geometry).BLRight.LocalX;
					vlRightMNext = vlRightNext;
					ccTemp = ccStart;
					while (ccTemp <= ccNext) {
						vlTemp = vlRight;
						vlRightM = vlRight;
						while (vlRightM <= vlRightMNext) {
							tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlRightM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
							e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);
							vlTemp = vlTemp + steps;
							vlRightM = vlTemp;
						}
						vlRightMNext = vlRightMNext + lineStep;
						vlRight = vlRight + lineStep;
						ccTemp = ccTemp + steps;
					}

					// This hands the pair loop its next start, and the loop's update expression
					// depends on it.
					geometry = nextgeometry;
				}
				// Returning here keeps the single-geometry code below from also running.
				return;
			}

			// hvis det bare er en Profilgeometri
			maxDistanceLeft = geometry.maxDistanceLeft;
			// With one geometry the bands come from the first geometry's offsets only. They have a
			// constant width along the whole chainage window and no interpolation.
			maxDistanceRight = geometry.maxDistanceRight;

			startChainage = scrollChainage.FromChainage;
			endChainage = scrollChainage.ToChainage;
			startChainage = Convert.ToInt32(startChainage.ToString());
			endChainage = Convert.ToInt32(endChainage.ToString());

			// Zoom overrides the chainage window taken from the scroll position.
			if (drawzoom) {
				maxDistanceLeft = geometry.zoomData.maxDistanceLeft;
				maxDistanceRight = geometry.zoomData.maxDistanceRight;
				startChainage = geometry.zoomData.startChainage;
				endChainage = geometry.zoomData.endChainage;
			}

			// The row range is captured before the descending swap. Rows therefore always run
			// upward from start to end, and only the mapping bounds are reversed.
			ccStart = startChainage;
			ccNext = endChainage;

			if (scrollChainage.isDescending) {
				double tempChainage = startChainage;
				startChainage = endChainage;
				endChainage = tempChainage;

				// The same four bands as the ascending path follow: left CL-to-VL, left VL-to-BL,
				// right CL-to-VL and right VL-to-BL. They differ only in the swapped bounds passed
				// to the mapping.
				vlLeft = currentTunnel.tunnelGeometryList.First.PointsCL.LocalX;
				vlLeftNext = currentTunnel.tunnelGeometryList.First.VLLeft.LocalX;
				vlLeftMNext = vlLeftNext;

				ccTemp = ccStart;
				while (ccTemp <= ccNext) {
					vlTemp = vlLeft;
					vlLeftM = vlLeft;
					while (vlLeftM >= vlLeftMNext) {
						tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlLeftM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
						e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);
						vlTemp = vlTemp - steps;
						vlLeftM = vlTemp;
					}
					ccTemp = ccTemp + steps;
				}

				vlLeft = currentTunnel.tunnelGeometryList.First.VLLeft.LocalX;
				vlLeftNext = currentTunnel.tunnelGeometryList.First.BLLeft.LocalX;
				vlLeftMNext = vlLeftNext;

				ccTemp = ccStart;
				while (ccTemp <= ccNext) {
					vlTemp = vlLeft;
					vlLeftM = vlLeft;
					while (vlLeftM >= vlLeftMNext) {
						tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlLeftM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
						e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);
						vlTemp = vlTemp - steps;
						vlLeftM = vlTemp;
					}
					ccTemp = ccTemp + steps;
				}

				vlRight = currentTunnel.tunnelGeometryList.First.PointsCL.LocalX;
				vlRightNext = currentTunnel.tunnelGeometryList.First.VLRight.LocalX;
				vlRightMNext = vlRightNext;

				ccTemp = ccStart;
				while (ccTemp <= ccNext) {
					vlTemp = vlRight;
					vlRightM = vlRight;
					while (vlRightM <= vlRightMNext) {
						tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlRightM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
						e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);

						vlTemp = vlTemp + steps;
						vlRightM = vlTemp;
					}
					ccTemp = ccTemp + steps;
				}

				// This is the outer right band, stepping upward from VLRight to BLRight.
				vlRight = currentTunnel.tunnelGeometryList.First.VLRight.LocalX;
				vlRightNext = currentTunnel.tunnelGeometryList.First.BLRight.LocalX;
				vlRightMNext = vlRightNext;

				ccTemp = ccStart;
				while (ccTemp <= ccNext) {
					vlTemp = vlRight;
					vlRightM = vlRight;
					while (vlRightM <= vlRightMNext) {
						tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlRightM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
						e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);

						vlTemp = vlTemp + steps;
						vlRightM = vlTemp;
					}
					ccTemp = ccTemp + steps;
				}
				// Returning here keeps the ascending copy below from drawing a second time.
				return;
			}

			// The ascending case uses the same four bands with unswapped bounds.
			vlLeft = currentTunnel.tunnelGeometryList.First.PointsCL.LocalX;
			vlLeftNext = currentTunnel.tunnelGeometryList.First.VLLeft.LocalX;
			vlLeftMNext = vlLeftNext;

			ccTemp = ccStart;
			while (ccTemp <= ccNext) {
				vlTemp = vlLeft;
				vlLeftM = vlLeft;
				while (vlLeftM >= vlLeftMNext) {
					tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlLeftM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
					e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);
					vlTemp = vlTemp - steps;
					vlLeftM = vlTemp;
				}
				ccTemp = ccTemp + steps;
			}

			vlLeft = currentTunnel.tunnelGeometryList.First.VLLeft.LocalX;
			vlLeftNext = currentTunnel.tunnelGeometryList.First.BLLeft.LocalX;
			vlLeftMNext = vlLeftNext;

			ccTemp = ccStart;
			while (ccTemp <= ccNext) {
				vlTemp = vlLeft;
				vlLeftM = vlLeft;
				while (vlLeftM >= vlLeftMNext) {
					tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlLeftM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
					e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);
					vlTemp = vlTemp - steps;
					vlLeftM = vlTemp;
				}
				ccTemp = ccTemp + steps;
			}

			vlRight = currentTunnel.tunnelGeometryList.First.PointsCL.LocalX;
			vlRightNext = currentTunnel.tunnelGeometryList.First.VLRight.LocalX;
			vlRightMNext = vlRightNext;

			ccTemp = ccStart;
			while (ccTemp <= ccNext) {
				vlTemp = vlRight;
				vlRightM = vlRight;
				while (vlRightM <= vlRightMNext) {
					tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlRightM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
					e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);

					vlTemp = vlTemp + steps;
					vlRightM = vlTemp;
				}
				ccTemp = ccTemp + steps;
			}

			// This is the last band, the right-hand VL-to-BL strip for the ascending view.
			vlRight = currentTunnel.tunnelGeometryList.First.VLRight.LocalX;
			vlRightNext = currentTunnel.tunnelGeometryList.First.BLRight.LocalX;
			vlRightMNext = vlRightNext;

			ccTemp = ccStart;
			while (ccTemp <= ccNext) {
				vlTemp = vlRight;
				vlRightM = vlRight;
				while (vlRightM <= vlRightMNext) {
					tempPoint = currentTunnel.Drawing.fromChainageToPixel(vlRightM, ccTemp, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, scrollChainage.isDescending);
					e.Graphics.DrawRectangle(pencil, tempPoint.X, tempPoint.Y, 1, 1);

					vlTemp = vlTemp + steps;
					vlRightM = vlTemp;
				}
				ccTemp = ccTemp + steps;
			}
		}

		/// <summary>
		/// Draws a square of side size centred on (x, y) with both diagonals, in the given colour.
		/// The halving is integer division. Size 10 gives a square from x-5 to x+5 with diagonals
		/// that meet its corners. Size 7 gives boxsize 3, a square spanning x-3 to x+4, and
		/// diagonals spanning x-3 to x+3.
		/// </summary>
		public void drawBox(int x, int y, int size, TunnelGeometryPart geometry, bool drawzoom, Color color, PaintEventArgs e) {
			int boxsize = size / 2;
			pencil.Color = color;

			e.Graphics.DrawRectangle(pencil, x - boxsize, y - boxsize, size, size);
			e.Graphics.DrawLine(pencil, x - boxsize, y - boxsize, x + boxsize, y + boxsize);
			e.Graphics.DrawLine(pencil, x - boxsize, y + boxsize, x + boxsize, y - boxsize);
		}


		/// <summary>
		/// Entry point for the outline. It picks the descending or ascending renderer from
		/// scrollChainage.isDescending. When several geometries exist but there is no scroll
		/// window, it writes a notice instead.
		/// </summary>
		public void drawLines(Object sender, PaintEventArgs paintEvent, Tunnel currentTunnel, TunnelGeometryPart geometry, ScrollChainage scrollChainage, bool drawzoom, int drawPanelHeight, int drawPanelWidth, int drawPanelLeft) {
			if (currentTunnel.tunnelGeometryList.First.Next != null) {
				if (scrollChainage != null) {
					if (scrollChainage.isDescending) {
						this.DrawTunnelGeometryDescending(geometry, currentTunnel, drawzoom, drawPanelHeight, drawPanelWidth, paintEvent);
					}
					else {
						this.DrawTunnelGeometry(geometry, currentTunnel, drawzoom, drawPanelHeight, drawPanelWidth, paintEvent);
					}
				}
				else {
					graphicsObject = paintEvent.Graphics;
					Font printFont = new Font("Arial", (float)8, FontStyle.Regular);
					Brush brush = new SolidBrush(Color.Black);
					// The notice sits 20 px right of the panel's left edge, halfway down its
					// height using integer division.
					graphicsObject.DrawString("No chainages registered", printFont, brush, (float)(drawPanelLeft + 20), (float)(drawPanelHeight / 2));
				}
				return;
			}

			graphicsObject = paintEvent.Graphics;

			// The path for a single geometry sets the pen and dispatches in the same way, without
			// the scroll-window check.
			pencil.Color = Color.Black;	// velger penn farge

			if (scrollChainage.isDescending) {
				this.DrawTunnelGeometryDescending(geometry, currentTunnel, drawzoom, drawPanelHeight, drawPanelWidth, paintEvent);
			}
			else {
				this.DrawTunnelGeometry(geometry, currentTunnel, drawzoom, drawPanelHeight, drawPanelWidth, paintEvent);
			}
			return;
		}

		/// <summary>
		/// Draws five lines through the geometry chain in ascending chainage order. CL is drawn in
		/// red; VL left, VL right, BL left and BL right are drawn in black. Each geometry's points
		/// are mapped to pixels and joined to the previous geometry's points. The chainage window
		/// comes from the first geometry passed in, or from its zoomData.
		/// </summary>
		private void DrawTunnelGeometry(TunnelGeometryPart geometry, Tunnel currentTunnel, bool drawzoom, int drawPanelHeight, int drawPanelWidth, PaintEventArgs e) {
			IntegerPoint P2 = new IntegerPoint(0,0);
			IntegerPoint P2x = new IntegerPoint(0,0);
			IntegerPoint p3 = new IntegerPoint(0,0);
			IntegerPoint p3x = new IntegerPoint(0,0);
			IntegerPoint p4 = new IntegerPoint(0,0);
			IntegerPoint p4x = new IntegerPoint(0,0);
			IntegerPoint p5 = new IntegerPoint(0,0);
			IntegerPoint p5x = new IntegerPoint(0,0);
			IntegerPoint p6 = new IntegerPoint(0,0);
			IntegerPoint p6x = new IntegerPoint(0,0);
			double maxDistanceLeft = 0;
			double maxDistanceRight = 0;
			double startChainage = 0;
			double endChainage = 0;

			// The first geometry's isChematic flag decides the mode for the whole chain.
			bool isChematic = ((TunnelGeometry)geometry).isChematic;

			// A first geometry that starts and ends at the same chainage draws nothing at all,
			// including the later geometries.
			if (((TunnelGeometry)geometry).ChainageNo == geometry.EndChainage) { // do not draw if its from and to the same chainage
				return;
			}
			graphicsObject = e.Graphics;
			pencil.Color = Color.Black;

			maxDistanceLeft = geometry.maxDistanceLeft;
			maxDistanceRight = geometry.maxDistanceRight;

			// The mapping window is the first geometry's ChainageNo to EndChainage. Later
			// geometries are mapped against this same window.
			startChainage = ((TunnelGeometry)geometry).ChainageNo;
			endChainage = geometry.EndChainage;

			if (drawzoom) {
				maxDistanceLeft = geometry.zoomData.maxDistanceLeft;
				maxDistanceRight = geometry.zoomData.maxDistanceRight;

				startChainage = geometry.zoomData.startChainage;
				endChainage = geometry.zoomData.endChainage;
			}

			if (isChematic) {
				P2x.X = Convert.ToInt32(((TunnelGeometry)geometry).PointsCL.X);
				P2x.Y = Convert.ToInt32(((TunnelGeometry)geometry).PointsCL.Y);
				p3x.X = Convert.ToInt32(((TunnelGeometry)geometry).VLLeft.X);
				p3x.Y = Convert.ToInt32(((TunnelGeometry)geometry).VLLeft.Y);
				p4x.X = Convert.ToInt32(((TunnelGeometry)geometry).VLRight.X);
				p4x.Y = Convert.ToInt32(((TunnelGeometry)geometry).VLRight.Y);
				p5x.X = 0;
				p5x.Y = drawPanelHeight;
				p6x.X = drawPanelWidth - 1;
				p6x.Y = drawPanelHeight;

				//if isChematic, draw baklinje from begin of first chainage
				P2x = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.PointsCL.LocalX, startChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
				p3x = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.VLLeft.LocalX, startChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
				p4x = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.VLRight.LocalX, startChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
				p5x = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.BLLeft.LocalX, startChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
				p6x = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.BLRight.LocalX, startChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
			}
			else {
				P2x = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).PointsCL.LocalX, ((TunnelGeometry)geometry).PointsCL.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
				p3x = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).VLLeft.LocalX, ((TunnelGeometry)geometry).VLLeft.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
				p4x = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).VLRight.LocalX, ((TunnelGeometry)geometry).VLRight.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
				// BL points use the matching VL point's LocalY as their chainage, so each BL point
				// sits at the same chainage as the VL point on its side.
				p5x = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).BLLeft.LocalX, ((TunnelGeometry)geometry).VLLeft.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
				p6x = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).BLRight.LocalX, ((TunnelGeometry)geometry).VLRight.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
			}

			// Lines are drawn only from the second geometry on. A single geometry draws nothing.
			geometry = geometry.Next;

			while (geometry != null) {
				if (isChematic) {
					// The schematic end points are always at endChainage. Each pass therefore
					// redraws the same straight lines from start to end.
					P2 = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.PointsCL.LocalX, endChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
					p3 = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.VLLeft.LocalX, endChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
					p4 = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.VLRight.LocalX, endChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
					p5 = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.BLLeft.LocalX, endChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
					p6 = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.BLRight.LocalX, endChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
				}
				else {
					P2 = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).PointsCL.LocalX, ((TunnelGeometry)geometry).PointsCL.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
					p3 = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).VLLeft.LocalX, ((TunnelGeometry)geometry).VLLeft.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
					p4 = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).VLRight.LocalX, ((TunnelGeometry)geometry).VLRight.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
					p5 = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).BLLeft.LocalX, ((TunnelGeometry)geometry).VLLeft.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
					p6 = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).BLRight.LocalX, ((TunnelGeometry)geometry).VLRight.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, false);
				}
				// The CL line is red, and the pen is reset to black for the four outline lines, so
				// it is left black afterwards.
				pencil.Color = Color.Red;
				graphicsObject.DrawLine(pencil, P2x.X, P2x.Y, P2.X, P2.Y);

				pencil.Color = Color.Black;
				graphicsObject.DrawLine(pencil, p3x.X, p3x.Y, p3.X, p3.Y);
				graphicsObject.DrawLine(pencil, p4x.X, p4x.Y, p4.X, p4.Y);
				graphicsObject.DrawLine(pencil, p5x.X, p5x.Y, p5.X, p5.Y);
				graphicsObject.DrawLine(pencil, p6x.X, p6x.Y, p6.X, p6.Y);

				// This pass's end points become the start points of the next pass's lines.
				P2x = P2;
				p3x = p3;
				p4x = p4;
				p5x = p5;
				p6x = p6;
				geometry = geometry.Next;
			}
		}

		/// <summary>
		/// Mirror of DrawTunnelGeometry for a descending view. EndChainage is passed as the window
		/// start and ChainageNo as its end, and the mapping is told the view is descending.
		/// </summary>
		private void DrawTunnelGeometryDescending(TunnelGeometryPart geometry, Tunnel currentTunnel, bool drawzoom, int drawPanelHeight, int drawPanelWidth, PaintEventArgs e) {
			IntegerPoint P2 = new IntegerPoint(0,0);
			IntegerPoint P2x = new IntegerPoint(0,0);
			IntegerPoint p3 = new IntegerPoint(0,0);
			IntegerPoint p3x = new IntegerPoint(0,0);
			IntegerPoint p4 = new IntegerPoint(0,0);
			IntegerPoint p4x = new IntegerPoint(0,0);
			IntegerPoint p5 = new IntegerPoint(0,0);
			IntegerPoint p5x = new IntegerPoint(0,0);
			IntegerPoint p6 = new IntegerPoint(0,0);
			IntegerPoint p6x = new IntegerPoint(0,0);
			double maxDistanceLeft = 0;
			double maxDistanceRight = 0;
			double startChainage = 0;
			double endChainage = 0;
			bool isChematic = ((TunnelGeometry)geometry).isChematic;

			// As in the ascending renderer, a zero-length first geometry draws nothing for the
			// whole chain.
			if (((TunnelGeometry)geometry).ChainageNo == geometry.EndChainage) { // do not draw if its from and to the same chainage
				return;
			}
			graphicsObject = e.Graphics;
			pencil.Color = Color.Black;

			maxDistanceLeft = geometry.maxDistanceLeft;
			maxDistanceRight = geometry.maxDistanceRight;
			startChainage = geometry.EndChainage;
			endChainage = ((TunnelGeometry)geometry).ChainageNo;

			if (drawzoom) {
				maxDistanceLeft = geometry.zoomData.maxDistanceLeft;
				maxDistanceRight = geometry.zoomData.maxDistanceRight;

				// The zoom window is swapped the same way, so zoomed and unzoomed views agree in
				// direction.
				startChainage = geometry.zoomData.endChainage;
				endChainage = geometry.zoomData.startChainage;
			}

			if (isChematic) {
				P2x.X = Convert.ToInt32(((TunnelGeometry)geometry).PointsCL.X);
				P2x.Y = Convert.ToInt32(((TunnelGeometry)geometry).PointsCL.Y);
				p3x.X = Convert.ToInt32(((TunnelGeometry)geometry).VLLeft.X);
				p3x.Y = Convert.ToInt32(((TunnelGeometry)geometry).VLLeft.Y);
				p4x.X = Convert.ToInt32(((TunnelGeometry)geometry).VLRight.X);
				p4x.Y = Convert.ToInt32(((TunnelGeometry)geometry).VLRight.Y);
				p5x.X = 0;
				p5x.Y = drawPanelHeight;
				p6x.X = drawPanelWidth - 1;
				p6x.Y = drawPanelHeight;

				//if isChematic, draw baklinje from begin of first chainage
				P2x = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.PointsCL.LocalX, endChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
				p3x = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.VLLeft.LocalX, endChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
				p4x = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.VLRight.LocalX, endChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
				p5x = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.BLLeft.LocalX, endChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
				p6x = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.BLRight.LocalX, endChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
			}
			else {
				P2x = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).PointsCL.LocalX, ((TunnelGeometry)geometry).PointsCL.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
				p3x = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).VLLeft.LocalX, ((TunnelGeometry)geometry).VLLeft.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
				p4x = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).VLRight.LocalX, ((TunnelGeometry)geometry).VLRight.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
				p5x = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).BLLeft.LocalX, ((TunnelGeometry)geometry).VLLeft.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
				p6x = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).BLRight.LocalX, ((TunnelGeometry)geometry).VLRight.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
			}

			geometry = geometry.Next;

			while (geometry != null) {
				if (isChematic) {
					//tegner rød linje i chematisk visning
					P2.X = Convert.ToInt32(((TunnelGeometry)geometry).PointsCL.X);
					P2.Y = Convert.ToInt32(((TunnelGeometry)geometry).PointsCL.Y);
					p3.X = Convert.ToInt32(((TunnelGeometry)geometry).VLLeft.X);
					p3.Y = Convert.ToInt32(((TunnelGeometry)geometry).VLLeft.Y);
					p4.X = Convert.ToInt32(((TunnelGeometry)geometry).VLRight.X);
					p4.Y = Convert.ToInt32(((TunnelGeometry)geometry).VLRight.Y);
					p5.X = 0;
					p5.Y = drawPanelHeight;
					p6.X = drawPanelWidth - 1;
					p6.Y = drawPanelHeight;

					// The schematic end points lie at startChainage, which after the swap is
					// EndChainage or the zoom end. These are the same on every pass.
					P2 = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.PointsCL.LocalX, startChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
					p3 = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.VLLeft.LocalX, startChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
					p4 = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.VLRight.LocalX, startChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
					p5 = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.BLLeft.LocalX, startChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
					p6 = currentTunnel.Drawing.fromChainageToPixel(currentTunnel.tunnelGeometryList.First.BLRight.LocalX, startChainage, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
				}
				else {
					// In the normal mode each geometry's own CL, VL and BL offsets are mapped,
					// with BL again placed at the VL chainage.
					P2 = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).PointsCL.LocalX, ((TunnelGeometry)geometry).PointsCL.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
					p3 = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).VLLeft.LocalX, ((TunnelGeometry)geometry).VLLeft.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
					p4 = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).VLRight.LocalX, ((TunnelGeometry)geometry).VLRight.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
					p5 = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).BLLeft.LocalX, ((TunnelGeometry)geometry).VLLeft.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
					p6 = currentTunnel.Drawing.fromChainageToPixel(((TunnelGeometry)geometry).BLRight.LocalX, ((TunnelGeometry)geometry).VLRight.LocalY, maxDistanceRight, maxDistanceLeft, startChainage, endChainage, true);
				}
				pencil.Color = Color.Red;
				graphicsObject.DrawLine(pencil, P2x.X, P2x.Y, P2.X, P2.Y);

				pencil.Color = Color.Black;
				graphicsObject.DrawLine(pencil, p3x.X, p3x.Y, p3.X, p3.Y);
				graphicsObject.DrawLine(pencil, p4x.X, p4x.Y, p4.X, p4.Y);
				graphicsObject.DrawLine(pencil, p5x.X, p5x.Y, p5.X, p5.Y);
				graphicsObject.DrawLine(pencil, p6x.X, p6x.Y, p6.X, p6.Y);

				// The points just drawn to become the start of the next pass's lines.
				P2x = P2;
				p3x = p3;
				p4x = p4;
				p5x = p5;
				p6x = p6;

				geometry = geometry.Next;
			}
		}
	}	// end class DrawingFunctions
}	// end namespace
