/*
 * Draws a geology segment in the securing view. DrawSegment copies the geology segment's
 * properties into this object, draws its polyline and a band whose half-width follows the
 * segment's thickness class, then calls DrawStrike. DrawStrike marks the strike position with a
 * short strike line, a dip tick box and the dip value as text. Both methods map chainage and side
 * distance to pixels through the tunnel drawing's fromChainageToPixel, swap the returned X and Y,
 * and mirror the horizontal coordinate against DrawingPanelLength. They share one pen field, which
 * each call recolours.
 */
using System;
using System.Drawing;
using System.Collections;
using TunnDoc;
using TunnDocGeology;

namespace TunnDocSecuring
{
	public class SecuringSegment : TunnDocGeology.Segment
	{
		int maxChainage = 0;
		int minChainage = 0;
		/// <summary>
		/// Set from the geology segment's Points in DrawSegment, which draws from this list.
		/// </summary>
		protected ArrayList Points;
		Pen pencil = new Pen(Color.Black);
		/// <summary>
		/// Set once DrawSegment has copied the geology segment, which makes FindDrawingPosition
		/// return the copied StrikePosition instead of computing a midpoint.
		/// </summary>
		bool strikePositionLocked=false;

		public SecuringSegment() : base()
		{
		}

		/// <summary>
		/// Only segments with at least two points are drawn, and only then is DrawStrike called.
		/// </summary>
		public void DrawSegment(	Tunnel currentTunnel,
									TunnelGeometryPart geometry,
									ScrollChainage scrollChainage, bool drawzoom,
									Graphics graphicsObject, TunnDocGeology.Segment gsegment)
		{
			pencil.Color = Color.Black;
			bool descending = false;
			double d;
			double mDistRight = 0;
			double mDistLeft = 0;
			double mChainFrom = 0;
			double mChainTo = 0;
			double chainFrom = 0;
			double chainTo = 0;

			double posDist = 1;
			double posDipx = 0;
			double barHeight = 0;
			int barX1 = 0;
			int barX2 = 0;
			int barY1 = 0;
			int barY2 = 0;
			int ERx =0;
			int y1t1 = 0;
			int Nx = 0;
			int y23t2 = 0;
			int parameter =0;
			int[] intTRange = new int[] {0,1,2,3,4,5};

			descending =  scrollChainage.isDescending;
			mDistRight = geometry.maxDistanceRight;
			mDistLeft = geometry.maxDistanceLeft;
			mChainFrom = scrollChainage.FromChainage;
			mChainTo = scrollChainage.ToChainage;

			// Copies every property of the geology segment first, so DrawStrike afterwards works
			// with the same strike, dip and position.
			Type =  gsegment.Type;
			Dip = gsegment.Dip;
			FromChainage = gsegment.FromChainage;
			maxChainage = gsegment.MaxChainage;
			minChainage = gsegment.MinChainage;
			Points= gsegment.Points;
			SegmentInfo = gsegment.SegmentInfo;
			SegmentNo = gsegment.SegmentNo;
			Strike =  gsegment.Strike;
			StrikeDirection = gsegment.StrikeDirection;
			StrikePosition = gsegment.StrikePosition;
			strikePositionLocked = true;
			Thickness = gsegment.Thickness;
			ToChainage = gsegment.ToChainage;

			if(drawzoom)//avoids duplicates of condition
			{
				// In zoom mode both the side distances and the chainage window come from the zoom
				// data.
				mDistRight = geometry.zoomData.maxDistanceRight;
				mDistLeft = geometry.zoomData.maxDistanceLeft;
				mChainFrom = geometry.zoomData.startChainage;
				mChainTo = geometry.zoomData.endChainage;
			}
			// Joint types draw in blue with thickness classes 0–5, and fault zones draw in red
			// with twenty classes. Any other type keeps the black pen and the joint range.
			// Thickness indexes this array, so it must be below the array's length.
			if(Type.Equals("Joint")
				|| Type.Equals("Sprekk"))
			{
				pencil.Color = Color.Blue;
				intTRange = new int[] {0,1,2,3,4,5};
			}
			else if(Type.Equals("Fault zone")
				|| Type.Equals("Svakhetssone"))
			{
				pencil.Color = Color.Red;
				intTRange = new int[] {5,10,15,20,30,40,50,65,80,100,125,150,175,200,250,300,350,400,450,500};
			}
			// Segment
			if(Points.Count >=2) //must be points to be drawn
			{
				for(int i=0; i < Points.Count-1; i++)
				{
					chainFrom = ((SegmentPoint)Points[i]).X;
					d = ((SegmentPoint)Points[i]).Y;
					posDist =1;
					posDipx =0;
					// The chainage window is swapped only on the first pass, so it stays swapped
					// for every later segment instead of flipping back.
					if(descending && i==0)
					{
						double temp = mChainFrom;
						mChainFrom = mChainTo;
						mChainTo = temp;
					}

					IntegerPoint int1 = currentTunnel.Drawing.fromChainageToPixel(chainFrom, d, mDistRight, mDistLeft, mChainFrom, mChainTo, descending);
					ERx = int1.X;
					y1t1 = int1.Y;

					// The pixel point's coordinates are used crossed: ERx takes its Y and y1t1 its
					// X, and the same holds for Nx and y23t2 below.
					ERx = int1.Y;
					y1t1 = int1.X;

					chainTo = ((SegmentPoint)Points[i+1]).X;
					d = ((SegmentPoint)Points[i+1]).Y;
					IntegerPoint int2 = currentTunnel.Drawing.fromChainageToPixel(chainTo, d, mDistRight, mDistLeft, mChainFrom, mChainTo, descending);
					Nx = int2.X;
					y23t2 = int2.Y;

					Nx = int2.Y;
					y23t2 = int2.X;

					// Horizontal positions are mirrored against the panel length, so pixel 30 on a
					// 500-pixel panel is drawn at 470.
					Nx = currentTunnel.Drawing.DrawingPanelLength - Nx;
					ERx = currentTunnel.Drawing.DrawingPanelLength - ERx;

					graphicsObject.DrawLine(pencil, ERx, y1t1, Nx, y23t2);
					parameter = intTRange[Thickness];

					posDist = System.Math.Abs(Nx-ERx);
					posDipx = System.Math.Abs(y23t2-y1t1);

					// Band half-width is the class value times panel size over 200, divided by the
					// visible chainage span, then stretched by up to molFakt as the segment gets
					// steeper. Example: value 50, panel size 1000 and span 100 give 250 / 100 =
					// 2.5. With molFakt 5, a 45° segment multiplies this by 1 + 4 × 0.707 ≈ 3.83,
					// giving 9 after truncation, while a level segment keeps 2.
					barHeight = parameter * currentTunnel.Drawing.DrawingPanelSize;
					barHeight /= 200d;

					if(drawzoom)
					{
						barHeight /= geometry.zoomData.endChainage - geometry.zoomData.startChainage;
					}
					else
					{
						barHeight /= scrollChainage.ToChainage - scrollChainage.FromChainage;
					}
					// If the segment has no horizontal pixel extent, the Atan step is skipped and
					// n keeps this starting value.
					double n = 90d;
					if (posDist!=0)//sjekker for null
					{			
						n = System.Math.Atan(posDipx/posDist);
					}
					double molFakt = System.Math.Abs((mChainTo-mChainFrom)/(mDistRight-mDistLeft));
					n = System.Math.Sin(n);
					barHeight *= 1d + (molFakt - 1d) * n;

					parameter = (int) barHeight;
					// Negating the half-width in descending views swaps which band edge lies on
					// which side.
					if(descending)
					{
						parameter = -parameter;
					}

					// The band's start edge is set only for the first point; each later segment
					// starts from the end edge the previous one stored.
					if(i==0)
					{
						// A level segment, or one wider than it is tall, offsets the band edges
						// vertically; a steeper one offsets them horizontally.
						if(posDipx == 0)
						{
							barX1 = ERx;
							barX2 = ERx;
							barY1 = y1t1 - parameter;
							barY2 = y1t1 + parameter;
						}
						else
						{
							if(posDist / posDipx> 1)
							{
								barX1 = ERx;
								barX2 = ERx;
								barY1 = y1t1 - parameter;
								barY2 = y1t1 + parameter;
							}
							else
							{
								barY1 = y1t1;
								barY2 = y1t1;
								barX1 = ERx - parameter;
								barX2 = ERx + parameter;
							}
						}
					}

					// Each step draws both band edges and one diagonal from the first edge's start
					// to the second edge's end, then keeps the end edge as the next start.
					if(posDipx == 0)
					{
						graphicsObject.DrawLine(pencil, barX1, barY1, Nx, y23t2 - parameter);
						graphicsObject.DrawLine(pencil, barX2, barY2, Nx, y23t2 + parameter);
						graphicsObject.DrawLine(pencil, barX1, barY1, Nx, y23t2 + parameter);
						barX1 = Nx;
						barX2 = Nx;
						barY1 = y23t2 - parameter;
						barY2 = y23t2 + parameter;
					}
					else
					{
						if (posDist / posDipx> 1)
						{
							graphicsObject.DrawLine(pencil, barX1, barY1, Nx, y23t2 - parameter);
							graphicsObject.DrawLine(pencil, barX2, barY2, Nx, y23t2 + parameter);
							graphicsObject.DrawLine(pencil, barX1, barY1, Nx, y23t2 + parameter);

							barX1 = Nx;
							barX2 = Nx;
							barY1 = y23t2 - parameter;
							barY2 = y23t2 + parameter;
						}
						else
						{
							graphicsObject.DrawLine(pencil, barX1, barY1, Nx - parameter, y23t2);
							graphicsObject.DrawLine(pencil, barX2, barY2, Nx + parameter, y23t2);
							graphicsObject.DrawLine(pencil, barX1, barY1, Nx + parameter, y23t2);
							barX1 = Nx - parameter;
							barX2 = Nx + parameter;
							barY1 = y23t2;
							barY2 = y23t2;
						}
					}
				}// for loop points
				DrawStrike(currentTunnel, scrollChainage, geometry, drawzoom, graphicsObject);
			}// if point.count >= 2
		}

		/// <summary>
		/// Returns without drawing when FindDrawingPosition yields null. The anchor is the strike
		/// position, mapped to pixels the same way as in DrawSegment.
		/// </summary>
		public void DrawStrike(Tunnel currentTunnel,
			ScrollChainage scrollChainage, TunnelGeometryPart geometry, bool drawzoom, Graphics g)
		{
			int x;
			int y;
			int x1; int y1;
			int Nx=0;
			int Ny =0;

			int direction;
			int MM=0;
			int EE=0;
			int tempNum =0;

			SegmentPoint spTest = FindDrawingPosition();
			if (spTest == null)
				return;

			pencil.Color = Color.Black;
			double mDistRight = geometry.maxDistanceRight;
			double mDistLeft = geometry.maxDistanceLeft;
			double mChainFrom = scrollChainage.FromChainage;
			double mChainTo = scrollChainage.ToChainage;

			if(drawzoom)//avoids duplicates of condition
			{
				mDistRight = geometry.zoomData.maxDistanceRight;
				mDistLeft = geometry.zoomData.maxDistanceLeft;
				mChainFrom = geometry.zoomData.startChainage;
				mChainTo = geometry.zoomData.endChainage;
			}

			// _StrikeDirection is inherited from the base segment. It is negated for descending views, then
			// reset on the next assignment below, so only the strike range decides the final sign.
			direction = _StrikeDirection;
			double temp;

			if(scrollChainage.isDescending)
			{
				temp = mChainFrom;
				mChainFrom = mChainTo;
				mChainTo = temp;
				direction = -_StrikeDirection;
			}

			IntegerPoint int1 = currentTunnel.Drawing.fromChainageToPixel(spTest.X, spTest.Y, mDistRight, mDistLeft, mChainFrom, mChainTo, scrollChainage.isDescending);
			x = int1.X;
			y = int1.Y;

			x = int1.Y;
			y = int1.X;

			x = currentTunnel.Drawing.DrawingPanelLength - x;
			// EE and MM keep the anchor because x and y are reused for the cross line drawn at
			// zero dip.
			EE = x;
			MM = y;

			double dir1 = this.Strike* System.Math.PI/180;
			double dir2 = (90+this.Strike)* System.Math.PI/180;
						
			// dir2 ends as π/2 − dir1, so Cos(dir2) equals Sin(dir1) and Sin(dir2) equals
			// Cos(dir1). With the signs used below, steps along dir2 therefore run perpendicular
			// to the strike line.
			dir2 = System.Math.PI/2-dir1;

			// Two 10-pixel arms from the anchor form a 20-pixel strike line along dir1.
			Nx = System.Convert.ToInt32(x + 10 * System.Math.Cos(dir1));
			Ny = System.Convert.ToInt32(y + 10 * System.Math.Sin(dir1));
			g.DrawLine(pencil, x, y, Nx, Ny);
			Nx = System.Convert.ToInt32(x - 10 * System.Math.Cos(dir1));
			Ny = System.Convert.ToInt32(y - 10 * System.Math.Sin(dir1));
			g.DrawLine(pencil, x, y, Nx, Ny);

			direction = _StrikeDirection;

			// A strike above 180 and up to 360 flips the tick to the other side.
			if(180 < this.Strike && this.Strike<=360)
				direction *=-1;

			// The tick box runs 5 pixels along the strike, 5 across, 10 back, then 5 across back,
			// closing at the start. With strike 0 and direction 1 the corners are (x+5, y), (x+5,
			// y−5), (x−5, y−5), (x−5, y): a 10×5 box on the screen-upward side.
			Nx = System.Convert.ToInt32(x + direction * 5 * System.Math.Cos(dir1));
			Ny = System.Convert.ToInt32(y + direction * 5 * System.Math.Sin(dir1));
			System.Drawing.Point[] polyArr = new System.Drawing.Point[5];
			polyArr[0].X = Nx;
			polyArr[0].Y = Ny;

			polyArr[1].X = System.Convert.ToInt32(Nx + direction * 5 * System.Math.Cos(dir2));
			polyArr[1].Y = System.Convert.ToInt32(Ny - direction * 5 * System.Math.Sin(dir2));
		
			polyArr[2].X = System.Convert.ToInt32(polyArr[1].X - direction * 10 * System.Math.Cos(dir1));
			polyArr[2].Y = System.Convert.ToInt32(polyArr[1].Y - direction * 10 * System.Math.Sin(dir1));

			polyArr[3].X = System.Convert.ToInt32(polyArr[2].X - direction * 5 * System.Math.Cos(dir2));
			polyArr[3].Y = System.Convert.ToInt32(polyArr[2].Y + direction * 5 * System.Math.Sin(dir2));

			polyArr[4].X = Nx;
			polyArr[4].Y = Ny;

			g.DrawPolygon(pencil, polyArr);

			// A dip of exactly 90 or 0 adds a mirrored box on the other side of the strike line,
			// because Cos(−dir2) equals Cos(dir2) and Sin(−dir2) is −Sin(dir2).
			if((this.Dip == 90d)||(this.Dip == 0d))
			{
				polyArr[0].X = Nx;
				polyArr[0].Y = Ny;

				polyArr[1].X = System.Convert.ToInt32(Nx - direction * 5 * System.Math.Cos(-dir2));
				polyArr[1].Y = System.Convert.ToInt32(Ny - direction * 5 * System.Math.Sin(-dir2));

				polyArr[2].X = System.Convert.ToInt32(polyArr[1].X - direction * 10 * System.Math.Cos(dir1));
				polyArr[2].Y = System.Convert.ToInt32(polyArr[1].Y - direction * 10 * System.Math.Sin(dir1));

				polyArr[3].X = System.Convert.ToInt32(polyArr[2].X + direction * 5 * System.Math.Cos(-dir2));
				polyArr[3].Y = System.Convert.ToInt32(polyArr[2].Y + direction * 5 * System.Math.Sin(-dir2));

				polyArr[4].X = Nx;
				polyArr[4].Y = Ny;

				g.DrawPolygon(pencil, polyArr);
				
				// For a dip of 0, a 20-pixel line is drawn across the strike through crossX,
				// crossY. That point is back at the anchor, up to rounding, because Nx was stepped
				// 5 pixels forward.
				if(Dip == 0d)
				{
					double crossX = Nx - direction * 5 * System.Math.Cos(dir1);
					double crossY = Ny - direction * 5 * System.Math.Sin(dir1);

					x = System.Convert.ToInt32(crossX + direction * 10 * System.Math.Cos(dir2));
					y = System.Convert.ToInt32(crossY - direction * 10 * System.Math.Sin(dir2));

					x1 = System.Convert.ToInt32(crossX - direction * 10 * System.Math.Cos(dir2));
					y1 = System.Convert.ToInt32(crossY + direction * 10 * System.Math.Sin(dir2));

					g.DrawLine(pencil, x, y, x1, y1);
				}
			}

			// The dip label sits 12 pixels across the strike from the anchor, in a 20×20 box;
			// every strike range and both view directions compute the same offset. With strike 0
			// and direction 1 the box starts at (EE, MM − 12).
			tempNum = 12;

			System.Drawing.RectangleF r;
			System.Drawing.SolidBrush b = new SolidBrush(System.Drawing.Color.Black);
			System.Drawing.Font myFont = new Font(FontFamily.GenericSerif, 6, FontStyle.Bold);

			if(scrollChainage.isDescending)
			{
				if(this.Strike >= 0 && this.Strike <= 90)
				{
					Ny = System.Convert.ToInt32(direction * -tempNum * Math.Cos(dir1));
					Nx = System.Convert.ToInt32(direction * (tempNum) * System.Math.Sin(dir1));
				}
				else if(this.Strike > 90 && this.Strike < 270)
				{
					Ny = System.Convert.ToInt32(direction * -tempNum * Math.Cos(dir1));
					Nx = System.Convert.ToInt32(direction * (tempNum) * System.Math.Sin(dir1));
				}
				else
				{
					Ny = System.Convert.ToInt32(direction * -tempNum * Math.Cos(dir1));
					Nx = System.Convert.ToInt32(direction * (tempNum) * System.Math.Sin(dir1));
				}
				r = new System.Drawing.RectangleF(EE + Nx, MM + Ny, 20, 20);
			}
			else
			{
				if(this.Strike >= 0 && this.Strike <= 90)
				{
					Ny = System.Convert.ToInt32(direction * -tempNum * Math.Cos(dir1));
					Nx = System.Convert.ToInt32(direction * (tempNum) * System.Math.Sin(dir1));
				}
				else if(this.Strike > 90 && this.Strike < 270)
				{
					Ny = System.Convert.ToInt32(direction * -tempNum * Math.Cos(dir1));
					Nx = System.Convert.ToInt32(direction * (tempNum) * System.Math.Sin(dir1));
				}
				else
				{
					Ny = System.Convert.ToInt32(direction * -tempNum * Math.Cos(dir1));
					Nx = System.Convert.ToInt32(direction * (tempNum) * System.Math.Sin(dir1));
				}
				r = new System.Drawing.RectangleF(EE + Nx, MM + Ny, 20, 20);
			}
			g.DrawString(Dip.ToString(), myFont, b, r);
		}
		/// <summary>
		/// Uses the inherited points list. An odd count above 2 returns the middle point itself;
		/// otherwise a new point halfway between the two middle points is built. Five points give
		/// points[2], four give the average of points[1] and points[2], and two give their average.
		/// One point returns null without touching StrikePosition; any other result is stored
		/// there.
		/// </summary>
		private SegmentPoint FindMidpoint()
		{
			SegmentPoint midSP = null;
			SegmentPoint sp1, sp2;

			int count = points.Count;
			double half = (count -1) * 1d;
			int splitPoint = (count -1)/2;
			if(count == 1)
			{
				return midSP;
			}
			if(count > 2 && Math.IEEERemainder(half, 2)==0)
			{
				midSP = (SegmentPoint) points[splitPoint];
			}
			else
			{
				midSP = new SegmentPoint();
				sp1 = (SegmentPoint)points[splitPoint];
				sp2 = (SegmentPoint)points[splitPoint+1];
				midSP.X = (sp1.X + sp2.X)/2;
				midSP.Y = (sp1.Y + sp2.Y)/2;
			}
			this.StrikePosition = midSP;
			return midSP;
		}
		/// <summary>
		/// Once DrawSegment has copied a segment, the copied StrikePosition is used as is, even
		/// when it is null, in which case DrawStrike draws nothing.
		/// </summary>
		private SegmentPoint FindDrawingPosition()
		{
			if(strikePositionLocked)
				return this.StrikePosition;

			return FindMidpoint();
		}
	}
}
