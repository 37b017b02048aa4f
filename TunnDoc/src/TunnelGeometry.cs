/*
 * Models one tunnel cross-section at a chainage number with five GeometryPoints (left and right
 * VL, CL, and left and right BL) and links sections through Next into a chain. The
 * local-coordinate methods start at the node they are called on and walk Next to the end, so
 * calling them on the head covers the whole chain. Each node creates its own point objects in the
 * constructor, though the properties let callers replace them.
 */
using System;

namespace TunnDoc
{
	/// <summary>
	/// This is a class that is used for some mathematical calculations.
	/// </summary>
	
	public class TunnelGeometry{
		private GeometryPoint GeometryPointLeftVL;
		private GeometryPoint GeometryPointRightVL;
		private GeometryPoint GeometryPointCL;
		private GeometryPoint GeometryPointLeftBL;
		private GeometryPoint GeometryPointRightBL;
		private double chainageNo=0;
		private TunnelGeometry next;
		/// <summary>
		/// Default value returned by VederlagHeight until it is set; nothing in this class uses it
		/// in a calculation.
		/// </summary>
		private double Vederlag = 4.6;
        private bool chematic = true;
		
		public TunnelGeometry(){
			GeometryPointLeftVL=new GeometryPoint();
			GeometryPointRightVL=new GeometryPoint();
			GeometryPointCL=new GeometryPoint();
			GeometryPointLeftBL=new GeometryPoint();
			GeometryPointRightBL=new GeometryPoint();
			next=null;
            chematic = true;
		}  
		
		public GeometryPoint VLLeft{
			get{return GeometryPointLeftVL;}
			set{GeometryPointLeftVL=value;}
		}
		public GeometryPoint VLRight{
			get{return GeometryPointRightVL;}
			set{GeometryPointRightVL=value;}
		}
		public GeometryPoint BLLeft{
			get{return GeometryPointLeftBL;}
			set{GeometryPointLeftBL=value;}
		}
		public GeometryPoint BLRight{
			get{return GeometryPointRightBL;}
			set{GeometryPointRightBL=value;}
		}
		public GeometryPoint PointsCL{
			get{return GeometryPointCL;}
			set{GeometryPointCL=value;}
		}
		public TunnelGeometry Next{
			get{return next;}
			set{next=value;}
		}
		public double ChainageNo {
			get{return chainageNo;}
			set{chainageNo=value;}
		}	
		
		/// <summary>
		/// Copies each point's global X into LocalX and sets LocalY to the section's chainage, for
		/// every node from this one onward.
		/// </summary>
		public void CalculateLocalCoordinates(){
			TunnelGeometry tg = this;
			while(tg.Next!=null){
				tg.GeometryPointLeftBL.LocalY = tg.chainageNo;
				tg.GeometryPointLeftBL.LocalX = tg.GeometryPointLeftBL.X;

				tg.GeometryPointLeftVL.LocalY = tg.chainageNo;
				tg.GeometryPointLeftVL.LocalX = tg.GeometryPointLeftVL.X;

				tg.GeometryPointCL.LocalY = tg.chainageNo;
				tg.GeometryPointCL.LocalX = tg.GeometryPointCL.X;

				tg.GeometryPointRightVL.LocalY = tg.chainageNo;
				tg.GeometryPointRightVL.LocalX = tg.GeometryPointRightVL.X;

				tg.GeometryPointRightBL.LocalY = tg.chainageNo;
				tg.GeometryPointRightBL.LocalX = tg.GeometryPointRightBL.X;
				tg = tg.Next;
			}
				// The loop stops before the last node, so that node's points are set here; a
				// single node is handled only by this block.
				tg.GeometryPointLeftBL.LocalY = tg.chainageNo;
				tg.GeometryPointLeftBL.LocalX = tg.GeometryPointLeftBL.X;

				tg.GeometryPointLeftVL.LocalY = tg.chainageNo;
				tg.GeometryPointLeftVL.LocalX = tg.GeometryPointLeftVL.X;

				tg.GeometryPointCL.LocalY = tg.chainageNo;
				tg.GeometryPointCL.LocalX = tg.GeometryPointCL.X;

				tg.GeometryPointRightVL.LocalY = tg.chainageNo;
				tg.GeometryPointRightVL.LocalX = tg.GeometryPointRightVL.X;

				tg.GeometryPointRightBL.LocalY = tg.chainageNo;
				tg.GeometryPointRightBL.LocalX = tg.GeometryPointRightBL.X;
		}

		
		/// <summary>
		/// Gives the centreline a local X of 0 and places the VL points at minus and plus their
		/// planar distance from the centreline; the BL points are not touched.
		/// </summary>
		public void CalculateLocalCoordinatesOld(){
			GeometryPoint cl, left,right;
			TunnelGeometry tg;
			double length=0;
			tg = this;
			cl=GeometryPointCL;
			left=GeometryPointLeftVL;
			right=GeometryPointRightVL;
			
			while(tg.Next!=null){
				/* Calculating x,y,z coordinates for cross centerline, left and right vaults */
				cl.LocalX=0;
				cl.LocalY=tg.ChainageNo;
				// Worked example: a centreline at (10, 0) and a left VL at (7, 4) are 5 apart, so
				// the left point gets LocalX -5, while the right point gets its positive distance.
				length=Math.Sqrt(Math.Pow((cl.X-left.X),2)+Math.Pow((cl.Y-left.Y),2));
				left.LocalX=-length;
				left.LocalY=tg.ChainageNo;
				length=Math.Sqrt(Math.Pow((cl.X-right.X),2)+Math.Pow((cl.Y-right.Y),2));
				right.LocalX=length;
				right.LocalY=tg.ChainageNo;
				tg=tg.Next;
				cl=tg.GeometryPointCL;
				left=tg.GeometryPointLeftVL;
				right=tg.GeometryPointRightVL;

			} // End while
			
			cl.LocalX=0;
			cl.LocalY=tg.ChainageNo;
			length=Math.Sqrt(Math.Pow((cl.X-left.X),2)+Math.Pow((cl.Y-left.Y),2));
			left.LocalX=-length;
			left.LocalY=tg.ChainageNo;
			length=Math.Sqrt(Math.Pow((cl.X-right.X),2)+Math.Pow((cl.Y-right.Y),2));
			right.LocalX=length;
			right.LocalY=tg.ChainageNo;
		} // End method
        public double VederlagHeight
        {
            get { return Vederlag; }
            set { Vederlag = value; }
        }

        public bool isChematic
        {
            get { return chematic; }
            set { chematic = value; }
        }
	} // End class TunnelGeometry
} // End namespace TunnDoc
