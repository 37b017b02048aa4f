/*
 * Backs the main form's project and tunnel pages: the constructor sets up paths, licensing, the
 * registration address and the global lists, and the menu handlers create, open and save a
 * project. Tunnels form a linked list under project.tunnelList, and each tunnel owns a
 * TunnelGeometryList of cross-section profiles. tunnelGeometryListTunnels gathers those lists so
 * SaveProject can write them together. A new tunnel is built from a placeholder currentTunnel set
 * up by PrepareDefinitionOfNewTunnel. Its profiles come either from the grid, one row at a time
 * through tgHelper, or as one generated profile built from wall height and roof width.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using TunnDoc;
using TunnDocSecuring;
using TunnDocSecuringMethods;
using TunnDocGeology;
using TunnDocExport;

namespace TunnDoc_Manager
{
	/// <summary>
	/// Summary description for Main.
	/// </summary>

	public partial class Main : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fetches a page through RingHjem and pulls one attribute value out of its HTML; it
		/// returns an empty string when the marker "adrtd" is missing or sits at index 0.
		/// </summary>
		string GetNewAddress(string url)
		{
			string nyAdresse = "";

			RingHjem.RingHjem ringHjem = new RingHjem.RingHjem();
			string myResult = ringHjem.GetNewAddress(url);
			int j = 0;
			int k = 0;

			// j is only trusted when it is greater than 0, so a marker at the very start of the
			// text counts as not found.
			j = myResult.IndexOf("adrtd", k);
			if (j > 0)
			{
				// Searches forward from k for "<input"; if there is none, k steps back one
				// character at a time. The first hit is therefore the first "<input" at or after
				// the marker, or else the nearest one before it.
				k = j;
				for (; k > 0; k--)
				{
					j = myResult.IndexOf("<input", k);
					if (j > 0)
					{
						k = myResult.IndexOf("value=", j);
						j = myResult.IndexOf(" ", k);
						// tempStrg runs from "value=" up to the next space, so any quote in it has
						// an index of at least 6.
						string tempStrg = myResult.Substring(k, j - k);
						k = tempStrg.IndexOf("\"");
						j = tempStrg.LastIndexOf("\"");
						// With no double quotes both indexes are -1, and single quotes are tried
						// instead.
						if (k <= 0 && j <= 0)
						{
							k = tempStrg.IndexOf("'");
							j = tempStrg.LastIndexOf("'");
						}
						// The value lies between the first and last quote: for value="abc" k is 6
						// and j is 10, so after k + 1 the substring (7, 3) gives abc.
						if (k > 0 && j > 0)
						{
							k = k + 1;
							nyAdresse = tempStrg.Substring(k, j - k);
						}
						// Setting k to -1 ends the loop after the first "<input" is handled,
						// whether or not a value was found.
						k = -1;
					}
				}

			}
			return nyAdresse;
		}
		/// <summary>
		/// Collects the geometry list of every tunnel in the project, and is the form that
		/// fileIO.WriteGeometry writes; it is rebuilt when a project is created or opened.
		/// </summary>
		private TunnelGeometryListForTunnels tunnelGeometryListTunnels = new TunnelGeometryListForTunnels();

		private TunnDocGeology.DrawingFunctions drawTunnel = new TunnDocGeology.DrawingFunctions();

		private TunnDoc.TunnelGeometry tgNew = new TunnDoc.TunnelGeometry();
		/// <summary>
		/// tgHelper holds the profile being edited in the grid; it is swapped for a fresh instance
		/// once a complete profile has been stored.
		/// </summary>
		private TunnDoc.TunnelGeometry tgHelper = new TunnDoc.TunnelGeometry();

		ArrayList globalRockColor = new ArrayList();
		ArrayList projectRockColor = new ArrayList();

		SecuringClass scHelper = new SecuringClass();
		HatchList hatchList = new HatchList(10, 10);

		// Setting of Mapping Method  
		const int Method1 = 1;      // Original Mapping Method

		/// <summary>
		/// Bolts the project uses and bolts still available to add; OpenProject removes the project
		/// bolts from the available list.
		/// </summary>
		ArrayList availableBolts = new ArrayList();
		ArrayList projectBolts = new ArrayList();
		ArrayList availableConcrete = new ArrayList();
		ArrayList projectConcrete = new ArrayList();

		/// <summary>
		/// When false, dgwGeometry_CellValueChanged ignores edits, so the program can fill the grid
		/// without its own writes being read back as user input.
		/// </summary>
		bool userInput = true;
		bool userInputSecuringClasses = true;
		int mappingMethod = Method1;

		/// <summary>
		/// -1 means no usage selected; it is passed into the Tunnel constructor when a tunnel is
		/// created.
		/// </summary>
		int tunnelUsageIndex = -1;

		public int selection = -1;

		private int currentSecuringClass = -1;

		private string tunnelID = "";
		private string parentTunnel = "";
		private string path = "";
		private string appPath = "";
		private string projectPath = "";
		private string addr = "www.registration.example/tunndoc";
		private string addr1 = "/td/rh.asp";

		// Default settings for output
		private string papersize = "A4";

		// Default attribute names for DXF export
		private string NameJoint = "";
		private string NameZone = "";
		private string NameStrikeDip = "";

		private string userinputoldvalue = "";

		/// <summary>
		/// Runs in a fixed order: the executable directory, the global lists and the registration
		/// address come first, then the license check and ReadTunnDocdat, then the empty tunnel
		/// objects, the controls and the defaults, and finally ReadGlobalLists.
		/// </summary>
		public Main()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			fileIO = new FileIO();
			// Removing everything from the last directory separator turns the executable path into
			// its directory.
			appPath = System.Windows.Forms.Application.ExecutablePath;
			appPath = appPath.Remove(appPath.LastIndexOf(Path.DirectorySeparatorChar));

			// Because definer is set just above, the global lists are defined and written on every
			// start.
			definer = true;
			if (definer)
			{
				//Necessary if the global lists of securing classes, bolts or geocolors are to be modified
				DefinerGlobalLists();
				//Write the lists
				WriteGlobalLists();
			}

			// A stored address is used as it is; otherwise one is fetched, and only a fetched
			// address is written back, so the built-in fallback is never stored.
			string nyAdresse = fileIO.Address4Registering(appPath);
			if (nyAdresse.Length == 0)
			{
				nyAdresse = "http://" + addr;
				nyAdresse = GetNewAddress(nyAdresse);
				if (nyAdresse.Length == 0)
				{
					nyAdresse = addr;
				}
				else
				{
					fileIO.WriteAddress4Registrering(appPath, nyAdresse);
				}
			}
			// Whichever host was chosen, addr now holds a full http URL with the path in addr1
			// appended.
			addr = "http://" + nyAdresse + addr1;

			TDLicenseControl();
			ReadTunnDocdat();


			// Placeholder objects so the handlers have a tunnel and lists to work on before any
			// project is opened.
			tmpTunnel = new TunnDoc.Tunnel();
			tmpTunnel.tunnelGeometryList = new TunnDoc.TunnelGeometryList();
			currentScrollChainage = new TunnDoc.ScrollChainage();
			tunnelGeometryList = new TunnDoc.TunnelGeometryList();

			PrepareDropDownMenues();

			TabProjectManagementEnabled(false);
			CreateTunnelButtonsVisible(false);

			// Set default settings for directory and file names
			appdir = "";
			tempdir = "";
			projectPath = "";
			outputpath = "";
			// Set default settings for DXF export
			NameJoint = "JOINT";
			NameStrikeDip = "STRIKE-DIP";
			NameZone = "ZONE";

			// Sets the initial display settings 
			showDetails = false;
			chkQ.Checked = true;
			chkComments.Checked = true;
			chkRockDescription.Checked = true;

			geologyInfo = new TunnDocExport.DXFGeology();

			ShowDetails();

			SetDefaultLayerNames();
			SetDefaultValues();

			ShowGetTunnelData(false);
			EnableExport(false);

			// Initialize declarations
			fromChainage = 0;
			toChainage = 0;
			startChainage = 0;
			endChainage = 0;
			project = null;
			// These overwrite the empty appdir and tempdir set earlier with the working directory
			// and the TEMP environment variable.
			appdir = System.Environment.CurrentDirectory;
			tempdir = System.Environment.GetEnvironmentVariable("TEMP");

			projectSecuringClasses = new ArrayList();

			ReadGlobalLists();
		}

		private void GeneratePaperSizes()
		{
			// set default values of paper sizes
			cmbPaperSize.Items.Add("A4 Rotated");
			cmbPaperSize.Items.Add("A3 Rotated");
			cmbPaperSize.Items.Add("A2 Rotated");
			cmbPaperSize.Items.Add("A1 Rotated");
			cmbPaperSize.Items.Add("A0 Rotated");
		}


		private void menuProjectNew_Click(object sender, System.EventArgs e)
		{
			// The project starts with an empty ID; SaveProjectAs assigns one from the chosen
			// directory.
			project = new TunnDoc.Project("", "", "", mappingMethod, fileIO.FileVersion);
			tunnelGeometryListTunnels = new TunnelGeometryListForTunnels();

			TabProjectManagementEnabled(true);
			PrepareDefinitionOfNewTunnel();
			// PrepareDefinitionOfNewTunnel reads project.ProjectId, so project must be created
			// before that call.
			project.tunnelList.firstTunnel = null;

			CreateProjectSecuringClassesHelper();

			ShowProjectInfo();
			ShowAvailableTunnels();
			ShowChematicTunnelInput();
			ShowTunnelGeometryInput();

			ShowSecuringClasses();
		}

		private void menuProjectOpen_Click(object sender, System.EventArgs e)
		{
			// OpenProject leaves project unchanged when the dialog is cancelled, so this check
			// only returns early if no project had been loaded before.
			OpenProject();
			if (project == null)
			{
				return;
			}
			ClearSecuringEquipmentLists();

			TabProjectManagementEnabled(true);
			ShowProjectInfo();
			ShowAvailableTunnels();
			ShowChematicTunnelInput();
			ShowTunnelGeometryInput();

			ShowSecuringClasses();

			// No tunnel is selected after opening; picking one in cmbTunnel sets currentTunnel
			// again.
			currentTunnel = null;
		}

		private void menuProjectSave_Click(object sender, System.EventArgs e)
		{
			SaveProject();
		}
		private void menuProjectSaveAs_Click(object sender, System.EventArgs e)
		{
			SaveProjectAs();
		}
		private void menuProjectExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void tabProjectManagement_Click(object sender, System.EventArgs e)
		{
			cmdDelete.Enabled = false;
			// With no tunnels yet, an unsaved project is saved first so the new tunnel gets a real
			// project ID; otherwise the tunnel page is reset and the list of tunnels is shown.
			if (tabProjectManagement.SelectedIndex == TAB_PROJECTMANAGEMENT_TUNNELS)
			{
				if (project.tunnelList.firstTunnel == null)
				{
					if (project.ProjectId.Length == 0)
					{
						SaveProjectAs();
					}
					PrepareDefinitionOfNewTunnel();
				}
				else
				{
					rbtnChematicTunnel.Checked = false;
					rbtnTunnelGeometry.Checked = false;
					ShowChematicTunnelInput();
					ShowTunnelGeometryInput();

					ClearTunnelData();
					ShowAvailableTunnels();
					ShowGetTunnelData(true);
					// Export is offered only when a tunnel is selected and regOK holds; the export
					// combo then preselects that tunnel.
					if (currentTunnel != null && regOK)
					{
						cmbTunnel2Export.SelectedIndex = cmbTunnel2Export.Items.IndexOf(currentTunnel.TunnelNumber);
						cmdCreateCSV.Enabled = true;
						cmdCreateDXF.Enabled = true;
					}
					else
					{
						cmdCreateCSV.Enabled = false;
						cmdCreateDXF.Enabled = false;
					}
				}
			}
			if (tabProjectManagement.SelectedIndex == TAB_PROJECTMANAGEMENT_SECURING)
			{
				ShowDefineNewSecuringEquipment(false);

				lblSecuringDisabled.Visible = false;
				// In test-license mode the securing definition tab is disabled and a notice is
				// shown instead.
				if (testlisens)
				{
					tabSecuringDefine.Enabled = false;
					lblSecuringClasses.Text = "";
					lblSecuringDisabled.Visible = true;
				}
			}
			if (tabProjectManagement.SelectedIndex == TAB_PROJECTMANAGEMENT_EXPORT)
			{
				ShowGetTunnelData(true);
			}

			// Every time the rock tab is selected, all its controls are hidden and a
			// not-implemented label is shown.
			if (tabProjectManagement.SelectedIndex == TAB_PROJECTMANAGEMENT_ROCK)
			{
				HideRockManagement();
				lblRockManagementNotImplemented.Visible = true;
			}
		}

		private void HideRockManagement()
		{
			lstGlobalRockList.Visible = false;
			lstProjectRockList.Visible = false;
			lblGlobalList.Visible = false;
			lblProjectList.Visible = false;
			rbtnRockColor.Visible = false;
			rbtnRockGrainSize.Visible = false;
			rbtnRockStrength.Visible = false;
			rbtnRockStructure.Visible = false;
			rbtnRockType.Visible = false;
			rbtnWeatheringDegree.Visible = false;
			cmdAddToProjectRockList.Visible = false;
			cmdRemoveFromProjectRockList.Visible = false;
			cmdCopyToGlobalList.Visible = false;
			cmdAddAllToProjectRockList.Visible = false;
			cmdRemoveAllFromProjectRockList.Visible = false;
			cmdAddNew2RockGlobalList.Visible = false;
			cmdAddNew2RockProjectList.Visible = false;
			cmdDeleteFromRockGlobalList.Visible = false;
			cmdDeleteFromRockProjectList.Visible = false;
		}

		private void txtProjectName_TextChanged(object sender, System.EventArgs e)
		{
			project.Name = txtProjectName.Text;
		}

		private void txtProjectLocation_TextChanged(object sender, System.EventArgs e)
		{
			project.Location = txtProjectLocation.Text;
		}

		private void cmbTunnel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Loads the chosen tunnel: its geometry list becomes the working list, it is sorted by
			// chainage through the context-menu handler, and its fields and profiles are shown.
			tunnelname = cmbTunnel.SelectedItem.ToString();
			currentTunnel = FindTunnel(tunnelname);
			tunnelGeometryList = currentTunnel.tunnelGeometryList;
			contextmenuTunnelGeometrySortAscending_Click(null, null);
			ShowParentTunnelData();
			cmbTunnelUsage.SelectedIndex = currentTunnel.TunnelUsageIndex;

			// Reads First.isChematic, so the tunnel's geometry list must hold at least one
			// profile.
			ChematicTunnel(currentTunnel.tunnelGeometryList.First.isChematic);
			ShowChematicTunnelInput();
			ShowTunnelGeometryInput();
			ShowTunnelGeometry();
			cmdDelete.Enabled = true;

			// The tunnel type is fixed once a tunnel exists, so both type buttons stay disabled
			// while an existing tunnel is shown.
			rbtnChematicTunnel.Enabled = false;
			rbtnTunnelGeometry.Enabled = false;
		}

		private void cmbTunnelUsage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is kept even without a current tunnel, so a tunnel created later receives
			// it.
			tunnelUsageIndex = cmbTunnelUsage.SelectedIndex;
			if (currentTunnel != null)
			{
				currentTunnel.TunnelUsageIndex = tunnelUsageIndex;
			}
		}

		private void rbtnChematicTunnel_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtnChematicTunnel.Checked)
			{
				ShowChematicTunnelInput();
				if (tgHelper != null)
				{
					tgHelper.isChematic = true;
				}
				cmdCreateTunnel.Enabled = true;
			}
		}

		private void rbtnTunnelGeometry_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtnTunnelGeometry.Checked)
			{
				ShowTunnelGeometryInput();
				tgHelper.isChematic = false;
				cmdCreateTunnel.Enabled = true;
				// The button is enabled and then at once set to minGeometryOK, so only the second
				// assignment has any effect.
				cmdCreateTunnel.Enabled = minGeometryOK;
			}
		}

		private void txtParentTunnel_TextChanged(object sender, System.EventArgs e)
		{
			parentTunnel = txtParentTunnel.Text;

			if (currentTunnel != null)
			{
				currentTunnel.ChildTo = parentTunnel;
			}
		}

		private void txtParentChainage_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (txtParentChainage.Text.Length > 0)
				{
					// An empty box counts as chainage 0; text that is not a number shows a message
					// and leaves the stored value unchanged.
					parentChainage = Convert.ToDouble(txtParentChainage.Text);
				}
				else
				{
					parentChainage = 0;
				}
				if (currentTunnel != null)
				{
					currentTunnel.ParentChainage = parentChainage;
				}
			}
			catch (FormatException)
			{
				MessageBox.Show("Parent chainage must be a number.");
			}
		}

		private void txtStartChainage_TextChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void txtEndChainage_TextChanged(System.Object sender, System.EventArgs e)
		{
		}

		private void txtTunnelHeight_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				double h = 0;
				if (txtTunnelHeight.Text.Length > 0)
				{
					h = Convert.ToDouble(txtTunnelHeight.Text);
					// The tunnel height may not be below the tunnel's RightWallLength; a rejected
					// or empty entry leaves tunnelHeight and the tunnel unchanged.
					if (currentTunnel != null && currentTunnel.RightWallLength > h)
					{

						MessageBox.Show("Tunnel Height must be greater than or equal to" + currentTunnel.RightWallLength.ToString());
						return;
					}
					tunnelHeight = h;
					if (currentTunnel != null)
					{
						currentTunnel.Height = tunnelHeight;
					}

				}
			}
			catch (FormatException)
			{
				MessageBox.Show("Tunnel Height must be a number.");
			}
		}

		private void txtWallHeight_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				double wh = 0;
				if (txtWallHeight.Text.Length > 0)
				{
					wh = Convert.ToDouble(txtWallHeight.Text);
					// The mirror check of the height handler: the wall height may not exceed the
					// tunnel's Height.
					if (currentTunnel != null && currentTunnel.Height < wh)
					{
						MessageBox.Show("Wall Height must be less than or equal to" + currentTunnel.Height.ToString());
						return;
					}
					wallHeight = wh;
					if (currentTunnel != null)
					{
						currentTunnel.RightWallLength = wallHeight;
					}

				}
			}
			catch (FormatException)
			{
				MessageBox.Show("Wall Height must be a number.");
			}
		}

		private void txtRoofWidth_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (txtRoofWidth.Text.Length > 0)
				{
					// The sign is dropped, so an entry of -8 is stored as a roof width of 8.
					roofWidth = Math.Abs(Convert.ToDouble(txtRoofWidth.Text));
					if (currentTunnel != null)
					{
						currentTunnel.RoofWidth = roofWidth;
					}
				}
			}
			catch (FormatException)
			{
				MessageBox.Show("Roof Width must be a number.");
			}
		}

		private void cmdNew_Click(object sender, System.EventArgs e)
		{
			PrepareDefinitionOfNewTunnel();
		}

		private void cmdCreateTunnel_Click(object sender, System.EventArgs e)
		{
			if (AreTunnelFieldsEmpty())
			{
				return;
			}

			// Are the fields not empty?
			tunnelGeometryList = currentTunnel.tunnelGeometryList;
			// The list was taken from the placeholder tunnel just above, before currentTunnel is
			// replaced, so the profiles entered in the grid carry over; wallHeight is passed for
			// both wall values.
			currentTunnel = new TunnDoc.Tunnel(txtTunnelID.Text, project.ProjectId, wallHeight, wallHeight, roofWidth, tunnelHeight, startChainage, endChainage, tunnelUsageIndex);
			currentTunnel.Description = "";
			if (rbtnChematicTunnel.Checked)
			{
				// Create new TunnelGeometry element
				TunnDoc.TunnelGeometry tgChematic = new TunnDoc.TunnelGeometry();
				// For the generated type, one profile is built at the start chainage from the
				// entered dimensions.
				tgChematic.ChainageNo = startChainage;
				tgChematic.VederlagHeight = wallHeight;

				tgChematic.PointsCL.Y = 0;
				tgChematic.PointsCL.X = 0;
				tgChematic.VLLeft.Y = 0;
				// The roof ends lie half the roof width either side of the centre line and the
				// wall bases lie LeftWallLength further out: a roof width of 8 and a
				// LeftWallLength of 5 give -4, -9, 4 and 9.
				tgChematic.VLLeft.X = -currentTunnel.RoofWidth / 2;
				tgChematic.BLLeft.Y = 0;
				tgChematic.BLLeft.X = tgChematic.VLLeft.X - currentTunnel.LeftWallLength;
				tgChematic.VLRight.Y = 0;
				tgChematic.VLRight.X = currentTunnel.RoofWidth / 2;
				tgChematic.BLRight.Y = 0;
				tgChematic.BLRight.X = tgChematic.VLRight.X + currentTunnel.LeftWallLength;

				// calculate local coordinates for the points 
				tgChematic.CalculateLocalCoordinates();
				// of the geometrylist
				tunnelGeometryList.InsertTunnelGeometry(tgChematic);

			}

			// The list is tagged with the tunnel number and project ID before it is attached to
			// the tunnel and added to the collection that is written on save.
			tunnelGeometryList.TunnelID = currentTunnel.TunnelNumber;
			tunnelGeometryList.ProjectID = project.ProjectId;
			currentTunnel.tunnelGeometryList = tunnelGeometryList;
			tunnelGeometryListTunnels.InsertTunnelGeometry(tunnelGeometryList);

			project.tunnelList.insertTunnel(currentTunnel);

			CreateTunnelButtonsVisible(false);
			StartAndEndChainageEnabled(false);
			ManageTunnelButtonsEnabled(true);

			NewTunnelIDVisible(false);
			ShowAvailableTunnels();
			// Selecting the new tunnel in the combo runs cmbTunnel_SelectedIndexChanged, which
			// reloads and shows it.
			cmbTunnel.SelectedIndex = cmbTunnel.FindString(currentTunnel.TunnelNumber);
			rbtnChematicTunnel.Enabled = false;
			rbtnTunnelGeometry.Enabled = false;
		}

		private void cmdCancelCreateTunnel_Click(object sender, System.EventArgs e)
		{
			ClearTunnelData();
			CreateTunnelButtonsVisible(false);
			StartAndEndChainageEnabled(false);
			ManageTunnelButtonsEnabled(true);
			NewTunnelIDVisible(false);
		}

		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			// The geometry list is removed from the collection by tunnel number and the tunnel
			// from the project, then the working list is replaced with an empty one.
			tunnelGeometryListTunnels.DeleteTunnelGeometry(currentTunnel.TunnelNumber);
			project.tunnelList.deleteTunnel(currentTunnel);
			tunnelGeometryList = new TunnDoc.TunnelGeometryList();
			currentTunnel = null;

			ClearTunnelData();
			ShowAvailableTunnels();
			ShowTunnelGeometryInput();
			cmdDelete.Enabled = false;
		}

		private void CreateTunnelButtonsVisible(bool mode)
		{
			cmdCreateTunnel.Visible = mode;
			cmdCancelCreateTunnel.Visible = mode;
		}

		private void ManageTunnelButtonsEnabled(bool mode)
		{
			cmdDelete.Enabled = mode;
			cmdNew.Enabled = mode;
		}

		/// <summary>
		/// A tunnel ID and both chainages are always required; the three dimension boxes are
		/// required only for the generated type.
		/// </summary>
		private bool AreTunnelFieldsEmpty()
		{

			// Checks if any of the fields are empty, and returns true if so.

			bool retVal = false;

			if (txtTunnelID.Text == "" || txtStartChainage.Text == "" || txtEndChainage.Text == "")
			{
				retVal = true;
			}


			if (rbtnChematicTunnel.Checked)
			{
				if (txtWallHeight.Text == "" || txtRoofWidth.Text == "" || txtTunnelHeight.Text == "")
				{
					retVal = true;
				}

			}
			return retVal;
		}

		private void ClearTunnelData()
		{
			txtParentChainage.Text = "";
			txtParentTunnel.Text = "";
			txtStartChainage.Text = "";
			txtEndChainage.Text = "";
			txtTunnelID.Text = "";
			cmbTunnelUsage.SelectedIndex = -1;
			cmbTunnel2Export.SelectedIndex = -1;
			ClearChematicTunnelData();
			ClearTunnelGeometry();
			tabProjectManagement.TabIndex = 0;
		}

		private void ClearChematicTunnelData()
		{
			txtRoofWidth.Text = "";
			txtTunnelHeight.Text = "";
			txtWallHeight.Text = "";
		}

		private void ClearTunnelGeometry()
		{
			currentScrollChainage.FromChainage = 0;
			currentScrollChainage.ToChainage = 0;
			dgwGeometry.Rows.Clear();
			drawPanel.Invalidate();
			txtscrollChainageTo.Text = "";
			txtscrollChainageFrom.Text = "";
			txtscrollChainageTo.Visible = false;
			txtscrollChainageFrom.Visible = false;
		}

		private void StartAndEndChainageEnabled(bool mode)
		{
			txtStartChainage.Enabled = mode;
			txtEndChainage.Enabled = mode;
		}

		/// <summary>
		/// Resets the tunnel page for a new tunnel and sets up a placeholder currentTunnel with an
		/// empty number, whose geometry list collects the profiles typed into the grid until
		/// cmdCreateTunnel_Click takes it over.
		/// </summary>
		private void PrepareDefinitionOfNewTunnel()
		{
			tgHelper = new TunnDoc.TunnelGeometry();
			tgHelper.isChematic = false;
			NewTunnelIDVisible(true);
			CreateTunnelButtonsVisible(true);
			StartAndEndChainageEnabled(false);
			ClearTunnelData();
			rbtnChematicTunnel.Checked = false;
			rbtnTunnelGeometry.Checked = false;
			// Clearing and then setting the geometry button makes it change to checked, so its
			// CheckedChanged handler runs even if it was already checked.
			rbtnTunnelGeometry.Checked = true;
			ShowChematicTunnelInput();
			ShowTunnelGeometryInput();
			ManageTunnelButtonsEnabled(false);
			cmdCreateTunnel.Enabled = false; // Shall be true again when minimum geometry values are entered.

			// Uses project.ProjectId, so a project must exist before this runs.
			currentTunnel = new TunnDoc.Tunnel("", project.ProjectId, 0, 0, 0, 0, 0, 0, 0);
			currentTunnel.Description = "";
			currentTunnel.tunnelGeometryList = new TunnDoc.TunnelGeometryList();
			currentTunnel.tunnelGeometryList.ProjectID = project.ProjectId;
			tunnelGeometryList = new TunnDoc.TunnelGeometryList();
		}

		private void ShowChematicTunnelInput()
		{
			bool isChematic = rbtnChematicTunnel.Checked;
			txtWallHeight.Visible = isChematic;
			txtRoofWidth.Visible = isChematic;
			txtTunnelHeight.Visible = isChematic;
			lblWallHeight.Visible = isChematic;
			lblRoofWidth.Visible = isChematic;
			lblTunnelHeight.Visible = isChematic;
		}

		private void ShowTunnelGeometryInput()
		{
			bool isTunnelGeometry = rbtnTunnelGeometry.Checked;

			dgwGeometry.Visible = isTunnelGeometry;
		}

		private void NewTunnelIDVisible(bool mode)
		{
			txtTunnelID.Visible = mode;
			cmbTunnel.Visible = !mode;
		}

		/// <summary>
		/// Loads the project from the directory of the chosen file, rebuilds the geometry
		/// collection from its tunnels, reloads the project securing classes and sets up both bolt
		/// lists.
		/// </summary>
		private void OpenProject()
		{
			OpenFileDialog OpenProject = new OpenFileDialog();

			OpenProject.Multiselect = false;
			OpenProject.Title = "Select a TunnDoc project to open";
			// The filter only matches a file named td.td; the project is the directory that holds
			// it.
			OpenProject.Filter = "TunnDoc project|td.td";
			if (OpenProject.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			if (OpenProject.FileName != "")
			{
				ClearTunnelData();
				path = OpenProject.FileName;
				projectPath = FilePath2DirectoryPath(path);
				FileIO tmpIO = new FileIO();
				project = tmpIO.ReadProject(projectPath);
				tunnelGeometryListTunnels = new TunnelGeometryListForTunnels();
				// The loop variable is a local, so the form's currentTunnel field is not changed
				// here.
				for (TunnDoc.Tunnel currentTunnel = project.tunnelList.firstTunnel; currentTunnel != null; currentTunnel = currentTunnel.nextTunnel)
				{
					tunnelGeometryListTunnels.InsertTunnelGeometry(currentTunnel.tunnelGeometryList);
				}
				CreateProjectSecuringClassesHelper();

				projectSecuringClasses.Clear();
				tmpIO.ReadUserdefinedSecuringClasses(projectSecuringClasses, projectPath);


				// Available bolts come from bolt.txt next to the executable, while project bolts
				// come from the project directory.
				string tmpPath = Path.Combine(appPath, "bolt.txt");
				availableBolts = tmpIO.LoadAvailableBolts(tmpPath);

				tmpPath = Path.Combine(projectPath, "projectbolts.td");
				projectBolts = tmpIO.LoadProjectBolts(tmpPath);

				RemoveProjectBoltsFromAvailableBoltList();
			}
		}

		private void SaveProjectAs()
		{
			SaveFileDialog SaveProject = new SaveFileDialog();

			SaveProject.Title = "Select location to create a TunnDoc project directory";
			SaveProject.Filter = "TunnDoc project|td.td";
			if (SaveProject.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			if (SaveProject.FileName != "")
			{
				path = SaveProject.FileName;
				projectPath = FilePath2DirectoryPath(path);

				// The project ID is derived from the chosen directory, and every tunnel's TunnelId
				// is rebuilt from it.
				project.ProjectId = ProjectDirectoryPath2ProjectID(projectPath);

				TunnDoc.Tunnel iAMATunnel = project.tunnelList.firstTunnel;
				while (iAMATunnel != null)
				{
					// For example, project ID P1 and tunnel number T2 give the TunnelId P1-T2.
					iAMATunnel.TunnelId = project.ProjectId + "-" + iAMATunnel.TunnelNumber;
					iAMATunnel.tunnelGeometryList.ProjectID = project.ProjectId;
					iAMATunnel = iAMATunnel.nextTunnel;
				}

				ShowProjectInfo();
				// If the dialog is cancelled the ID stays empty and nothing is written.
				this.SaveProject();
			}
		}

		private void SaveProject()
		{

			// An unsaved project goes through SaveProjectAs, which calls back here once it has set
			// an ID.
			if (project.ProjectId.Length == 0)
			{
				SaveProjectAs();
				return;
			}

			// Each tunnel's current geometry list is passed to the collection again before
			// writing, so it holds the lists as they are now.
			for (TunnDoc.Tunnel currentTunnel = project.tunnelList.firstTunnel; currentTunnel != null; currentTunnel = currentTunnel.nextTunnel)
			{
				tunnelGeometryListTunnels.InsertTunnelGeometry(currentTunnel.tunnelGeometryList);
			}

			// LicensePath is set before WriteProject; the project, geometry, securing classes and
			// both bolt lists are then written into the project directory.
			fileIO.LicensePath = appPath;
			fileIO.WriteProject(project, projectPath);
			fileIO.WriteGeometry(tunnelGeometryListTunnels, projectPath);
			fileIO.WriteUserdefinedSecuringClasses(projectSecuringClasses, projectPath);
			string tmpPath = Path.Combine(projectPath, "projectbolts.td");
			fileIO.WriteBolts(projectBolts, tmpPath);
			tmpPath = Path.Combine(projectPath, "availablebolts.td");
			fileIO.WriteBolts(availableBolts, tmpPath);
		}

		private void ShowProjectInfo()
		{

			// Shows project information in the Project ID and Project Name fields.

			txtProjectID.Text = project.ProjectId;
			txtProjectName.Text = project.Name;
			txtProjectLocation.Text = project.Location;
		}

		/// <summary>
		/// Both combos get the tunnel numbers in linked-list order, and the export chainage fields
		/// and labels are reset.
		/// </summary>
		private void ShowAvailableTunnels()
		{
			// Shows available tunnels in the drop-down menues
			// for the Geometry and Export tabs

			string showtunnelname = "";

			cmbTunnel.Items.Clear();
			cmbTunnel.Text = "Select tunnel";

			cmbTunnel2Export.Items.Clear();
			cmbTunnel2Export.Text = "Select tunnel";

			txtFromChainage.Text = "";
			txtToChainage.Text = "";

			lblFromChainage.Text = "From chainage";
			lblToChainage.Text = "To chainage";

			for (TunnDoc.Tunnel currentTunnel = project.tunnelList.firstTunnel; currentTunnel != null; currentTunnel = currentTunnel.nextTunnel)
			{
				showtunnelname = currentTunnel.TunnelNumber;
				cmbTunnel.Items.Add(showtunnelname);
				cmbTunnel2Export.Items.Add(showtunnelname);
			}
			NewTunnelIDVisible(false);
		}

		/// <summary>
		/// Copies the current tunnel's start and end chainage into the fields and into the labels
		/// of the export page.
		/// </summary>
		private void ShowMinMaxChainageValue()
		{
			if (currentTunnel != null)
			{
				startChainage = currentTunnel.StartChainage;
				endChainage = currentTunnel.EndChainage;

				lblFromChainage.Text = "From chainage " + startChainage.ToString();
				lblToChainage.Text = "To chainage " + endChainage.ToString();
				txtStartChainage.Text = currentTunnel.StartChainage.ToString();
				txtEndChainage.Text = currentTunnel.EndChainage.ToString();
			}
		}

		private void ShowParentTunnelData()
		{
			txtParentTunnel.Text = currentTunnel.ChildTo;
			txtParentChainage.Text = currentTunnel.ParentChainage.ToString();
		}

		/// <summary>
		/// For the generated type, the three dimension boxes are filled. Otherwise the grid is
		/// rebuilt with one row per profile, and the chainage range, scroll range and drawing are
		/// updated.
		/// </summary>
		private void ShowTunnelGeometry()
		{
			// Shows the tunnel geometry of the current tunnel.

			if (currentTunnel.tunnelGeometryList.First.isChematic)
			{
				txtRoofWidth.Text = currentTunnel.RoofWidth.ToString();
				txtWallHeight.Text = currentTunnel.LeftWallLength.ToString();
				txtTunnelHeight.Text = currentTunnel.Height.ToString();
			}
			else
			{
				// userInput stays false while the grid is filled so the cell-change handler does
				// not treat these writes as edits.
				userInput = false;
				ClearChematicTunnelData();
				dgwGeometry.SelectAll();
				dgwGeometry.Rows.Clear();

				int i = 0;
				int j = 0;

				int k = 0;
				// The profiles are counted first so that all rows can be inserted in one call.
				TunnDoc.TunnelGeometry tmpHelper = currentTunnel.tunnelGeometryList.First;
				while (tmpHelper != null)
				{
					k++;
					tmpHelper = tmpHelper.Next;
				}
				tmpHelper = currentTunnel.tunnelGeometryList.First;
				dgwGeometry.Rows.Insert(0, k);
				while (tmpHelper != null)
				{
					j = 0;
					// Column 0 holds the chainage, and columns 3 to 6 hold BLLeft, VLLeft, VLRight
					// and BLRight X; dgwGeometry_CellValueChanged uses the same layout.
					dgwGeometry[j, i].Value = tmpHelper.ChainageNo;
					j++;
					j++;
					j++;
					dgwGeometry[j, i].Value = tmpHelper.BLLeft.X;
					j++;
					dgwGeometry[j, i].Value = tmpHelper.VLLeft.X;
					j++;
					dgwGeometry[j, i].Value = tmpHelper.VLRight.X;
					j++;
					dgwGeometry[j, i].Value = tmpHelper.BLRight.X;
					i++;
					tmpHelper = tmpHelper.Next;
				}
				// Edits are accepted again only after every row has been written.
				userInput = true;
				txtscrollChainageFrom.Visible = true;
				txtscrollChainageTo.Visible = true;
				FindMinMaxChainage();
				FindCurrentScrollChainage();
				drawPanel.Invalidate();
			}
		}

		private TunnDoc.Tunnel FindTunnel(string tunnelnumber)
		{
			return project.tunnelList.findTunnelNumber(tunnelnumber);
		}

		/// <summary>
		/// Writes a grid edit into tgHelper and stores the profile in the current tunnel's list
		/// once all four x values are non-zero.
		/// </summary>
		private void dgwGeometry_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (!userInput)
			{
				return;
			}
			try
			{
				double value = 0;
				if (dgwGeometry.CurrentCell != null)
				{
					// Non-numeric input throws FormatException. It is caught silently below and
					// the geometry check still runs. Mono reads the cells of the grid's new row as
					// empty until their edit ends; a copy of the cell reads the value just stored.
					value = Convert.ToDouble(dgwGeometry.CurrentCell.Value ?? ((DataGridViewCell)dgwGeometry.CurrentCell.Clone()).Value);
				}
				// A negative chainage shows an error and returns at once, skipping the checks and
				// the redraw below.
				if (e.ColumnIndex == 0 && dgwGeometry.CurrentCell != null)
				{
					if (value < 0)
					{
						MessageBox.Show("Chainage values must be 0 or greater", "Input error");
						return;
					}
					tgHelper.ChainageNo = value;
				}
				// Check if the left wall base x coordinate is negative
				else if (e.ColumnIndex == 3 && dgwGeometry.CurrentCell != null)
				{
					// The left-hand columns must hold negative values and the right-hand ones
					// positive values.
					if (Math.Sign(value) < 0)
					{
						tgHelper.BLLeft.X = value;
					}
					else
					{
						// A value with the wrong sign is written back negated, which raises this
						// event again with the corrected value; typing 4 in column 3 first writes
						// -4, and the second pass stores BLLeft.X = -4.
						dgwGeometry.CurrentCell.Value = value * -1;
					}
				}
				else if (e.ColumnIndex == 4 && dgwGeometry.CurrentCell != null)
				{
					if (Math.Sign(value) < 0)
					{
						tgHelper.VLLeft.X = value;
					}
					else
					{
						dgwGeometry.CurrentCell.Value = value * -1;
					}
				}
				else if (e.ColumnIndex == 5 && dgwGeometry.CurrentCell != null)
				{
					if (Math.Sign(value) > 0)
					{
						tgHelper.VLRight.X = value;
					}
					else
					{
						dgwGeometry.CurrentCell.Value = value * -1;
					}
				}
				else if (e.ColumnIndex == 6 && dgwGeometry.CurrentCell != null)
				{
					if (Math.Sign(value) > 0)
					{
						tgHelper.BLRight.X = value;
					}
					else
					{
						dgwGeometry.CurrentCell.Value = value * -1;
					}
				}
			}
			catch (FormatException)
			{
			}
			// The profile counts as complete only when all four x values are non-zero.
			if (tgHelper.ChainageNo.ToString().Length > 0 &&
				tgHelper.BLLeft.X != 0 &&
				tgHelper.BLRight.X != 0 &&
				tgHelper.VLLeft.X != 0 &&
				tgHelper.VLRight.X != 0)
			{
				// calculate local coordinates
				tgHelper.CalculateLocalCoordinates();

				// Check if geometry already exists
				if (currentTunnel.tunnelGeometryList.FindGeometry(tgHelper) == "")
				{
					// A profile not yet in the list is inserted; after a chainage edit it is
					// removed and inserted again, and otherwise the stored profile is updated.
					currentTunnel.tunnelGeometryList.InsertTunnelGeometry(tgHelper);
				}
				else if (e.ColumnIndex == 0)
				{
					currentTunnel.tunnelGeometryList.DeleteGeometry(tgHelper);
					currentTunnel.tunnelGeometryList.InsertTunnelGeometry(tgHelper);
				}
				// Update geometry
				else
				{

					currentTunnel.tunnelGeometryList.UpdateGeometry(tgHelper);
				}
				// A grid-defined tunnel can be created only once it has at least two profiles.
				if (currentTunnel.tunnelGeometryList.Amount > 1)
				{
					cmdCreateTunnel.Enabled = true;
				}
				else
				{
					cmdCreateTunnel.Enabled = false;
				}
				// A fresh helper starts the next profile, so the one just stored is not changed by
				// later edits.
				tgHelper = new TunnDoc.TunnelGeometry();
				tgHelper.isChematic = false;
				drawPanel.Invalidate();
			}
			geometrySorted = false;

			txtscrollChainageTo.Visible = true;
			txtscrollChainageFrom.Visible = true;
			editGeometry = false;
			FindMinMaxChainage();
			FindCurrentScrollChainage();
			drawPanel.Invalidate();
		}

		/// <summary>
		/// Compares cell values as numbers, so the grid sorts numerically; equal values return 1,
		/// and an empty cell converts to 0.
		/// </summary>
		private void dgwGeometry_SortCompare(object sender, System.Windows.Forms.DataGridViewSortCompareEventArgs e)
		{

			int sortResult = 0;
			double chainage1 = Convert.ToDouble(e.CellValue1);
			double chainage2 = Convert.ToDouble(e.CellValue2);
			if (chainage1 < chainage2)
			{
				sortResult = -1;
			}
			else
			{
				sortResult = 1;
			}
			e.SortResult = sortResult;
			e.Handled = true;
		}

		/// <summary>
		/// Points tgHelper at the profile of the row being entered, found by the chainage in its
		/// first column, so later edits in that row update that profile.
		/// </summary>
		private void dgwGeometry_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			TunnDoc.TunnelGeometry tgFound = new TunnDoc.TunnelGeometry();
			double r = 0;
			if (dgwGeometry.CurrentRow != null)
			{
				DataGridViewCell cc = dgwGeometry.CurrentRow.Cells[0];
				if (cc.Value != null)
				{
					if (cc.Value.ToString().Length > 0)
					{
						r = Convert.ToDouble(cc.Value);
						if (currentTunnel != null)
						{
							// When there is no current tunnel, tgFound keeps the new empty profile
							// created above, and that profile becomes the helper.
							tgFound = currentTunnel.tunnelGeometryList.FindGeometry(r);
						}
						if (tgFound != null)
						{
							tgHelper = tgFound;
						}
						// Mono's grid enters its next new row by itself after the first commit in a
						// new row, which starts a fresh profile: a row whose chainage is not stored
						// yet gets a profile of its own with that chainage.
						else if (tgHelper.ChainageNo != r)
						{
							tgHelper = new TunnDoc.TunnelGeometry();
							tgHelper.isChematic = false;
							tgHelper.ChainageNo = r;
						}
					}
				}
				else
				{
					// Entering the chainage cell of a row without a chainage starts a fresh
					// profile.
					if (e.ColumnIndex == 0)
					{
						tgHelper = new TunnDoc.TunnelGeometry();
						tgHelper.isChematic = false;
					}
				}
			}
		}
	}
}
