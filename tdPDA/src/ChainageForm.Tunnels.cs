/*
 * Manages the tunnel and chainage input pages of the form: it validates, creates, updates and
 * deletes tunnels in the current project's tunnel list, and fills list views with tunnels,
 * chainages and observations. saveTunnel reads the text boxes, builds a TunnDoc.Tunnel and offers
 * it to insertTunnel. When that insert is refused it hands over to updateTunnel, which edits
 * currentTunnel in place. A successful insert makes the new tunnel current, clears the chainage,
 * Q-value and rock fields, resets the other current selections and opens the drawing page. Most
 * message boxes are bracketed by setting the shared formMessageBox flag true before and false
 * after, and the Q-value helpers compute and trim RQD*Jr*Jw/(Jn*Ja*SRF).
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TunnDocGeology
{
	/// <summary>
	/// An instance of this class enables its user to create, update and delete tunnels, chainages and observations.
	/// </summary>
	public partial class ChainageForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets it initial values.
		/// </summary>
		private void ChainageForm_Load(object sender, System.EventArgs e)
		{
			// Reads ProjectId without a null check, so a current project must already be chosen
			// before the form loads; both project id boxes get the same value, and the length box
			// starts at defaultChainageLength.
			projectIdTextBox.Text = projectForm.currentProject.ProjectId.ToString();
			parentProjectIdTextBox.Text = projectForm.currentProject.ProjectId.ToString();
			lengthTextBox.Text = defaultChainageLength.ToString();
		}
		/// <summary>
		/// Clears the current tunnel.
		/// </summary>
		private void emptyTunnel()
		{
			parentChainageTextBox.Text = "";
			parentTextBox.Text = "";
			tunnelTextBox.Text = "";
			heightTextBox.Text = "";
			leftWallTextBox.Text = "";
			tunnelDescriptionTextBox.Text = "";
			rightWallTextBox.Text = "";
			roofWidthTextBox.Text = "";
			txtTunnelStartChainage.Text = "";
			txtTunnelEndChainage.Text = "";
			// An index of -1 leaves no usage selected, which saveTunnel later rejects as a missing
			// usage.
			cmbTunnelUsage.SelectedIndex = -1;
		}
		/// <summary>
		/// Creates new tunnel if it does not exist, otherwise updates it.
		/// </summary>
		private void saveTunnel()
		{
			string tunnelProjectTunnelNumber = "";
			TunnDoc.Tunnel tempTunnel = new TunnDoc.Tunnel();
			// Without a project there is nothing to attach the tunnel to, so the project form is
			// shown and nothing is read from the fields.
			if (this.projectForm.currentProject == null)
			{
				projectForm.Show();
				MessageBox.Show("You must choose project to work with.","Error",MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				return;
			}
			
			// The geometry lookup key is the project id, a dash and the tunnel box text, e.g.
			// project 7 and tunnel "3" give "7-3"; when the id is empty IsTunnelIDGiven has
			// already shown its own message, so the return here is silent.
			if (IsTunnelIDGiven()) {
				tunnelProjectTunnelNumber = this.projectForm.currentProject.ProjectId.ToString() + "-" + tunnelTextBox.Text;
				tempTunnel.tunnelGeometryList = this.projectForm.xmlg.tunnelGeometryListTunnels.FindGeometry(tunnelProjectTunnelNumber);
			}
			else {
				return;
			}
			
			// Field validation runs only when the first geometry entry is schematic, because &&
			// short-circuits; otherwise empty or bad numbers surface through the FormatException
			// handler below.
			if (tempTunnel.tunnelGeometryList.First.isChematic && areTunnelFieldsEmpty())
				return;
			// The tunnel is built with the bare number typed in the box, not the prefixed key used
			// for the lookup above.
			tunnelProjectTunnelNumber = tunnelTextBox.Text;
			try
			{
				double leftWallLength = double.Parse(leftWallTextBox.Text);
				double height = double.Parse(heightTextBox.Text);
				// The right wall box is not read; both walls take the left wall length.
				double rightWallLength = leftWallLength;
				double roofWidth = double.Parse(roofWidthTextBox.Text);
				double startChainage = double.Parse(txtTunnelStartChainage.Text);
				double endChainage = double.Parse(txtTunnelEndChainage.Text);
				// Usage is checked only after every number has parsed, so a bad number is reported
				// before a missing usage.
				int tunnelUsage = cmbTunnelUsage.SelectedIndex;
				
				if (tunnelUsage == -1)
				{
					formMessageBox = true;
					MessageBox.Show("Please select tunnel usage", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
					formMessageBox = false;
					
					return;
				}
				
				TunnDoc.Tunnel t = new TunnDoc.Tunnel(tunnelProjectTunnelNumber, projectForm.currentProject.ProjectId,  leftWallLength, rightWallLength, roofWidth, height, startChainage, endChainage, tunnelUsage);
				// Parent and parent chainage are optional and set only when filled; all parsing
				// happens before insertTunnel, so a FormatException leaves the tunnel list
				// unchanged.
				if (parentTextBox.Text != "")
				{
					t.ChildTo = parentTextBox.Text;
				}
				if (parentChainageTextBox.Text != "")
				{
					t.ParentChainage = double.Parse(parentChainageTextBox.Text);
				}
				if (tunnelDescriptionLabel.Text != "")
				{	
					t.Description = tunnelDescriptionTextBox.Text;
				}
				

				// The insert result chooses between creating and updating; on false the new object
				// t is dropped and updateTunnel asks for confirmation and edits currentTunnel
				// instead.
				if (projectForm.currentProject.tunnelList.insertTunnel(t))
				{
					// Selections belonging to the previous tunnel are cleared so later chainage
					// and observation edits cannot attach to it.
					this.currentTunnel = t;
					emptyChainage();
					this.emptyValues();
					this.emptyRock();
					this.currentChainage = null;
					this.currentSegment = null;
					this.currentStrike = null;
					this.currentObservation = null;
					// The visible window starts at the tunnel's start chainage and spans 4 units,
					// e.g. start 120 gives 120 to 124.
					this.scrollChainage.FromChainage = this.currentTunnel.StartChainage; 
					this.scrollChainage.ToChainage = this.currentTunnel.StartChainage + 4;

					currentTunnel.tunnelGeometryList = this.projectForm.xmlg.tunnelGeometryListTunnels.FindGeometry(this.currentTunnel.TunnelId);
					// For a schematic geometry a symmetric profile is laid out on Y = 0 around a
					// centreline at the origin: VL points at half the roof width and BL points one
					// left wall length further out, e.g. roof 8 and wall 2 give BLLeft -6, VLLeft
					// -4, VLRight 4, BLRight 6.
					if (currentTunnel.tunnelGeometryList.First.isChematic)
					{
						currentTunnel.tunnelGeometryList.First.VederlagHeight = leftWallLength;
						currentTunnel.tunnelGeometryList.First.PointsCL.LocalY = 0;
						currentTunnel.tunnelGeometryList.First.PointsCL.LocalX = 0;

						currentTunnel.tunnelGeometryList.First.VLLeft.LocalY = 0;
						currentTunnel.tunnelGeometryList.First.VLLeft.LocalX = -this.currentTunnel.RoofWidth / 2;

						currentTunnel.tunnelGeometryList.First.BLLeft.LocalY = 0;
						currentTunnel.tunnelGeometryList.First.BLLeft.LocalX = currentTunnel.tunnelGeometryList.First.VLLeft.LocalX - this.currentTunnel.LeftWallLength;

						currentTunnel.tunnelGeometryList.First.VLRight.LocalY = 0;
						currentTunnel.tunnelGeometryList.First.VLRight.LocalX = this.currentTunnel.RoofWidth / 2;

						currentTunnel.tunnelGeometryList.First.BLRight.LocalY = 0;
						currentTunnel.tunnelGeometryList.First.BLRight.LocalX = currentTunnel.tunnelGeometryList.First.VLRight.LocalX + this.currentTunnel.LeftWallLength;
					}
					// Labels are initialised for the window just set before the drawing page is
					// shown.
					currentTunnel.Drawing.initializeChainageLabels(scrollChainage.FromChainage, scrollChainage.ToChainage, currentTunnel);
					pages.SelectedIndex = drawingPageIndex;
				}
				else
				{
					this.updateTunnel();
				}	
			}
			catch (FormatException)
			{
				formMessageBox = true;
				MessageBox.Show("Tunnel ID ,Child to and parent Chainage must be numbers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;
			}
		}
		/// <summary>
		/// Deletes the current tunnel.
		/// </summary>
		private void deleteTunnel()
		{
			// Both confirmations default to Cancel (Button2), so pressing Enter keeps the tunnel;
			// the second appears only when the tunnel has at least one chainage.
			if (this.currentTunnel != null)
			{
				formMessageBox = true;
				DialogResult res = MessageBox.Show("You are about to delete tunnel " + this.currentTunnel.TunnelId + ".\n Do you really want to delete it?", "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);	
				if (res == DialogResult.Cancel)
				{
					formMessageBox = false;
					return;
				}
				if (this.currentTunnel.chainageList.firstChainage != null)
				{
					res = MessageBox.Show("Tunnel has chainage.\n Do you really want to delete it?", "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
					if (res == DialogResult.Cancel)
					{
						formMessageBox = false;
						return;
					}
				}
				formMessageBox = false;
				// After removal the current tunnel, chainage and observation are cleared and the
				// tunnel list is rebuilt, so no view still points at the deleted tunnel.
				this.projectForm.currentProject.tunnelList.deleteTunnel(this.currentTunnel);
				this.currentTunnel = null;
				this.currentChainage = null;
				this.currentObservation = null;
				this.emptyTunnel();
				pages.SelectedIndex = showTunnelPageIndex;
				tunnelList();
			}
			else
			{
				formMessageBox = true;
				MessageBox.Show("You need to choose a tunnel first.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);	
				formMessageBox = false;
			}
		}
		/// <summary>
		/// Updates the current tunnel.
		/// </summary>
		private void updateTunnel()
		{
			if (this.currentTunnel != null)
			{
				formMessageBox = true;
				DialogResult res = MessageBox.Show("You are about to update tunnel: " + this.currentTunnel.TunnelId + ".\n Do you really want to update it?", "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
				if (res == DialogResult.Cancel)
				{
					formMessageBox = false;
					return;
				}
				// Only non-empty boxes overwrite values, so a blank box keeps the old value;
				// fields are assigned one by one, so a parse failure midway leaves the earlier
				// assignments applied.
				try
				{
					
					if (parentTextBox.Text != "")
					{
						currentTunnel.ChildTo = parentTextBox.Text;
					}
					if (parentChainageTextBox.Text != "")
					{
						currentTunnel.ParentChainage = double.Parse(parentChainageTextBox.Text);
					}
					if (heightTextBox.Text != "")
					{
						currentTunnel.Height = double.Parse(heightTextBox.Text);
					}
					if (leftWallTextBox.Text != "")
					{
						currentTunnel.LeftWallLength = double.Parse(leftWallTextBox.Text);
					}
					// The right wall length is again taken from the left wall box, keeping both
					// walls equal as in saveTunnel.
					if (leftWallTextBox.Text != "")
					{	
						currentTunnel.RightWallLength = double.Parse(leftWallTextBox.Text);
					}
					if (tunnelDescriptionTextBox.Text != "")
					{
						currentTunnel.Description = tunnelDescriptionTextBox.Text;
					}
					if (roofWidthTextBox.Text != "")
					{
						currentTunnel.RoofWidth = double.Parse(roofWidthTextBox.Text);
					}
					// Start chainage, end chainage and usage are not touched here, which is what
					// this message reports.
					MessageBox.Show("Tunnel updated except from start and end chainage.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
					formMessageBox = false;
				}
				catch (FormatException)
				{
					formMessageBox = true;
					MessageBox.Show("Parent Chainage og Parent ID must be numbers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
					formMessageBox = false;
				}
			}
			else
			{
				formMessageBox = true;
				MessageBox.Show("You need to choose a tunnel first.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);	
				formMessageBox = false;
			}
		}
		/// <summary>
		/// Fills list view with chosen project's tunnels.
		/// </summary>
		private void tunnelList()
		{
			
			// Clear removes the columns as well as the items, so the header column must be added
			// again on every refresh.
			tunnelListView.Clear();
			tunnelListView.Columns.Add(tunnelColumnHeader);
			tunnelColumnHeader.Text = "Click to see details";
			tunnelListView.FullRowSelect = true;
			tunnelListView.Location = new System.Drawing.Point(8, 64);
			tunnelListView.Size = new System.Drawing.Size(216, 176);
			tunnelListView.View = System.Windows.Forms.View.Details;
			// currentProject is dereferenced without a check; an empty list shows a single
			// placeholder row.
			if (this.projectForm.currentProject.tunnelList.firstTunnel == null)
			{
				string empty_projects = "No tunnels registered";
				tunnelListView.Items.Add(new ListViewItem(empty_projects));
			}
			else
			{
				// Each row of the returned array is one tunnel; column 0 is shown and column 3,
				// when non-empty, is appended in parentheses, e.g. "5" and "Access" give "Tunnel:
				// 5 (Access)".
				string[,] tunn = this.projectForm.currentProject.tunnelList.showTunnels();
				for (int i=0; i<tunn.GetLength(0);i++)
				{
					this.projectIdLabel.Text="Tunnels belongs to project: " + projectForm.currentProject.ProjectId.ToString() + " " + projectForm.currentProject.Name;
					string item = "Tunnel: ";
					item += tunn[i,0];
					if (tunn[i,3]!="")
					{
						item+=" (" + tunn[i,3] + ")";
					}
					tunnelListView.Items.Add(new ListViewItem(item));
				}
				// The button visibility is changed only when at least one tunnel exists.
				this.eraseButton.Visible = false;
				this.saveTunnelsButton.Visible = true;
			}
		}
		/// <summary>
		/// Shows the registered chainages of the tunnel.
		/// </summary>
		private void showTunnelDetails()
		{    
			// As in tunnelList, Clear drops the column, so it is re-added before any rows.
			tunnelDetailsListView.Clear();
			tunnelDetailsListView.Columns.Add(regChainageColumnHeader);
			tunnelDetailsListView.FullRowSelect = true;
			tunnelDetailsListView.Location = new System.Drawing.Point(8, 120);
			tunnelDetailsListView.Size = new System.Drawing.Size(224, 128);
			tunnelDetailsListView.View = System.Windows.Forms.View.Details;
			tunnelDetailsTextBox.Text = "No tunnel chosen";
			// The chainage navigation buttons are enabled whether or not a tunnel is chosen.
			btnNextChainage.Enabled = true;
			btnPreviousChainage.Enabled = true;
			if (this.currentTunnel != null)
			{	
				tunnelDetailsTextBox.Text = this.currentTunnel.toString();
				TunnDoc.Chainage ch = this.currentTunnel.chainageList.firstChainage;
				if (ch == null)
				{
					string empty ="No chainages registered";
					tunnelDetailsListView.Items.Add(new ListViewItem(empty));
				}
				// Walks the tunnel's chainage linked list from firstChainage through nextChainage,
				// one row per chainage, e.g. "Chainage: (10,14)".
				while (ch != null)
				{
					string item = "Chainage: (" + ch.FromChainage + ","+ ch.ToChainage + ")";
					tunnelDetailsListView.Items.Add(new ListViewItem(item));
					ch = ch.nextChainage;
				}
			}
			else
			{
				string t = "Choose tunnel to see chainage list";
				tunnelDetailsListView.Items.Add(new ListViewItem(t));
			}

		}
		/// <summary>
		/// Fills in all the fields with the current tunnel values.
		/// </summary>
		private void editTunnel()
		{
			if (this.currentTunnel != null)
			{
				// Fields are cleared first so values that are zero or empty stay blank instead of
				// showing the previous tunnel's data.
				emptyTunnel();
				tunnelTextBox.Text = this.currentTunnel.TunnelNumber;
				// Zero is treated as unset here, so a parent chainage or dimension of exactly 0 is
				// shown as an empty box.
				if (this.currentTunnel.ParentChainage != 0)
				{
					parentChainageTextBox.Text = this.currentTunnel.ParentChainage.ToString();
				}
				if (this.currentTunnel.ChildTo != "")
				{
					parentTextBox.Text = this.currentTunnel.ChildTo;
				}
				if (this.currentTunnel.LeftWallLength != 0)
				{
					leftWallTextBox.Text = this.currentTunnel.LeftWallLength.ToString();
				}
				if (this.currentTunnel.Height != 0)
				{
					heightTextBox.Text = this.currentTunnel.Height.ToString();
				}
				if (this.currentTunnel.RightWallLength != 0)
				{	
					rightWallTextBox.Text = this.currentTunnel.RightWallLength.ToString();
				}
				if (this.currentTunnel.RoofWidth != 0)
				{
					roofWidthTextBox.Text = this.currentTunnel.RoofWidth.ToString();
				}
				if (this.currentTunnel.Description != "")
				{
					tunnelDescriptionTextBox.Text = this.currentTunnel.Description;
				}
				// Chainages of 0 or more are shown with at most one decimal by the "0.#" format,
				// e.g. 12.34 shows as "12.3" and 12 as "12".
				if (this.currentTunnel.StartChainage >= 0)
				{
					txtTunnelStartChainage.Text = this.currentTunnel.StartChainage.ToString("0.#");
				}
				if (this.currentTunnel.EndChainage >= 0)
				{
					txtTunnelEndChainage.Text = this.currentTunnel.EndChainage.ToString("0.#");
				}
				
				this.cmbTunnelUsage.SelectedIndex = this.currentTunnel.TunnelUsageIndex;
			}
		}
		/// <summary>
		/// Checks if tunnel fields are empty.
		/// </summary>
		private bool areTunnelFieldsEmpty()
		{
			// Returns true at the first failed check, after one message and with the offending box
			// highlighted and focused; checks run in order id, height, left wall, roof width,
			// start, end, then start before end.
			if(!IsTunnelIDGiven())
			{
				return true;
			}
			
			// Height, wall length and roof width must be non-zero, while the chainages below only
			// need to be non-negative, so a start chainage of 0 passes.
			if (heightTextBox.Text == "" || double.Parse(heightTextBox.Text) == 0) {
				formMessageBox = true;
				MessageBox.Show("Tunnel's height missing.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;
				heightTextBox.BackColor = Color.MediumTurquoise;
				heightTextBox.Focus();
				return true;
			}
			if (leftWallTextBox.Text == "" || double.Parse(leftWallTextBox.Text) == 0) {
				formMessageBox = true;
				MessageBox.Show("Tunnel's left wall's length missing.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;
				rightWallTextBox.BackColor = Color.MediumTurquoise;
				rightWallTextBox.Focus();
				return true;
			}
			if (roofWidthTextBox.Text == "" || double.Parse(roofWidthTextBox.Text) == 0) {
				formMessageBox = true;
				MessageBox.Show("Tunnel's roof width missing.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;
				roofWidthTextBox.BackColor = Color.MediumTurquoise;
				roofWidthTextBox.Focus();
				return true;
			}
			
			if (txtTunnelStartChainage.Text == "" || double.Parse(txtTunnelStartChainage.Text) < 0) {
				formMessageBox = true;
				MessageBox.Show("Tunnel's start chainage is missing.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;
				txtTunnelStartChainage.BackColor = Color.MediumTurquoise;
				txtTunnelStartChainage.Focus();
				return true;
			}
			
			if (txtTunnelEndChainage.Text == "" || double.Parse(txtTunnelEndChainage.Text) < 0) {
				formMessageBox = true;
				MessageBox.Show("Tunnel's end chainage is missing.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;
				txtTunnelEndChainage.BackColor = Color.MediumTurquoise;
				txtTunnelEndChainage.Focus();
				return true;
			}
			
			// Start must be strictly below end, e.g. start 100 and end 100 are rejected.
			if (double.Parse(txtTunnelStartChainage.Text) >= double.Parse(txtTunnelEndChainage.Text)) {
				formMessageBox = true;
				MessageBox.Show("Tunnel's start chainage equal to or greater than the end chainage.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;
				txtTunnelEndChainage.BackColor = Color.MediumTurquoise;
				txtTunnelEndChainage.Focus();
				return true;
			}
			return false;
		}
		/// <summary>
		/// Checks whether TunnelID is provided.
		/// </summary>
		private bool IsTunnelIDGiven() {
			// Only the length is checked, so an id made of spaces passes.
			if(tunnelTextBox.Text.Length == 0)
			{
				formMessageBox = true;
				MessageBox.Show("Tunnel's id is missing.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;
				tunnelTextBox.BackColor = Color.MediumTurquoise;
				tunnelTextBox.Focus();
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Shows the details and the observations of the current chainage.
		/// </summary>
		private void showChainageDetails()
		{    
			observationListView.Clear();
			observationListView.Columns.Add(observationColumnHeader);
			observationListView.FullRowSelect = true;
			observationListView.Location = new System.Drawing.Point(8, 144);
			observationListView.Size = new System.Drawing.Size(216, 88);
			observationListView.View = System.Windows.Forms.View.Details;
			chainageDetailsTextBox.Text = "No chainage chosen";
			if (this.currentChainage != null)
			{	
				string text = this.currentChainage.toString();
				// Photo text is appended only when the chainage has at least one photo.
				if (this.currentChainage.firstPhoto != null)
				{
					text += this.currentChainage.showPhotos();
				}
				chainageDetailsTextBox.Text = text;
				TunnDoc.Observation ch = this.currentChainage.firstObservation;
				if (ch == null)
				{
					string empty ="No observation registered.";
					observationListView.Items.Add(new ListViewItem(empty));
				}
				// Walks the observation linked list through nextObservation, one row per
				// observation, e.g. "X(1,3) Y(0,2) " followed by the position.
				while (ch != null)
				{
					string item = "X(" + ch.StartXCoordinate + "," + ch.EndXCoordinate + ") Y("+ ch.StartYCoordinate + ","+ ch.EndYCoordinate + ") " + ch.Position;
					observationListView.Items.Add(new ListViewItem(item));
					ch = ch.nextObservation;
				}
			}
			else
			{
				string t = "Choose chainage to see observation list";
				observationListView.Items.Add(new ListViewItem(t));
			}
		}
		
		/// <summary>
		/// Checks if any of the required chainage fields is empty.
		/// </summary>
		private bool areChainageFieldsEmpty()
		{
			string empty="";
			// Employee is checked first with its own message and focus; the chainage boxes below
			// are only highlighted.
			if (employeeTextBox.Text == "") {
				formMessageBox = true;
				MessageBox.Show("Employee value missing.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;
				employeeTextBox.BackColor = Color.MediumTurquoise;
				employeeTextBox.Focus();
				return true;
			}
			// The same two boxes are labelled "Start Point"/"End Point" in observation mode and
			// "From Chainage"/"To Chainage" otherwise; only the first missing one of the pair is
			// reported.
			if (this.observationCheckBox.Checked)
			{
				if (fromChainageTextBox.Text == "")
				{
					empty = "Start Point ";
					fromChainageTextBox.BackColor = Color.MediumTurquoise;
				}
				else if (toChainageTextBox.Text == "")
				{
					empty = "End Point ";
					toChainageTextBox.BackColor = Color.MediumTurquoise;
				}
			}
			else
			{
				if (fromChainageTextBox.Text == "")
				{
					empty = "From Chainage ";
					fromChainageTextBox.BackColor = Color.MediumTurquoise;
				}
				else if (toChainageTextBox.Text == "")
				{
					empty = "To Chainage ";
					toChainageTextBox.BackColor = Color.MediumTurquoise;
				}
			}
			if (empty != "") {
				formMessageBox = true;
				// The label is joined to the text, e.g. "From Chainage value missing.".
				MessageBox.Show(empty + "value missing.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;			
				return true;
			}
			return false;
		}
		/// <summary>
		/// Cuts the Q-value to a number of decimals that depends on its size.
		/// </summary>
		/// <param name="qValue"> Q-value </param>
		/// <returns>The string with the amount of decimals.</returns>
		private string qValueDecimals(double qValue)
		{
			string q = qValue.ToString();
			if (q.Length == 0)
				return "";
			else if(this.editinfo && q.Length == 0)
				{
					return "not ready";
				}
			// The separator may be '.' or ',' because ToString follows the current culture; with
			// neither, e.g. 12 or an exponent form such as "1E-05", the string is returned whole.
			int count = q.IndexOf(".",0,q.Length);
			if (count == -1)
				count = q.IndexOf(",",0,q.Length);
			if (count == -1 && q.Length>0)
				return q;
			// Digits after the separator shrink as the value grows: below 0.01 keeps 4, below 0.1
			// keeps 3, below 1 keeps 2, below 10 keeps 1; the cut truncates, e.g. 0.05678 gives
			// "0.056" and 3.14159 gives "3.1".
			if (qValue < 0.01)
			{
				// A string shorter than the cut is returned as is, e.g. 0.5 stays "0.5".
				if (q.Length < count+5)
					return q;
				return q.Substring(0, count+5);
			}
			else if(qValue < 0.1)
			{
				if (q.Length < count+4)
					return q;
				return q.Substring(0, count+4);
			}
			else if (qValue < 1.0)
			{
				if (q.Length < count+3)
					return q;
				return q.Substring(0, count+3);
			}
			else if (qValue < 10)
			{
				if (q.Length < count+2)
					return q;
				return q.Substring(0, count+2);
			}
			// For 10 and above the cut ends at the separator, dropping it and all decimals, e.g.
			// 23.7 gives "23".
			if (q.Length < count)
				return q;
			return q.Substring(0, count);
		}
		/// <summary>
		/// Calculates the q-value.
		/// </summary>
		/// <returns>The Q-value calculated</returns>
		private double qValue()
		{
			try
			{
				// The result is 0 when a box is empty, a value is zero or parsing fails, so 0
				// serves as the "no Q-value" result; RQD is parsed as an integer, so "85.5" fails.
				if (!areValuesFieldsEmpty())
				{
					int rqd = int.Parse(rqdTextBox.Text);
					double jr = double.Parse(jrTextBox.Text);
					double jw = double.Parse(jwTextBox.Text);
					double jn = double.Parse(jnTextBox.Text);
					double ja = double.Parse(jaTextBox.Text);
					double srf = double.Parse(srfTextBox.Text);
					// Requiring every factor to be non-zero rules out a zero denominator and a
					// zero result from a valid calculation.
					if (rqd != 0 && jr != 0 && jw != 0 && jn != 0 && ja != 0 && srf != 0)
					{
						this.inputErrorQ = false;
						// Example: RQD 90, Jr 1.5, Jw 1 over Jn 9, Ja 1, SRF 1 gives 135 / 9 = 15.
						double qval = (double)(rqd * jr * jw)/(double)(jn * ja * srf);
						return qval;
					}
				}
			}
			catch(FormatException)
			{
				return 0;
			}

			return 0;
		}
		/// <summary>
		/// Checks if the Qval fields are empty.
		/// </summary>
		private bool areValuesFieldsEmpty()
		{
			// Only emptiness is tested here; whether the text is numeric is left to the parsing in
			// qValue.
			if (rqdTextBox.Text == "" || jnTextBox.Text == "" || jrTextBox.Text == "" || jaTextBox.Text == "" || jwTextBox.Text == "" || srfTextBox.Text == ""){
				return true;
			}
			return false;
		}
		/// <summary>
		/// Clears the chainage fields.
		/// </summary>
		private void emptyChainage()
		{
			fromChainageTextBox.Text = "";
			toChainageTextBox.Text = "";
			chainageDescriptionTextBox.Text = "";
			// The observation-mode fields are cleared only while the observation check box is
			// ticked and otherwise keep their text.
			if(observationCheckBox.Checked)
			{
				this.startYTextBox.Text = "";
				this.endYTextBox.Text = "";
				this.positionComboBox.SelectedIndex = -1;
				this.maxStartYLabel.Text = "";
				this.maxEndYLabel.Text = "";
				this.maxStartXLabel.Text = "";
				this.maxEndXLabel.Text = "";
				maxValueLabel.Visible = false;
			}
		}
		/// <summary>
		/// Clears the Q-value fields.
		/// </summary>
		private void emptyValues()
		{
			rqdTextBox.Text = "";
			jnTextBox.Text = "";
			jrTextBox.Text = "";
			jaTextBox.Text = "";
			jwTextBox.Text = "";
			srfTextBox.Text = "";
			// The chained assignment sets all six combo boxes to -1, leaving none selected.
			this.srfComboBox.SelectedIndex = rqdComboBox.SelectedIndex = jnComboBox.SelectedIndex = jrComboBox.SelectedIndex = jaComboBox.SelectedIndex = jwComboBox.SelectedIndex = -1;
		}
		/// <summary>
		/// Clears the rock fields.
		/// </summary>
		private void emptyRock()
		{
			rockNotesTextBox.Text = "";
			// As in emptyValues, one chained assignment sets every rock combo box to -1.
			typeComboBox.SelectedIndex = strengthComboBox.SelectedIndex = colorComboBox.SelectedIndex = watheringDegreeComboBox.SelectedIndex = grainSizeComboBox.SelectedIndex = structureComboBox.SelectedIndex = -1;
		}
	}
}
