using System;
using System.Drawing;
using TunnDoc;

namespace TunnDocGeology
{
	/// <summary>
	/// Summary description for Segment.
	/// </summary>
	public class Segment: TunnDoc.Segment
	{
		#region PRIVATE OBJECTS
		private Pen pencil=new Pen(Color.Black);
		private double dip;
		private double strike;
		private double a1;
		protected int _StrikeDirection;
		private SegmentInfo segmentInfo;
		private SegmentPoint strikePosition;
		private bool strikePositionLocked;
		#endregion

		public Segment()
		{
			this.segmentInfo=null;
			this.strikePosition=null;
			this.strikePositionLocked=false;
			this._StrikeDirection=1;
		}

		/// <summary>
		/// Gets the strike.
		/// </summary>
		public double Strike
		{
			get {return this.strike;}
			set { this.strike = value; }
		}

		/// <summary>
		/// Gets the Dip.
		/// </summary>
		public double Dip
		{
			get {return this.dip;}
			set { this.dip = value; }
		}
		
		/// <summary>
		/// Gets the segmentInfo.
		/// </summary>
		public SegmentInfo SegmentInfo
		{
			get { return this.segmentInfo; }
			set { this.segmentInfo = value; }
		}

		/// <summary>
		/// Draws the segment on a graphics object.
		/// </summary>
		///<param name="currentTunnel">the currently selected tunnel.</param> 
		///<param name="geometry">the part of this tunnel we want to draw.</param> 
		///<param name="scrollChainage">scrollChainage obj.</param> 
		///<param name="drawzoom">boolean indicating whether or not to draw the zoomed part of the tunnel if it exisits.</param>
		///<param name="graphicsObject">the graphicsobject we want to draw on.</param>
		///<returns>void.</returns>
		public void DrawSegment(Tunnel currentTunnel, TunnelGeometryPart geometry, ScrollChainage scrollChainage, bool drawzoom, Graphics graphicsObject)
		{
			this.pencil.Color=Color.Black;
			bool isDescending=false;
			double factor=0;
			double maxDistanceRight=geometry.maxDistanceRight;
			double maxDistanceLeft=geometry.maxDistanceLeft;
			double fromChainage=scrollChainage.FromChainage;
			double toChainage=scrollChainage.ToChainage;
			double sx=0;
			double sy=0;
			double ssx=1;
			double ssa=0;
			int x3o=0;
			int y3ny=0;
			int x3nx=0;
			int y3o=0;
			int y2o=0;
			int y2ny=0;
			int x1=0;
			int x2=0;
			int tempInt=0;
			int[] thicknesses=new int[] {0, 1, 2, 3, 4, 5};


			/*check if it is descending*/
			/* if so we have to swap fromchainage and tochainage */
			/*The normal way of calculating the distancefraction from a koordinate is
			* distanceFraction = (catchedChainage-startChainage)/(endChainage-startChainage);
			* So the problem arrise when we swap starting and ending chainage.
			* This is fixed by swapping the startchainage and endchainage in the remapping!*/
			isDescending=scrollChainage.isDescending;
			maxDistanceRight=geometry.maxDistanceRight;
			maxDistanceLeft=geometry.maxDistanceLeft;
			fromChainage=scrollChainage.FromChainage;
			toChainage=scrollChainage.ToChainage;
			if (drawzoom)
			{
				maxDistanceRight=geometry.zoomData.maxDistanceRight;
				maxDistanceLeft=geometry.zoomData.maxDistanceLeft;
				fromChainage=geometry.zoomData.startChainage;
				toChainage=geometry.zoomData.endChainage;
			}
			
			if (Type.Equals("Joint") || Type.Equals("Sprekk"))
			{
				this.pencil.Color=Color.Blue;
				thicknesses=new int[] {0, 1, 2, 3, 4, 5};
			}
			else if (Type.Equals("Fault zone") || Type.Equals("Svakhetssone"))
			{
				this.pencil.Color=Color.Red;
				thicknesses=new int[] {5, 10, 15, 20, 30, 40, 50, 65, 80, 100, 125, 150, 175, 200, 250, 300, 350, 400, 450, 500};
			}

			if (this.Points.Count >=2)
			{
				for (int i=0; i < this.Points.Count-1; i++)
				{
					sx=((SegmentPoint)this.Points[i]).X;
					sy=((SegmentPoint)this.Points[i]).Y;
					ssx=1;
					ssa=0d;

					/*if it is descending, we must start at the last point*/
					if (isDescending && i==0)
					{
						double tempdouble=fromChainage;
						fromChainage=toChainage;
						toChainage=tempdouble;
					}
					
					IntegerPoint p1=currentTunnel.Drawing.fromChainageToPixel(sx, sy, maxDistanceRight, maxDistanceLeft, fromChainage, toChainage, isDescending);
					
					x1=p1.X;
					y3o=p1.Y;
					sx=((SegmentPoint)this.Points[i+1]).X;
					sy=((SegmentPoint)this.Points[i+1]).Y;
					p1=currentTunnel.Drawing.fromChainageToPixel(sx, sy, maxDistanceRight, maxDistanceLeft, fromChainage, toChainage, isDescending);
					x2=p1.X;
					y3ny=p1.Y;
					graphicsObject.DrawLine(pencil, x1, y3o, x2, y3ny);
		
					// Thickness indexes the thickness table chosen above: 0..5 for joints, 0..19
					// for fault zones. Any other type keeps the six-entry default, and an index
					// past the table end throws IndexOutOfRangeException.
					tempInt=thicknesses[this.Thickness];
					ssx=Math.Abs(x2-x1);
					ssa=Math.Abs(y3ny-y3o);
					
					// The band half-width in pixels is thickness times panel size over 200,
					// divided by the visible chainage span. Example: thickness 20, panel 800, span
					// 100 gives 20*800/200/100 = 0.8, which truncates to 0.
					factor=tempInt * currentTunnel.Drawing.DrawingPanelSize;
					factor=factor/200;
					if(drawzoom)
					{
						factor=factor/(geometry.zoomData.endChainage-geometry.zoomData.startChainage);
					}
					else
					{
						factor=factor/(scrollChainage.ToChainage-scrollChainage.FromChainage);
					}
					
					/************************/
					double angle=90;
					if (ssx!=0)
						angle=Math.Atan(ssa/ssx);
					// Chainage span per unit of cross distance. It widens the band as the segment
					// turns steep, so a band keeps a similar look across a tunnel map whose two
					// axes have different scales.
					double chainageWidth=Math.Abs((toChainage-fromChainage)/(maxDistanceLeft-maxDistanceRight));
					// Atan of a ratio of absolute values gives 0..pi/2 radians, so the sine runs
					// from 0 for a horizontal segment to 1 for a vertical one. The fallback of 90
					// is in degrees, so its sine is not 1.
					angle=Math.Sin(angle);
					// Example: chainageWidth 3 and a vertical segment (sine 1) give factor*(1+2*1)
					// = factor*3. A horizontal segment keeps factor unchanged.
					factor=factor*(1+((chainageWidth-1)*angle));
					/************************/
					
					tempInt=(int)factor;
					if (isDescending)
					{
						// On a descending view the pixel axis runs the other way, so the offset is
						// mirrored to keep the band on the same side of the line.
						tempInt=-tempInt;
					}
					

					// The band start edges are set only for the first segment. Every later segment
					// continues from the end edges that the previous pass stored.
					if (i==0)
					{
						if (ssa==0)
						{
							x3o=x1;
							x3nx=x1;
							y2o=y3o - tempInt;
							y2ny=y3o + tempInt;
						}
						else
						{
							// A run longer than the rise counts as a flat segment, so the band is
							// offset vertically. Otherwise it is offset horizontally.
							if (ssx/ssa > 1)
							{
								x3o=(int) (x1);
								x3nx=(int) (x1);
								y2o=(int) (y3o - tempInt);
								y2ny=(int) (y3o + tempInt);
							}
							else
							{
								y2o=y3o;
								y2ny=y3o;
								x3o=(int) (x1 - tempInt);
								x3nx=(int) (x1 + tempInt);
							}
						}
					}

					// Each branch draws both band edges and a diagonal. It then stores this
					// segment's end edges as the next segment's start edges, so the bands join
					// without gaps.
					if (ssa==0)/*if its a horizontal segment*/
					{
					
						graphicsObject.DrawLine(pencil, x3o, y2o, x2, y3ny - tempInt);
						graphicsObject.DrawLine(pencil, x3nx, y2ny, x2, y3ny + tempInt);
						graphicsObject.DrawLine(pencil, x3o, y2o, x2, y3ny + tempInt);
						x3o=x2;
						x3nx=x2;
						y2o=y3ny - tempInt;
						y2ny=y3ny + tempInt;
					}
					else if (ssx/ssa > 1)
					{
						graphicsObject.DrawLine(pencil, x3o, y2o, x2, y3ny - tempInt);
						graphicsObject.DrawLine(pencil, x3nx, y2ny, x2, y3ny + tempInt);
						graphicsObject.DrawLine(pencil, x3o, y2o, x2, y3ny + tempInt);
						x3o=x2;
						x3nx=x2;
						y2o=y3ny - tempInt;
						y2ny=y3ny + tempInt;
					}
					else
					{
						graphicsObject.DrawLine(pencil, x3o, y2o, x2 - tempInt, y3ny);
						graphicsObject.DrawLine(pencil, x3nx, y2ny, x2 + tempInt, y3ny);
						graphicsObject.DrawLine(pencil, x3o, y2o, x2 + tempInt, y3ny);
						x3o=x2 - tempInt;
						x3nx=x2 + tempInt;
						y2o=y3ny;
						y2ny=y3ny;
					}
				}
				// The symbol is drawn only when there are at least two points. A segment with
				// fewer points draws nothing at all.
				this.DrawStrike(currentTunnel, scrollChainage, geometry, drawzoom, graphicsObject);
			}
		}

		/// <summary>
		/// Draws the strike on a graphics object.
		/// </summary>
		///<param name="currentTunnel">the currently selected tunnel.</param> 
		///<param name="scrollChainage">the scrollchainage obj.</param>
		///<param name="geometry">A part of the tunnel we want to draw.</param>
		///<param name="drawzoom">boolean indicating if we wanna draw the whole tunnel or only the zoomet part.</param>
		///<param name="g">graphicobject we want to draw on.</param>
		///<returns>void.</returns>
		public void DrawStrike(Tunnel currentTunnel, ScrollChainage scrollChainage, TunnelGeometryPart geometry, bool drawzoom, Graphics g)
		{
			int x1, y1, x2, y3;
			SegmentPoint DrawingPosition;
			DrawingPosition=this.FindDrawingPosition();
			
			if (DrawingPosition==null)
			{
				return;
			}
			
			this.pencil.Color=Color.Black;
			double maxDistanceRight=geometry.maxDistanceRight;
			double maxDistanceLeft=geometry.maxDistanceLeft;
			double fromChainage=scrollChainage.FromChainage;
			double toChainage=scrollChainage.ToChainage;
			if (drawzoom)
			{
				maxDistanceRight=geometry.zoomData.maxDistanceRight;
				maxDistanceLeft=geometry.zoomData.maxDistanceLeft;
				fromChainage=geometry.zoomData.startChainage;
				toChainage=geometry.zoomData.endChainage;
			}

			int tempInt=this._StrikeDirection;
			double tempdouble;
			if (scrollChainage.isDescending)
			{
				tempdouble=fromChainage;
				fromChainage=toChainage;
				toChainage=tempdouble;
				// On a descending view the chainage ends are swapped and the tick side is
				// mirrored, matching DrawSegment.
				tempInt=-tempInt;
			}
			IntegerPoint p1=currentTunnel.Drawing.fromChainageToPixel(DrawingPosition.X, DrawingPosition.Y, maxDistanceRight, maxDistanceLeft, fromChainage, toChainage, scrollChainage.isDescending);
			x1=p1.X;
			y1=p1.Y;
			double sa=this.Strike*Math.PI/180;

			/*find the angle on the screen*/
			sa=this.FindScreenAngle(currentTunnel, geometry, scrollChainage, drawzoom);

			double sa1=(90+this.Strike)*Math.PI/180; 
			// This also replaces the value just computed. It is the perpendicular to the screen
			// angle, used for the tick and box sides.
			sa1=Math.PI/2-sa;
			x2=Convert.ToInt32(x1+10*Math.Cos(sa));
			y3=Convert.ToInt32(y1+10*Math.Sin(sa));
			g.DrawLine(this.pencil, x1, y1, x2, y3);
			x2=Convert.ToInt32(x1 - 10*Math.Cos(sa));
			y3=Convert.ToInt32(y1 - 10*Math.Sin(sa));
			g.DrawLine(this.pencil, x1, y1, x2, y3);
			// This point sits 5 px from the centre along the strike line, on the side given by
			// StrikeDirection. The dip box is built from it.
			x2=Convert.ToInt32(x1+tempInt*5*Math.Cos(sa));
			y3=Convert.ToInt32(y1+tempInt*5*Math.Sin(sa));
			Point [] s=new Point[5];
			s[0].X=x2;
			s[0].Y=y3;
			s[1].X=Convert.ToInt32(x2+tempInt*5*Math.Cos(sa1));
			s[1].Y=Convert.ToInt32(y3-tempInt*5*Math.Sin(sa1));
			s[2].X=Convert.ToInt32(s[1].X - tempInt*10*Math.Cos(sa));
			s[2].Y=Convert.ToInt32(s[1].Y - tempInt*10*Math.Sin(sa));
			s[3].X=Convert.ToInt32(s[2].X- tempInt*5*Math.Cos(sa1));
			s[3].Y=Convert.ToInt32(s[2].Y + tempInt*5*Math.Sin(sa1));
			s[4].X=x2; 
			s[4].Y=y3;
			g.DrawPolygon(this.pencil, s);
			double x3nn, y3nn;
			int x2nn,y3nnn;
			// At dip 90 or 0 a second box is drawn mirrored across the strike line. At dip 0 a
			// cross line is added as well.
			if (this.Dip==90 || this.Dip==0)
			{
				s[0].X=x2;
				s[0].Y=y3;
				s[1].X=Convert.ToInt32(x2 - tempInt*5*Math.Cos(-sa1));
				s[1].Y=Convert.ToInt32(y3 - tempInt*5*Math.Sin(-sa1));
				s[2].X=Convert.ToInt32(s[1].X- tempInt*10*Math.Cos(sa));
				s[2].Y=Convert.ToInt32(s[1].Y- tempInt*10*Math.Sin(sa));
				s[3].X=Convert.ToInt32(s[2].X+ tempInt*5*Math.Cos(-sa1));
				s[3].Y=Convert.ToInt32(s[2].Y+ tempInt*5*Math.Sin(-sa1));
				s[4].X=x2; 
				s[4].Y=y3;
				g.DrawPolygon(this.pencil, s);

				if (this.Dip==0)
				{
					x3nn=x2 - tempInt*5*Math.Cos(sa);
					y3nn=y3 - tempInt*5*Math.Sin(sa);
					x1=Convert.ToInt32(x3nn + tempInt*10*Math.Cos(sa1));
					y1=Convert.ToInt32(y3nn -  tempInt*10*Math.Sin(sa1));
					x2nn=Convert.ToInt32(x3nn  -  tempInt*10*Math.Cos(sa1));
					y3nnn=Convert.ToInt32(y3nn+ tempInt*10*Math.Sin(sa1));
					g.DrawLine(this.pencil, x1, y1, x2nn, y3nnn);
				}
			}
			
			RectangleF dipStrikePosition;
			SolidBrush bufferBrush=new SolidBrush(Color.Black);	
			Font smallDipFont=new Font(FontFamily.GenericSerif, 6, FontStyle.Bold);
			
			// The label offsets depend on the strike range and the view direction, to place the
			// dip value beside the symbol. Ranges that are not listed fall back to an offset from
			// the symbol centre.
			if (scrollChainage.isDescending==true)/*must adjust depending on ClockWise_anticlockwise*/
			{
				if (this.Strike >= 290 && this.Strike <=360)
				{
					dipStrikePosition=new RectangleF(x2+2, y3, 20, 20);
				}
				else if (this.Strike >= 0 && this.Strike <=45)
				{
					dipStrikePosition=new RectangleF(x2+2, y3-4, 20, 20);
				}
				else if (this.Strike > 45 && this.Strike <=150)
				{
					dipStrikePosition=new RectangleF(x2-6, y3+2, 20, 20);
				}
				else
				{
					dipStrikePosition=new RectangleF(x1+4, y1+4, 20, 20);
				}
			}
			else
			{
				if (this.Strike >= 135 && this.Strike <=180)
				{
					dipStrikePosition=new RectangleF(x2, y3, 20, 20);
				}
				else if (this.Strike > 180 && this.Strike <=225)
				{
					dipStrikePosition=new RectangleF(x2+2, y3-4, 20, 20);
				}
				else if (this.Strike > 225 && this.Strike <=330)
				{
					dipStrikePosition=new RectangleF(x2-6, y3+2, 20, 20);
				}
				else
				{
					dipStrikePosition=new RectangleF(x1+4, y1+4, 20, 20);
				}
				
			}
			g.DrawString(this.Dip.ToString(), smallDipFont, bufferBrush, dipStrikePosition);
		}

		/// <summary>
		/// Caclulates the strike.
		/// </summary>
		///<param name="point">pointobj.</param>
		///<param name="geometry">the tunnelgeometrypart.</param>
		///<returns>string.</returns>
		public string CalculateStrike(SegmentPoint point, TunnelGeometryPart geometry)
		{
			int tempInt1=1;
			int tempInt1o=1;
			int tempInt1n=1;
			int tempInt2=1;
			
			/*find strike*/
			double zdiff=0;
			double tempdouble2=0;
			double tempdouble3=0;
			double tempdoubleZ=0;
			double tempdouble3o=0;
			double tempdouble3n=0;
			// With fewer than two points, strike keeps its current value and is returned
			// unchanged.
			if (this.points.Count > 1)
			{
				SegmentPoint point1=(SegmentPoint)this.points[0];
				zdiff=point.Y-point1.Y;
				// When the two points lie on opposite sides of the x axis, the cross distance is
				// the sum of their absolute values, and the sign comes from the direction of
				// travel.
				if (Math.Sign(point1.X) != Math.Sign(point.X))
				{
					tempdouble2=Math.Abs(point1.X)+Math.Abs(point.X);
					tempInt1=1;/*reset*/
					tempInt2=1;/*reset*/
					if (zdiff < 0)
					{
						tempInt2=Math.Sign(point.X-point1.X);
					}
					else if (point1.X>0)
					{
						tempInt2=Math.Sign(point.X-point1.X);
					}
				}
				else
				{
					tempdouble2=point.X-point1.X;
				}
				SegmentPoint midPoint=this.FindMidpoint();
				tempdoubleZ=midPoint.Y-point1.Y;

				/*first add up the space in the negative x-part ad the part of the positive x-part used for the strike(x- axis)of side 1*/
				if (Math.Sign(point1.X) != Math.Sign(midPoint.X))
				{
					tempdouble3=Math.Abs(midPoint.X)+Math.Abs(point1.X);
					tempInt1o=1;/*reset*/
					tempInt1n=1;/*reset*/
					
					if (tempdoubleZ < 0)
					{
						tempInt1n=Math.Sign(midPoint.X-point1.X);
					}
					else if (point1.X>0)
					{
						tempInt1n=Math.Sign(midPoint.X-point1.X);
					}
				}
				else
				{
					tempdouble3=midPoint.X-point1.X;
				}

				this._StrikeDirection=-1;

				// A zero cross distance means the feature runs along the chainage only, so strike
				// is 0 or 180 by the sign of the chainage difference.
				if (tempdouble2==0)
				{
					if (zdiff < 0)
						this.strike=180;
					else
						this.strike=0;
				}
				else if (zdiff == 0)
				{
					if (tempdouble2 < 0)
						this.strike=270;
					else
						this.strike=90;
				}
				else
				{
					zdiff=zdiff * tempInt1;
					tempdouble2=tempdouble2 * tempInt2;
					// Atan returns -90..90 degrees. The quadrant checks below move it into 0..360.
					// Example: tempdouble2 -1 and zdiff 1 give -45, plus 360, which is 315.
					this.strike=Math.Atan(tempdouble2/zdiff);

					if (tempdouble2 > 0 && zdiff < 0)
					{
						this.strike=180+(this.strike*180/Math.PI);
					}
					else if (tempdouble2>0 && zdiff>0)
					{
						this.strike=this.strike*180/Math.PI;
					}
					else if (tempdouble2 < 0 && zdiff < 0)
					{
						this.strike=180+(this.strike*180/Math.PI);
					}
					else if (tempdouble2 < 0 && zdiff >0)
					{
						this.strike=360+(this.strike*180/Math.PI);
					}
				}
				/*do it all again for the second part*/
				if (tempdouble3==0)
				{
					if (tempdoubleZ < 0)
						this.a1=180;
					else
						this.a1=0;
				}
				else if (tempdoubleZ == 0)
				{
					// These axis cases use the opposite assignment to the strike case above (90
					// for negative, 270 for positive). The two must be kept consistent when
					// changed.
					if (tempdouble3 < 0)
						this.a1=90;
					else
						this.a1=270;
				}
				else
				{
					tempdouble3o=tempdouble3 * tempInt1n;
					tempdouble3n=tempdoubleZ * tempInt1o;
					this.a1=Math.Atan(tempdouble3o/tempdouble3n);

					if (tempdouble3o > 0 && tempdouble3n < 0)
					{
						this.a1=180+(this.a1*180/Math.PI);
					}
					else if (tempdouble3o>0 && tempdouble3n>0)
					{
						this.a1=this.a1*180/Math.PI;
					}
					else if (tempdouble3o < 0 && tempdouble3n < 0)
					{
						this.a1=180+(this.a1*180/Math.PI);
					}
					else if (tempdouble3o < 0 && tempdouble3n >0)
					{
						this.a1=360+(this.a1*180/Math.PI);
					}
				}
				
				/*the strike is always planned from and to side which result in the smallest degrees*/
				this._StrikeDirection=1;
				// StrikeDirection picks which side of the strike line the dip tick is drawn on. It
				// compares strike with the bearing a1 toward the midpoint.
				if (this.points.Count==2)
				{
					if (this.strike >= 0 && this.strike <= 180)
						this._StrikeDirection=-1; 
				}
				else if (this.strike >= 0 && this.strike <= 180 && this.a1 < this.strike)
					this._StrikeDirection=-1;
				else if (this.strike > 180 && this.strike <= 360 && this.a1 > this.strike)
					this._StrikeDirection=-1;
				else if (this.strike >= 0 && this.strike <= 180 && this.a1 > this.strike && this.a1 > 180)
				{
					this._StrikeDirection=-1;
					if (zdiff < 0)
					{
						this._StrikeDirection=1;
					}
				}
				else if (this.strike > 180 && this.strike <= 360 && this.a1 < 180)
				{
					this._StrikeDirection=-1;
					if (zdiff < 0)
					{
						this._StrikeDirection=1;
					}
				}
				
				/*we want to have the small number over the big number*/
				if (this.strike > 0 && this.strike <= 180 && this.a1 > this.strike)
				{
					this.strike=this.strike+180;
				}
				else if (this.strike > 180 && this.strike <= 360 && this.a1 > this.strike)
				{
					this.strike=this.strike-180;
				}
			
			}

			// The value is rounded to whole degrees for display. The field itself keeps its full
			// precision.
			return this.strike.ToString("0");
		}

		/// <summary>
		/// Calculates the angle on the screen between the first and the last point.
		/// </summary>
		///<param name="currentTunnel">the currently selected tunnel.</param> 
		///<param name="geometry">A part of the tunnel we want to draw.</param>
		///<param name="scrollChainage">the scrollchainage obj.</param>
		///<param name="drawzoom">whether the zoomed part of the tunnel is drawn.</param>
		///<returns>double.</returns>
		private double FindScreenAngle(Tunnel currentTunnel, TunnelGeometryPart geometry, ScrollChainage scrollChainage, bool drawzoom)
		{
			double strike=0;/*the screen angle in radians*/
			int endpoint=this.points.Count-1;
			double maxDistanceRight=geometry.maxDistanceRight;
			double maxDistanceLeft=geometry.maxDistanceLeft;
			double fromChainage=scrollChainage.FromChainage;
			double toChainage=scrollChainage.ToChainage;

			if (drawzoom)
			{
				maxDistanceRight=geometry.zoomData.maxDistanceRight;
				maxDistanceLeft=geometry.zoomData.maxDistanceLeft;
				fromChainage=geometry.zoomData.startChainage;
				toChainage=geometry.zoomData.endChainage;
			}

			if (scrollChainage.isDescending==true)/*must adjust depending on ClockWise_anticlockwise*/
			{
				double tempdouble=maxDistanceRight;
				maxDistanceRight=maxDistanceLeft;
				maxDistanceLeft=tempdouble;
				tempdouble=fromChainage;
				fromChainage=toChainage;
				toChainage=tempdouble;
			}


			
			if (this.points.Count >1)
			{
				SegmentPoint p0=(SegmentPoint) this.points[0];
				SegmentPoint pn=(SegmentPoint) this.points[endpoint];
				/*convert p0 and pn to pixeldata*/
				IntegerPoint p0P=currentTunnel.Drawing.fromChainageToPixel(p0.X, p0.Y, maxDistanceRight, maxDistanceLeft, fromChainage, toChainage, scrollChainage.isDescending);
				IntegerPoint pnP=currentTunnel.Drawing.fromChainageToPixel(pn.X, pn.Y, maxDistanceRight, maxDistanceLeft, fromChainage, toChainage, scrollChainage.isDescending);
				
				double ddy=pnP.Y-p0P.Y;
				double ddx=pnP.X-p0P.X;
				// Coincident ends give angle 0. A vertical line gives ddx 0, and Atan of plus or
				// minus infinity yields plus or minus pi/2.
				if ((ddy == 0) && (ddx == 0))
				{
					strike=0;
				}
				else
				{
					strike=Math.Atan(ddy/ddx);
				}
			}
			return strike;
		}
		/// <summary>
		/// Finds the midpoint.
		/// </summary>
		///<returns>SegmentPoint.</returns>
		private SegmentPoint FindMidpoint()
		{
			SegmentPoint midPoint=null;
			int itemCount=this.points.Count;
			double c1=(itemCount-1)*1.0d;
			int midPointIndex=(itemCount-1)/2;
			// A single point returns null, and the stored strike position is not updated. An empty
			// list would index -1 below and throw.
			if (itemCount==1)
			{
				return midPoint;
			}
			else if ((itemCount>2) && (Math.IEEERemainder(c1, 2)==0))
			{
				midPoint=(SegmentPoint)this.points[midPointIndex];
			}
			else
			{
				midPoint=new SegmentPoint();
				SegmentPoint pm=(SegmentPoint)this.points[midPointIndex];
				SegmentPoint pm1=(SegmentPoint)this.points[midPointIndex+1];
				midPoint.X=(pm.X + pm1.X) / 2;
				midPoint.Y=(pm.Y + pm1.Y) / 2;
			}
			// The midpoint is cached as the strike position. Once the position is locked,
			// FindDrawingPosition reuses it instead of recomputing.
			if (!this.strikePositionLocked)
				strikePosition=midPoint;
			return midPoint;
		}
		/// <summary>
		/// Finds out which point on which to draw the strikeanddip.
		/// </summary>
		///<returns>SegmentPoint.</returns>
		private SegmentPoint FindDrawingPosition()
		{
			if (this.strikePositionLocked==true)
			{
				return this.strikePosition;
			}
			else
			{
				return this.FindMidpoint();
			}
			
		}
		
		#region OFUM PROPERTIES
		/// <summary>
		/// Gets/sets the strikePositionLocked property.
		/// </summary>
		public bool StrikePositionLocked
		{
			get{ return this.strikePositionLocked;}
			set{	this.strikePositionLocked=value;}
		}
		/// <summary>
		/// Gets/sets the StrikeDirection property.
		/// </summary>
		public int StrikeDirection
		{
			get{ return this._StrikeDirection;}
			set{	this._StrikeDirection=value;}
		}
		/// <summary>
		/// Gets/sets the strikePosition property.
		/// </summary>
		public SegmentPoint StrikePosition
		{
			get{ return this.strikePosition;}
			set{	this.strikePosition=value;}
		}
		/// <summary>
		/// Gets/sets the thickness property.
		/// </summary>
		public new int Thickness
		{
			get{ return base.Thickness;}
			set{	base.Thickness=value;}
		}
		/// <summary>
		/// Gets/sets the type property.
		/// </summary>
		public new string Type
		{
			get{ return base.Type;}
			set{	base.Type=value;}
		}
		#endregion

	}
}
