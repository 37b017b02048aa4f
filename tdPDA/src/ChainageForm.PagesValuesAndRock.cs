/*
 * Handles the chainage form's page switching, tunnel and chainage selection, Q-value input checks
 * and rock-description combo boxes. Each page change first hides the toolbar buttons, then shows
 * the ones that page uses and fills its labels from currentTunnel, currentChainage,
 * currentObservation or currentSegment. While editinfo is set, the page is held at editinfopage
 * and shows the selected segment's info. Choosing a tunnel clears the per-tunnel state, resets the
 * scroll window, refills the rock lists (restore methods first, then user values inserted at index
 * 0) and opens the tunnel details page. The rock combo handlers rely on that index-0 insertion to
 * find the default entries they block.
 */
namespace TunnDocGeology
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using TunnDoc;

	public partial class ChainageForm : System.Windows.Forms.Form
	{



		/// <summary>
		/// With mode true the grid and zoom buttons show and the tool button hides; clearFormButton
		/// is hidden in both modes.
		/// </summary>
		private void ToolButtonsVisible(bool mode)
		{


			toolButton.Visible = !mode;
			clearFormButton.Visible = false;
			gridButton.Visible = mode;
			zoomButton.Visible = mode;
		}

		/// <summary>
		/// Shows the drawing edit buttons and hides drawButton when mode is true, and the reverse
		/// when false; noteButton stays hidden in both modes.
		/// </summary>
		private void DrawButtonsVisible(bool mode)
		{
			drawButton.Visible = !mode;
			eraseButton.Visible = mode;
			selectButton.Visible = mode;
			newButton.Visible = mode;
			undoButton1.Visible = mode;
			noteButton.Visible = false;
			infoButton.Visible = mode;
		}

		/// <summary>
		/// The line-tool toggle and its three sub-tool buttons are always in opposite states, so
		/// only one of the two groups is visible.
		/// </summary>
		private void LineToolButtonsVisible(bool mode)
		{
			linetoolButton.Visible = !mode;
			linetoolextendButton.Visible = mode;
			linetoolcutButton.Visible = mode;
			linetoolmovepointButton.Visible = mode;
		}



		/// <summary>
		/// Every button is set here, and all but eraseButton are hidden; the branches below only
		/// turn on what their page needs. A button a branch does not mention therefore keeps this
		/// reset value, which is why eraseButton is shown here and then hidden again on most pages.
		/// </summary>
		private void pages_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			saveTunnelsButton.Visible = false;
			toolButton.Visible = false;
			drawButton.Visible = false;
			selectButton.Visible = false;
			updateButton.Visible = false;
			lastButton.Visible = false;
			eraseButton.Visible = true;
			saveButton.Visible = false;
			clearFormButton.Visible = false;
			newButton.Visible = false;
			undoButton1.Visible = false;
			noteButton.Visible = false;
			infoButton.Visible = false;
			gridButton.Visible = false;
			zoomButton.Visible = false;
			linetoolButton.Visible = false;
			linetoolextendButton.Visible = false;
			linetoolcutButton.Visible = false;
			linetoolmovepointButton.Visible = false;

			// In segment-info edit mode the user cannot leave the page being edited, and only the
			// values and rock pages load segment data. On any other pinned page nothing else runs,
			// because the page branches below are else-if alternatives to this block.
			if(editinfo == true)
			{

				if(pages.SelectedIndex != editinfopage)
				{
					pages.SelectedIndex = editinfopage;
				}

				eraseButton.Visible = false;

				infoButton.Visible = false;
				saveButton.Visible = true;

				if(pages.SelectedIndex == valuesPageIndex)
				{
					// currentSegment must be set whenever editinfo is true. A segment without
					// SegmentInfo gets an emptied values page instead of an edit.
					if(currentSegment.SegmentInfo == null)
					{
						valuesHeaderLabel.Text = "";
						emptyValues();
						return;
					}

					valuesHeaderLabel.Text = currentSegment.Type;
					editValues(currentSegment.SegmentInfo);
					return;
				}
				if(pages.SelectedIndex == rockPageIndex)
				{
					if(currentSegment.SegmentInfo != null)
					{
						rockLabel.Text = currentSegment.Type;
						editRock(currentSegment.SegmentInfo);
						return;
					}
					else
					{
						// The rock page has no empty state for a segment, so edit mode ends and
						// the user goes to the drawing page.
						rockLabel.Text = "";
						// editinfo and editinfopage are cleared before the page changes; otherwise
						// the pinned-page check above would force the view back to the rock page.
						editinfo = false;
						editinfopage = -1;
						elementSelected = false;
						pages.SelectedIndex = drawingPageIndex;
						return;
					}
				}
			}
		
				// Tunnel Photo
			else if ( pages.SelectedIndex == photoPageIndex ) 
			{
				saveButton.Visible = true;
				clearFormButton.Visible = true;
				eraseButton.Visible = true;
				// The label names the owner of the photo. In observation mode with no
				// currentObservation it ends after "Observation " with no coordinate.
				if(observationCheckBox.Checked == true)
				{
					photoLabel.Text = "Photo belongs to Observation ";
					if(currentObservation != null)
					{
						photoLabel.Text += currentObservation.EndXCoordinate;
					}
				}
				else {
					if(currentChainage != null)
					{
						photoLabel.Text = "Photo belongs to Chainage: " + currentChainage.ToChainage;
					}
					else
					{
						photoLabel.Text = "Photo belongs to Chainage: ";
					}
				}

			}
			else if ( pages.SelectedIndex == chainagePageIndex ) 
			{
				saveButton.Visible = true;
				clearFormButton.Visible = true;
				eraseButton.Visible = false;
				// In observation mode the new observation belongs to the current chainage;
				// otherwise the chainage belongs to the current tunnel, and the id is left blank
				// when no tunnel is loaded.
				if(observationCheckBox.Checked == true)
				{
					chainageLabel.Text = "Observation belongs to ";
					if(currentChainage != null)
					{
						chainageLabel.Text += currentChainage.ToChainage;
					}
				}
				else {
					if(currentTunnel != null)
					{
						chainageLabel.Text = "Chainage belongs to Tunnel: " + currentTunnel.TunnelId;
					}
					else
					{
						chainageLabel.Text = "Chainage belongs to Tunnel: ";
					}
				}
			}
			else if(pages.SelectedIndex == showTunnelPageIndex)
			{
				tunnelList();
			}
			else if(pages.SelectedIndex == tunnelDetailsPageIndex)
			{
				showTunnelDetails();
			}
			else if(pages.SelectedIndex == chainageDetailPageIndex)
			{
				showChainageDetails();
			}
			else if(pages.SelectedIndex == observationPageIndex)
			{
				showObservationDetails();
			}
			else if(pages.SelectedIndex == valuesPageIndex)
			{
				saveButton.Visible = true;
				clearFormButton.Visible = true;
				eraseButton.Visible = false;
				valuesHeaderLabel.Text = "";
				// In observation mode the header uses the from/to text boxes as typed, and no
				// stored values are loaded. In chainage mode, with no currentChainage the header
				// stays empty and the fields keep their contents.
				if(observationCheckBox.Checked == true)
				{
					valuesHeaderLabel.Text = "Observation: (" + fromChainageTextBox.Text +  "-" + toChainageTextBox.Text +  ")";
				}
				else
				{
					if(currentChainage != null)
					{
						valuesHeaderLabel.Text = "Chainage: (" + currentChainage.FromChainage +  "-" + currentChainage.ToChainage +  ")";
						editValues(currentChainage);
					}
				}
			}
			else if(pages.SelectedIndex == rockPageIndex)
			{
				saveButton.Visible = true;
				clearFormButton.Visible = true;
				eraseButton.Visible = false;
				rockLabel.Text = "";

				// In observation mode the range is added only when currentObservation exists, so
				// the label can read just "Observation: (".
				if(observationCheckBox.Checked == true)
				{
					rockLabel.Text = "Observation: (" ;
					if(currentObservation != null)
					{
						rockLabel.Text += currentObservation.StartXCoordinate +  "-" + currentObservation.EndXCoordinate +  ")";
					}
				}
				else if(currentChainage != null)
				{
					rockLabel.Text = "Chainage: (" + currentChainage.FromChainage +  "-" + currentChainage.ToChainage +  ")";
					editRock(currentChainage);
				}
				else
				{
					rockLabel.Text = "No chainage selected.";
				}


				// The rock category radio buttons are unchecked on every visit, whichever branch
				// ran above.
				unCheckRadioButtons();
			}
			else if(pages.SelectedIndex == drawingPageIndex)
			{
				toolButton.Visible = true;
				selectButton.Visible = true;
				newButton.Visible = true;
				undoButton1.Visible = true;
				noteButton.Visible = false;
				infoButton.Visible = true;
				linetoolButton.Visible = true;

				clearDrawingLabels();
				// The line-type list is cleared and refilled on each visit, so it matches the
				// current language and the chainage or observation mode.
				lineTypeComboBox.Items.Clear();

				if(observationCheckBox.Checked == false)
				{
					thicknessComboBox.Visible = true;
					dipTextBox.Visible = true;
					dipLabel.Visible = true;
					strikeTextBox.Visible = true;
					strikeLabel.Visible = true;

					clearFormButton.Visible = false;
					Chainage prechainage;

					// With no tunnel the handler stops here, so the line-type list stays empty and
					// no geometry is computed.
					if(currentTunnel == null)
					{
						return;
					}

					drawingLabels(scrollChainage);

					// Both languages add the same three line types in the same order.
					if(projectForm.norsk == true)
					{
						lineTypeComboBox.Items.Add("Sprekk");
						lineTypeComboBox.Items.Add("Svakhetssone");
						lineTypeComboBox.Items.Add("Strøk & Fall");
					}
					else
					{
						lineTypeComboBox.Items.Add("Joint");
						lineTypeComboBox.Items.Add("Fault zone");
						lineTypeComboBox.Items.Add("Strike & Dip");
					}


					// currentChainage is replaced only when a chainage matches the scroll window
					// exactly; otherwise the previous currentChainage stays.
					prechainage = currentTunnel.chainageList.findChainage(scrollChainage.FromChainage, scrollChainage.ToChainage);

					if(prechainage != null)
					{
						currentChainage = prechainage;
					}

					// geometry is computed only when it is null, so it is kept between visits.
					// DisplayChainage and tunnel selection null it to force a new one. The
					// currentChainage range is preferred over the scroll window, and the result is
					// sized to drawPanel.
					if(currentChainage != null && geometry == null)
					{
						geometry = currentTunnel.FindTunnelGeometryToDraw(currentChainage.FromChainage, currentChainage.ToChainage, drawPanel.Height, drawPanel.Width);
					}
					else if (scrollChainage != null && geometry == null)
					{
						geometry = currentTunnel.FindTunnelGeometryToDraw(scrollChainage.FromChainage, scrollChainage.ToChainage, drawPanel.Height, drawPanel.Width);
					}
				}
				else
				{
					// Observation mode offers only free sketching: the geometry tools and the
					// thickness, strike and dip inputs are hidden, and the single line type is
					// preselected.
					newButton.Visible = false;
					infoButton.Visible = false;
					gridButton.Visible = false;
					zoomButton.Visible = false;
					linetoolButton.Visible = false;
					linetoolextendButton.Visible = false;
					linetoolcutButton.Visible = false;
					linetoolmovepointButton.Visible = false;

					thicknessComboBox.Visible = false;

					strikeLabel.Visible = false;
					strikeTextBox.Visible = false;
					dipTextBox.Visible = false;
					dipLabel.Visible = false;

					lineTypeComboBox.Items.Add("Sketching");
					lineTypeComboBox.SelectedIndex = 0;

					drawingLabels(currentObservation);				
				}
			}
			else if(pages.SelectedIndex == tunnelPageIndex)
			{
				saveButton.Visible = true;
				clearFormButton.Visible = true;
				eraseButton.Visible = false;

				if(currentTunnel != null)
				{
					// The first geometry in tunnelGeometryList must exist here. Its isChematic
					// flag decides which geometry input ShowTunnelGeometryInput shows.
					if(currentTunnel.tunnelGeometryList.First.isChematic == true) 
					{
						ShowTunnelGeometryInput(true);
					}
					else 
					{
						ShowTunnelGeometryInput(false);
					}
				}
			}
			else if(pages.SelectedIndex == rqdCalculatorPageIndex)
			{
				eraseButton.Visible = false;
				// Both joint combo boxes lose their selection on each visit to this page.
				jointSetComboBox.SelectedIndex = -1;
				randomJointComboBox.SelectedIndex = -1;
			}
		}



		/// <summary>
		/// The Nth selected row maps to the Nth tunnel, counted by walking the linked list from
		/// firstTunnel, so the list view rows must follow the linked-list order.
		/// </summary>
		private void tunnelListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(tunnelListView.SelectedIndices.Count > 0)
			{
				int selectedIndex = tunnelListView.SelectedIndices[0];
				Tunnel prevTunnel = projectForm.currentProject.tunnelList.firstTunnel;
				int node=0;

				while(prevTunnel != null)
				{ 
					if(node == selectedIndex)
					{
						//Empty the input fields between different tunnels.
						emptyChainage();
						emptyValues();
						emptyRock();

						// Nothing from the previous tunnel is kept: the selections, the cached
						// geometry and every line-tool step flag are reset before currentTunnel
						// changes.
						currentChainage = null;
						currentSegment = null;
						currentStrike = null;
						currentObservation = null;
						geometry = null;
						deleteobject = false;
						linetoolextend = false;
						linetoolextend1 = false;
						linetoolcut = false;
						linetoolcut2 = false;
						linetoolpoint = false;
						linetoolpoint2 = false;
						linetoolpoint3 = false;
						currentTunnel = prevTunnel;

						//Because the default tunnel shape can be changed.
						if(currentTunnel.tunnelGeometryList.First.isChematic == true) 
						{
							// The schematic outline is rebuilt from the tunnel dimensions on a
							// zero baseline. For example, with RoofWidth 8 and LeftWallLength 5,
							// VLLeft.X is -4, BLLeft.X is -9, VLRight.X is 4 and BLRight.X is 9,
							// with every Y at 0.
							currentTunnel.tunnelGeometryList.First.VederlagHeight = currentTunnel.LeftWallLength;
							currentTunnel.tunnelGeometryList.First.PointsCL.LocalY = 0;
							currentTunnel.tunnelGeometryList.First.PointsCL.LocalX = 0;
							currentTunnel.tunnelGeometryList.First.VLLeft.LocalY = 0;
							currentTunnel.tunnelGeometryList.First.VLLeft.LocalX = - currentTunnel.RoofWidth /2;
							currentTunnel.tunnelGeometryList.First.BLLeft.LocalY = 0;
							currentTunnel.tunnelGeometryList.First.BLLeft.LocalX = currentTunnel.tunnelGeometryList.First.VLLeft.LocalX - currentTunnel.LeftWallLength;
							currentTunnel.tunnelGeometryList.First.VLRight.LocalY = 0;
							currentTunnel.tunnelGeometryList.First.VLRight.LocalX = currentTunnel.RoofWidth /2;
							currentTunnel.tunnelGeometryList.First.BLRight.LocalY = 0;
							currentTunnel.tunnelGeometryList.First.BLRight.LocalX = currentTunnel.tunnelGeometryList.First.VLRight.LocalX + currentTunnel.LeftWallLength;
						}

						// The scroll window opens at the tunnel start and spans 4 units; for
						// example, a start of 100 gives 100 to 104. The drawing labels are then
						// set up for that window.
						scrollChainage.FromChainage = currentTunnel.StartChainage;
						scrollChainage.ToChainage = scrollChainage.FromChainage + 4;

						//Chainage labels in Draw
						currentTunnel.Drawing.initializeChainageLabels(scrollChainage.FromChainage, scrollChainage.ToChainage, currentTunnel);

						// The restore calls run before AddUserdefinedRockValues, so the user
						// values from the newly chosen tunnel are inserted in front of the
						// defaults.
						RestoreOriginalValuesInRockLists();
						AddUserdefinedRockValues();

						editTunnel();

						pages.SelectedIndex = tunnelDetailsPageIndex;
						showTunnelDetails();
						return;
					}
					node++;
					prevTunnel = prevTunnel.nextTunnel;
				}
			}
		}



		/// <summary>
		/// Both navigation buttons are enabled first, and EnablePreviousNextButtons then sets their
		/// final state. After DisplayChainage, the drawing labels use whatever currentChainage that
		/// call left.
		/// </summary>
		private void tunnelDetailsListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(tunnelDetailsListView.SelectedIndices.Count > 0)
			{
				currentChainageindex = tunnelDetailsListView.SelectedIndices[0] ;
				btnNextChainage.Enabled=true;
				btnPreviousChainage.Enabled = true;
				EnablePreviousNextButtons();
				DisplayChainage(currentChainageindex, 2);
				currentTunnel.Drawing.initializeChainageLabels(currentChainage.FromChainage, currentChainage.ToChainage, currentTunnel);
			}
		}

		/// <summary>
		/// Walks the chainage list to the selectedIndex-th node and makes it current. It resets the
		/// scroll window, zoom, cached geometry and observation mode, fills the chainage editors
		/// and switches to pageIndex. An index beyond the list leaves everything unchanged except
		/// segmentNo.
		/// </summary>
		private void DisplayChainage(int selectedIndex, int pageIndex)
		{
			if(currentTunnel == null)
			{
				return;
			}

			Chainage prevChainage = currentTunnel.chainageList.firstChainage;
			int node=0;

			while(prevChainage != null)
			{   

				if(node == selectedIndex)
				{
					currentChainage = prevChainage;

					chkChangeDirection.Checked = false;
					SetScrollChainage();
					EnablePreviousNextButtons();

					// Clearing geometry makes the drawing page compute a new one for this chainage
					// instead of reusing the previous one.
					geometry = null;
					drawzoom = false;

					// Observation mode is turned off before the page switch, so the page handler
					// takes its chainage branches.
					observationCheckBox.Checked = false;

					editChainage();
					showChainageDetails();
					pages.SelectedIndex = pageIndex;
				}
				node++;
				prevChainage = prevChainage.nextChainage;
			}

			node = 1;
			// segmentNo takes the SegmentNo of the last segment in the tunnel drawing, if there is
			// one. This runs whether or not a chainage matched.
			node = currentTunnel.Drawing.Segments.Count;
			if (node > 0) 
			{
				segmentNo = ((Segment)(currentTunnel.Drawing.Segments[node-1])).SegmentNo;			
			} 
		}

		/// <summary>
		/// Empty text only resets the colour and leaves qLabel as it is. The bare catch reports any
		/// exception in the block as a non-numeric RQD, including one from isValidRqd or qValue.
		/// </summary>
		private void rqdTextBox_TextChanged(object sender, System.EventArgs e)
		{
			rqdTextBox.BackColor = Color.White;
			if(rqdTextBox.Text == "") return;


			try
			{
				if(isValidRqd(int.Parse(rqdTextBox.Text)))
				{
					double q = qValue();

					// qValue returns 0 while the Q inputs are incomplete, and the label shows "not
					// ready" in that case.
					if(q != 0)
					{
						qLabel.Text = "Q value = " + qValueDecimals(q);
					}
					else
					{
						qLabel.Text = "Q value not ready";
					}
				}
			}
			catch
			{
				// formMessageBox is true only while the dialog is open.
				formMessageBox = true;
				MessageBox.Show("RQD value must be a number.", "Error" ,System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox = false;
			}
		}

		/// <summary>
		/// Jn and Jr are not validated here; every change recomputes Q.
		/// </summary>
		private void jnTextBox_TextChanged(object sender, System.EventArgs e)
		{
			double q = qValue();

			if(q != 0)
			{
				qLabel.Text = "Q value = " + qValueDecimals(q);
			}
			else
			{
				qLabel.Text = "Q value not ready";
			}
		}

		private void jrTextBox_TextChanged(object sender, System.EventArgs e)
		{
			double q = qValue();

			if(q != 0)
			{
				qLabel.Text = "Q value = " + qValueDecimals(q);
			}
			else
			{
				qLabel.Text = "Q value not ready";
			}
		}

		/// <summary>
		/// Q is recomputed only for a valid Ja; an invalid, empty or zero Ja leaves qLabel
		/// unchanged.
		/// </summary>
		private void jaTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(isValidJa())
			{
				double q = qValue();

				if(q != 0)
				{
					qLabel.Text = "Q value = " + qValueDecimals(q);
				}
				else
				{
					qLabel.Text = "Q value not ready";
				}
			}
		}

		private bool isValidJa()
		{
			double jaValue = 0;
			bool valid = true;
			string legalValue = "";

			jaTextBox.BackColor = Color.White;
			if(jaTextBox.Text == "") return false;

			int jaIndex;
			try
			{
				jaValue = Convert.ToDouble(jaTextBox.Text);
			}
			catch
			{
				formMessageBox = true;
				MessageBox.Show("Invalid Ja input", "Error" ,System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				jaTextBox.BackColor = Color.MediumTurquoise;
				formMessageBox = false;
				return false;
			}
			jaIndex = jaComboBox.SelectedIndex;

			// Zero is rejected silently, with no message and no colour change.
			if(jaValue == 0)
			{
				return false;
			}
			// For example, row 11 with value 15 fails the 8 to 12 check, shows "Legal value is
			// between 8 - 12", colours the box and returns false.
			switch(jaIndex)
			{
				case 8:
					if(jaValue < 5 || jaValue > 10)
					{
						legalValue = "5 - 10";
						valid = false;
					}
					break;
				case 11:
					if(jaValue < 8 || jaValue > 12)
					{
						legalValue = "8 - 12";
						valid = false;
					}
					break;
				case 12:
					if(jaValue < 13 || jaValue > 20)
					{
						legalValue = "13 - 20";
						valid = false;
					}
					break;
			}

			if(valid == false)
			{
				formMessageBox = true;
				// inputErrorQ is set only for a range failure, not for unparsable text.
				inputErrorQ = true;
				MessageBox.Show("Legal value is between " + legalValue, "Invalid Ja input" ,System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				jaTextBox.BackColor = Color.MediumTurquoise;
				formMessageBox = false;
				return false;
			}

			return true;
		}


		private void jwTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(isValidJw())
			{
				double q = qValue();

				if(q != 0)
				{
					qLabel.Text = "Q value = " + qValueDecimals(q);
				}
				else
				{
					qLabel.Text = "Q value not ready";
				}
			}
		}

		/// <summary>
		/// Follows the same steps as isValidJa. Only jwComboBox row 4 has a range, 0.05 to 0.2, so
		/// for example 0.3 on that row is rejected and 0.1 is accepted.
		/// </summary>
		private bool isValidJw()
		{
			double jwValue = 0;
			bool valid = true;
			string legalValue = "";

			jwTextBox.BackColor = Color.White;
			if(jwTextBox.Text == "") return false;

			int jwIndex;
			try
			{
				jwValue = Convert.ToDouble(jwTextBox.Text);
			}
			catch
			{
				formMessageBox = true;
				MessageBox.Show("Invalid Jw input", "Error" ,System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				jwTextBox.BackColor = Color.MediumTurquoise;
				formMessageBox = false;
				return false;
			}
			jwIndex = jwComboBox.SelectedIndex;

			if(jwValue == 0)
			{
				return false;
			}
			switch(jwIndex)
			{
				case 4:
					if(jwValue < 0.05 || jwValue > 0.2)
					{
						legalValue = "0.05 - 0.2";
						valid = false;
					}
					break;
			}
			if(valid == false)
			{
				formMessageBox = true;
				inputErrorQ = true;
				MessageBox.Show("Legal value is between " + legalValue, "Invalid Jw input" ,System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				jwTextBox.BackColor = Color.MediumTurquoise;
				formMessageBox = false;
				return false;
			}

			return true;
		}

		private void srfTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(isValidSRF())
			{
				double q = qValue();

				if(q != 0)
				{
					qLabel.Text = "Q value = " + qValueDecimals(q);
				}
				else
				{
					qLabel.Text = "Q value not ready";
				}
			}
		}

		/// <summary>
		/// Follows the same steps as isValidJa, with ranges for srfComboBox rows 9 to 16 only. For
		/// example, row 12 with value 150 is below 200 and is rejected with "200 - 400"; rows
		/// outside 9 to 16 accept any nonzero value.
		/// </summary>
		private bool isValidSRF()
		{
			double srfValue = 0;
			bool valid = true;
			string legalValue = "";

			srfTextBox.BackColor = Color.White;
			if(srfTextBox.Text == "") return false;

			int srfIndex;
			try
			{
				srfValue = Convert.ToDouble(srfTextBox.Text);
			}
			catch
			{
				formMessageBox = true;
				MessageBox.Show("Invalid SRF input", "Error" ,System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				srfTextBox.BackColor = Color.MediumTurquoise;
				formMessageBox = false;
				return false;
			}
			srfIndex = srfComboBox.SelectedIndex;

			if(srfValue == 0)
			{
				return false;
			}
			switch(srfIndex)
			{
				case 9:
					if(srfValue < 0.5 || srfValue > 2)
					{
						legalValue = "0.5 - 2";
						valid = false;
					}
					break;
				case 10:
					if(srfValue < 5 || srfValue > 50)
					{
						legalValue = "5 - 50";
						valid = false;
					}
					break;
				case 11:
					if(srfValue < 50 || srfValue > 200)
					{
						legalValue = "50 - 200";
						valid = false;
					}
					break;
				case 12:
					if(srfValue < 200 || srfValue > 400)
					{
						legalValue = "200 - 400";
						valid = false;
					}
					break;

				case 13:
					if(srfValue < 5 || srfValue > 10)
					{
						legalValue = "5 - 10";
						valid = false;
					}
					break;

				case 14:
					if(srfValue < 10 || srfValue > 20)
					{
						legalValue = "10 - 20";
						valid = false;
					}
					break;

				case 15:
					if(srfValue < 5 || srfValue > 10)
					{
						legalValue = "5 - 10";
						valid = false;
					}
					break;
				case 16:
					if(srfValue < 10 || srfValue > 15)
					{
						legalValue = "10 - 15";
						valid = false;
					}
					break;
			}

			if(valid == false)
			{
				formMessageBox = true;
				inputErrorQ = true;
				MessageBox.Show("Legal value is between " + legalValue, "Invalid SRF input" ,System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				srfTextBox.BackColor = Color.MediumTurquoise;
				formMessageBox = false;
				return false;

			}

			return true;
		}

		/// <summary>
		/// Setting the text box's Text raises its TextChanged handler when the text changes, so
		/// choosing an entry runs validation and the Q recomputation.
		/// </summary>
		private void jaChoiseComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			jaTextBox.Text = jaChoiseComboBox.Text;
		}

		private void jwChoiseComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			jwTextBox.Text = jwChoiseComboBox.Text;
		}

		private void srfChoiseComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			srfTextBox.Text = srfChoiseComboBox.Text;
		}

		private void lengthTextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Negative input is stored as its magnitude; for example, "-20" sets
				// defaultChainageLength to 20.
				defaultChainageLength = Math.Abs(int.Parse(lengthTextBox.Text));
			}
			catch(FormatException)
			{
				// Clearing the box throws FormatException but shows no message, and
				// defaultChainageLength keeps its previous value.
				if(lengthTextBox.Text != "")
				{
					formMessageBox = true;
					MessageBox.Show("Default length must be a number.", "Error" ,System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
					formMessageBox = false;
				}
			}
		}
		//Method added to uncheck the radiobuttons
		public void unCheckRadioButtons()
		{
			typeRadioButton.Checked = false;
			strengthRadioButton.Checked = false;
			structureRadioButton.Checked = false;
			colorRadioButton.Checked = false;
			weatheringRadioButton.Checked = false;
			grainSizeRadioButton.Checked = false;
		}

		private void typeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With exactly 60 items only the defaults are present. Selecting one of the listed
			// indices clears the selection, so those entries cannot be chosen.
			if(typeComboBox.Items.Count == 60) //number of default rock types
			{
				if(typeComboBox.SelectedIndex == 0 || typeComboBox.SelectedIndex == 1 || typeComboBox.SelectedIndex == 10 || typeComboBox.SelectedIndex == 27 || typeComboBox.SelectedIndex == 42)
				{
					// Resetting to -1 raises this handler again; -1 matches no blocked index, so
					// the handler stops there.
					typeComboBox.SelectedIndex = -1;
				}
			}
			else
			{
				// Every user-defined value sits in front of the defaults, so the blocked default
				// indices move down by this difference. For example, with 62 items the blocked
				// indices are 2, 3, 12, 29 and 44.
				int difference = typeComboBox.Items.Count - 60;
				if(typeComboBox.SelectedIndex == difference || typeComboBox.SelectedIndex == difference+1 || typeComboBox.SelectedIndex == difference+10 || typeComboBox.SelectedIndex == difference+27 || typeComboBox.SelectedIndex == difference+42)
				{
					typeComboBox.SelectedIndex = -1;
				}
			}
		}

		private void structureComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Works like the type combo with 11 defaults, where only the first default is blocked.
			// For example, with 13 items index 2 is cleared.
			if(structureComboBox.Items.Count == 11) //number of default rock sructures
			{
				if(structureComboBox.SelectedIndex == 0 )
				{
					structureComboBox.SelectedIndex = -1;
				}
			}
			else
			{
				int difference = structureComboBox.Items.Count - 11;
				if(structureComboBox.SelectedIndex == difference)
				{
					structureComboBox.SelectedIndex = -1;
				}
			}
		}

		private void colorComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Works like the structure combo with 12 default colours; for example, with 14 items
			// index 2 is blocked.
			if(colorComboBox.Items.Count == 12) //number of default rock colors
			{
				if(colorComboBox.SelectedIndex == 0 )
				{
					colorComboBox.SelectedIndex = -1;
				}
			}
			else
			{
				int difference = colorComboBox.Items.Count - 12;
				if(colorComboBox.SelectedIndex == difference )
				{
					colorComboBox.SelectedIndex = -1;
				}
			}
		}

		private void strengthComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Works like the structure combo with 9 default strengths; user values at the top move
			// the blocked first default to index Count - 9.
			if(strengthComboBox.Items.Count == 9) //number of default rock strengths
			{
				if(strengthComboBox.SelectedIndex == 0)
				{
					strengthComboBox.SelectedIndex = -1;
				}
			}
			else
			{
				int difference = strengthComboBox.Items.Count - 9;
				if(strengthComboBox.SelectedIndex == difference)
				{
					strengthComboBox.SelectedIndex = -1;
				}
			}
		}

		private void grainSizeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Works like the structure combo with 6 default grain sizes; the blocked entry sits at
			// index Count - 6.
			if(grainSizeComboBox.Items.Count == 6) //number of default rock grain sizes
			{
				if(grainSizeComboBox.SelectedIndex == 0 )
				{
					grainSizeComboBox.SelectedIndex = -1;
				}
			}
			else
			{
				int difference = grainSizeComboBox.Items.Count - 6;
				if(grainSizeComboBox.SelectedIndex == difference)
				{
					grainSizeComboBox.SelectedIndex = -1;
				}
			}
		}

		private void watheringDegreeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Works like the structure combo with 6 default weathering degrees; the blocked entry
			// sits at index Count - 6.
			if(watheringDegreeComboBox.Items.Count == 6) //number of default rock wathering degrees
			{
				if(watheringDegreeComboBox.SelectedIndex == 0 )
				{
					watheringDegreeComboBox.SelectedIndex = -1;
				}
			}
			else
			{
				int difference = watheringDegreeComboBox.Items.Count - 6;
				if(watheringDegreeComboBox.SelectedIndex ==  difference)
				{
					watheringDegreeComboBox.SelectedIndex = -1;
				}
			}
		}

		/// <summary>
		/// A null position returns at once and does not clear the rock fields. Otherwise the fields
		/// are emptied first, so a field with no stored value does not keep text from before.
		/// </summary>
		private void editRock(Position current)
		{
			if(current == null)
			{
				return;
			}
			emptyRock();

			rockNotesTextBox.Text = current.Notes;
			typeComboBox.Text = current.RockType;
			structureComboBox.Text = current.RockStructure;
			colorComboBox.Text = current.RockColor;
			grainSizeComboBox.Text = current.GrainSize;
			strengthComboBox.Text = current.Strength;
			watheringDegreeComboBox.Text = current.WeatheringDegree;
		}

		/// <summary>
		/// currentTunnel must be set, because the walk starts at its first chainage. For each
		/// chainage, each of the six rock values is searched for in its combo box and inserted at
		/// index 0 if missing. Defaults therefore stay at the end, which the blocked-index
		/// arithmetic in the combo handlers depends on.
		/// </summary>
		private void AddUserdefinedRockValues()
		{
			Chainage prevChainage = currentTunnel.chainageList.firstChainage;
			int comboBoxCount=0;
			int comboBoxIndex=0;
			string comboBoxItem ="";

			//Iterate all the chainages and add their user defined rock values
			//to the combo boxes.
			//Only values not already in a combo box are added.
			while(prevChainage != null)
			{ 
				//Format the user defined rock type information
				comboBoxCount = typeComboBox.Items.Count;
				comboBoxItem = "";
				comboBoxIndex =0;
				// The match is found with string Equals, which is ordinal and case-sensitive, so
				// values differing only in case are both kept.
				while(comboBoxIndex < comboBoxCount)
				{
					comboBoxItem = typeComboBox.Items[comboBoxIndex].ToString();
					if(prevChainage.RockType.Equals(comboBoxItem))
					{
						// On a match the index jumps to count + 1 and then to count + 2 after the
						// increment, so the test below fails. For example, with 60 items a found
						// value ends at 62 and is not inserted, while a missing value ends at 60
						// and is inserted.
						comboBoxIndex = comboBoxCount + 1;
					}
					comboBoxIndex++;
				}
				if(comboBoxIndex == comboBoxCount)
				{
					// The count is read again for each chainage, so a value inserted for an
					// earlier chainage is found later and not added twice.
					typeComboBox.Items.Insert(0, prevChainage.RockType);
				}	


				//Format the user defined rock structure information
				comboBoxCount = structureComboBox.Items.Count;
				comboBoxItem = "";
				comboBoxIndex =0;
				while(comboBoxIndex < comboBoxCount)
				{
					comboBoxItem = structureComboBox.Items[comboBoxIndex].ToString();
					if(prevChainage.RockStructure.Equals(comboBoxItem))
					{
						comboBoxIndex = comboBoxCount + 1;
					}
					comboBoxIndex++;
				}
				if(comboBoxIndex == comboBoxCount)
				{
					structureComboBox.Items.Insert(0, prevChainage.RockStructure);
				}

				//Format the user defined rock color information
				comboBoxCount = colorComboBox.Items.Count;
				comboBoxItem = "";
				comboBoxIndex =0;
				while(comboBoxIndex < comboBoxCount)
				{
					comboBoxItem = colorComboBox.Items[comboBoxIndex].ToString();
					if(prevChainage.RockColor.Equals(comboBoxItem))
					{
						comboBoxIndex = comboBoxCount + 1;
					}
					comboBoxIndex++;
				}
				if(comboBoxIndex == comboBoxCount)
				{
					colorComboBox.Items.Insert(0, prevChainage.RockColor);
				}

				//Format the user defined grain size information
				comboBoxCount = grainSizeComboBox.Items.Count;
				comboBoxItem = "";
				comboBoxIndex =0;
				while(comboBoxIndex < comboBoxCount)
				{
					comboBoxItem = grainSizeComboBox.Items[comboBoxIndex].ToString();
					if(prevChainage.GrainSize.Equals(comboBoxItem))
					{
						comboBoxIndex = comboBoxCount + 1;
					}
					comboBoxIndex++;
				}
				if(comboBoxIndex == comboBoxCount)
				{
					grainSizeComboBox.Items.Insert(0, prevChainage.GrainSize);
				}

				//Format the user defined  strength information
				comboBoxCount = strengthComboBox.Items.Count;
				comboBoxItem = "";
				comboBoxIndex =0;
				while(comboBoxIndex < comboBoxCount)
				{
					comboBoxItem = strengthComboBox.Items[comboBoxIndex].ToString();
					if(prevChainage.Strength.Equals(comboBoxItem))
					{
						comboBoxIndex = comboBoxCount + 1;
					}
					comboBoxIndex++;
				}
				if(comboBoxIndex == comboBoxCount)
				{
					strengthComboBox.Items.Insert(0, prevChainage.Strength);
				}

				//Format the user defined wathering degree information
				comboBoxCount = watheringDegreeComboBox.Items.Count;
				comboBoxItem = "";
				comboBoxIndex =0;
				while(comboBoxIndex < comboBoxCount)
				{
					comboBoxItem = watheringDegreeComboBox.Items[comboBoxIndex].ToString();
					if(prevChainage.WeatheringDegree.Equals(comboBoxItem))
					{
						comboBoxIndex = comboBoxCount + 1;
					}
					comboBoxIndex++;
				}
				if(comboBoxIndex == comboBoxCount)
				{
					watheringDegreeComboBox.Items.Insert(0, prevChainage.WeatheringDegree);
				}

				prevChainage = prevChainage.nextChainage;
			}
		}

		/// <summary>
		/// Runs the six restore methods in a fixed order, one for each rock combo box. The tunnel
		/// selection handler calls this before AddUserdefinedRockValues.
		/// </summary>
		private void RestoreOriginalValuesInRockLists()
		{
			RestoreOriginalRockTypeValues();
			RestoreOriginalRockStructureValues();
			RestoreOriginalRockColorValues();
			RestoreOriginalGrainSizeValues();
			RestoreOriginalRockStrengthValues();
			RestoreOriginalWeatheringDegreeValues();
		}
	}
}
