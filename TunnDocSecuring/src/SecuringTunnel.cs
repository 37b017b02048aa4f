/*
 * Holds one tunnel's securing data in memory: the bolt catalogue and project bolts, tunnel and
 * user-defined securing classes, systematic bolting and supplementary securing, plus its drawing
 * and a link to the geology tunnel. Each item is exposed as a get/set property. FileIO's
 * ReadSecuring fills the collections only while they are empty, and WriteSecuring saves them.
 */
using System;
using System.Collections;
using TunnDoc;
using TunnDocSecuringMethods;

namespace TunnDocSecuring
{
	public class SecuringTunnel
	{
		// Drawing
		protected SecuringDrawing drawing;

		// geology tunnel
		private Tunnel geologyTunnel;

		// Bolts
		ArrayList availableBolts;
		private ArrayList projectBolts;

		// Securing classes
		TunnelSecuringClassList tunnelSecuringClasses;
		/// <summary>
		/// Backs the UserdefinedSecuringClasses property.
		/// </summary>
		ArrayList projectSecuringClasses;

		// Systematic bolting
		BoltSystematicList systematicBolting;

		// Supplementary securing methods.
		SecuringMethod supplementarySecuringMethods;


		/// <summary>
		/// Creates every collection empty so that FileIO's emptiness checks and writers can use
		/// them directly; the geology tunnel stays null until Geology is set.
		/// </summary>
		public SecuringTunnel()
		{
			drawing = new SecuringDrawing();
			tunnelSecuringClasses = new TunnelSecuringClassList();
			projectSecuringClasses = new ArrayList();
			projectBolts = new ArrayList();
			availableBolts = new ArrayList();
			systematicBolting = new BoltSystematicList();
			supplementarySecuringMethods = new SecuringMethod();
		}

		/// <summary>
		/// This overload ignores all its arguments.
		/// </summary>
		public SecuringTunnel(String tunnelNumber,String projectId,
			double leftWallLength, double rightWallLength, double roofWidth,
			double height,int startChainage, int endChainage)
		{
			drawing = new SecuringDrawing();
			tunnelSecuringClasses = new TunnelSecuringClassList();
			projectSecuringClasses = new ArrayList();
			systematicBolting = new BoltSystematicList();
			projectBolts = new ArrayList();
			availableBolts = new ArrayList();
			supplementarySecuringMethods = new SecuringMethod();
		}

		public SecuringDrawing Drawing 
		{
			get { return drawing;}
			set {drawing = value;}
		}

		public TunnDoc.Tunnel Geology
		{
			get { return geologyTunnel; }
			set { geologyTunnel = value; }
		}

		public ArrayList AvailableBolts
		{
			get { return availableBolts; }
			set { availableBolts = value; }
		}

		/// <summary>
		/// FileIO's ReadSecuring replaces this list only while it is empty.
		/// </summary>
		public ArrayList ProjectBolts
		{
			get { return projectBolts; }
			set { projectBolts = value; }
		}

		public TunnelSecuringClassList SecuringClasses
		{
			get { return tunnelSecuringClasses; }
			set { tunnelSecuringClasses = value; }
		}

		/// <summary>
		/// The setter replaces the list with the assigned value.
		/// </summary>
		public ArrayList UserdefinedSecuringClasses
		{
			get { return projectSecuringClasses; }
			set { projectSecuringClasses = value; }
		}

		public BoltSystematicList SystematicBolting
		{
			get { return systematicBolting; }
			set { systematicBolting = value; }
		}

		public SecuringMethod SupplementarySecuringMethods
		{
			get { return supplementarySecuringMethods; }
			set { supplementarySecuringMethods = value; }
		}
	}
}
