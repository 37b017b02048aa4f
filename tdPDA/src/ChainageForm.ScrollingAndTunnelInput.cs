 /*
  * Scrolls the tunnel view along its chainage, flips the scroll direction, checks and commits the
  * form's tunnel and segment inputs, and fills its drop-down lists. The Previous handler shifts
  * the shared scrollChainage window by scrollstep, or clamps it to a tunnel end. It then refreshes
  * the buttons through EnablePreviousNextButtons, picks a currentChainage near the window's
  * middle, rebuilds geometry and redraws the labels. The direction toggle swaps the two buttons'
  * enabled states and mirrors any zoom rectangle. The text-change handlers only check that the
  * text parses, while the LostFocus handlers write strike and dip into whichever of currentSegment
  * and currentStrike is set.
  */
 using System;
using System.Drawing;
using System.Windows.Forms;
using TunnDoc;


namespace TunnDocGeology
{
	public partial class ChainageForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Moves the view one scrollstep backwards. When descending, backwards means higher
		/// chainage, so the step is added; otherwise it is subtracted. Only the edge that moves
		/// outward is tested with CheckLength. If that test fails, the window snaps to the tunnel
		/// end instead, and takes visibleTunnelLength as its width.
		/// </summary>
		private void btnPreviousChainage_Click(object sender, System.EventArgs e)
		{
			// Placeholder value, overwritten by the midpoint before it is read.
			double midChainage = -9.99999999999999e14;
			// Clears the zoom drawing flag before the window moves.
			drawzoom = false;
			if (scrollChainage.isDescending)
			{
				// Descending: the backward edge is ToChainage, so the step is tested there.
				if (this.currentTunnel.CheckLength(this.scrollChainage.ToChainage +  this.scrollstep))
				{
					this.scrollChainage.ToChainage = scrollChainage.ToChainage + this.scrollstep;
					this.scrollChainage.FromChainage = scrollChainage.FromChainage + this.scrollstep;
				}
				else
				{
					scrollChainage.ToChainage = currentTunnel.EndChainage;
					// Example: EndChainage 1000 and visibleTunnelLength 200 give a window of 800
					// to 1000, whatever its width was before.
					scrollChainage.FromChainage = currentTunnel.EndChainage - this.visibleTunnelLength;
                    geometry = null;
					geometry = this.currentTunnel.FindTunnelGeometryToDraw(scrollChainage.FromChainage,scrollChainage.ToChainage,this.drawPanel.Height,this.drawPanel.Width);
				}
			}
			else
			{
				if (this.currentTunnel.CheckLength(this.scrollChainage.FromChainage -  this.scrollstep))
				{
					this.scrollChainage.ToChainage = scrollChainage.ToChainage - this.scrollstep;
					this.scrollChainage.FromChainage = scrollChainage.FromChainage - this.scrollstep;
				}
				else
				{
					// Example: StartChainage 0 and visibleTunnelLength 200 give a window of 0 to
					// 200.
					scrollChainage.ToChainage = currentTunnel.StartChainage + this.visibleTunnelLength;
					scrollChainage.FromChainage = currentTunnel.StartChainage;
                    geometry = null;
					geometry = this.currentTunnel.FindTunnelGeometryToDraw(scrollChainage.FromChainage,scrollChainage.ToChainage,this.drawPanel.Height,this.drawPanel.Width);
				}
			}
			// Runs after the window has its final edges, so both buttons reflect the new position.
			EnablePreviousNextButtons();
			
			//To set value of currentChainage, take the middle of current view and find corresponding text if such a chainage exist in the chainageList.
			midChainage = (this.scrollChainage.ToChainage + this.scrollChainage.FromChainage) / 2;
			// The midpoint is truncated to int before the lookup. Example: From 100.4 and To 301
			// give 200.7, passed as 200.
			Chainage thisChainage = currentTunnel.chainageList.findChainage(scrollChainage.ToChainage, (int)midChainage);
			
			// If no chainage matches, currentChainage keeps its previous value.
			if (thisChainage != null)
				this.currentChainage = thisChainage;
			
            // Rebuilds the geometry for the final window and the current panel size, in both
            // branches.
            this.geometry = this.currentTunnel.FindTunnelGeometryToDraw(scrollChainage.FromChainage,scrollChainage.ToChainage,this.drawPanel.Height,this.drawPanel.Width);
			// The labels are initialised for the new window first, so drawingLabels below draws
			// against fresh data.
			this.currentTunnel.Drawing.initializeChainageLabels(scrollChainage.FromChainage,scrollChainage.ToChainage,currentTunnel);
			this.drawingLabels(scrollChainage);
		}


		/// <summary>
		/// EnablePreviousNextButtons ties each button to the opposite window edge depending on
		/// isDescending. Flipping the direction therefore swaps the two buttons' enabled states
		/// instead of recomputing them. The handler reads geometry.zoomData, so geometry must
		/// already be set when the box is toggled.
		/// </summary>
		private void chkChangeDirection_CheckStateChanged(object sender, System.EventArgs e)
		{
			bool hold = false;
			// Holds Previous's state while Next's state is copied over it.
			hold  = btnPreviousChainage.Enabled;

			btnPreviousChainage.Enabled = btnNextChainage.Enabled;
			btnNextChainage.Enabled = hold;
		
			// The direction flag is inverted here; the window edges themselves are not changed.
			scrollChainage.isDescending = !scrollChainage.isDescending;
			
		    //changes zoomdata if zoom has been done
			if (geometry.zoomData != null)
			{
				// Mirrors the zoom rectangle across the panel in both axes, swapping lower and
				// upper bounds so lower stays below upper. Example: width 240, LowerX 40, UpperX
				// 100 become LowerX 140, UpperX 200. hold2 keeps the old UpperX, because UpperX is
				// overwritten first.
				int hold2 = geometry.zoomData.UpperX;
                geometry.zoomData.UpperX = this.drawPanel.Width - geometry.zoomData.LowerX;
                geometry.zoomData.LowerX = this.drawPanel.Width - hold2;
                // hold2 is reused for the same swap on the Y axis against the panel height.
                hold2 = geometry.zoomData.UpperY;
				geometry.zoomData.UpperY = this.drawPanel.Height - geometry.zoomData.LowerY;
				geometry.zoomData.LowerY = this.drawPanel.Height - hold2;
			}
			
			// Redraws with the flipped direction; the geometry is not rebuilt here.
			this.drawingLabels(scrollChainage);
		}

		/// <summary>
		/// Copies the selected chainage's window and direction into the scroll state.
		/// currentChainage must be non-null.
		/// </summary>
		private void SetScrollChainage()
		{
            scrollChainage.FromChainage = (double) currentChainage.FromChainage;
            scrollChainage.ToChainage = (double) currentChainage.ToChainage;
            scrollChainage.isDescending = currentChainage.isDescending;
		}

        
		/// <summary>
		/// Only checks that the text parses as a double. The parsed value is thrown away, and
		/// Math.Abs has no effect on whether parsing succeeds. Empty text is skipped and keeps its
		/// current background colour.
		/// </summary>
		private void txtTunnelStartChainage_TextChanged(object sender, System.EventArgs e)
		{
			if (txtTunnelStartChainage.Text.Length > 0)
			{
				try
				{
					// double.Parse follows the current culture's number format, so the decimal
					// separator depends on the device settings.
					double Height = Math.Abs(double.Parse(txtTunnelStartChainage.Text));
				}
				catch
				{
					// formMessageBox is true only while the error dialog is open.
					formMessageBox = true;
					MessageBox.Show("Tunnel start chainage must be a number.","Input error");
					// A turquoise background marks the field as invalid until a later edit parses,
					// which resets it to white.
					txtTunnelStartChainage.BackColor = Color.Turquoise;
					formMessageBox = false;
					return;
				}	
				txtTunnelStartChainage.BackColor = Color.White;
			}
		}


		/// <summary>
		/// Same check as the start chainage field: parse only to validate, turquoise on failure,
		/// white on success.
		/// </summary>
		private void txtTunnelEndChainage_TextChanged(object sender, System.EventArgs e)
		{
			if (txtTunnelEndChainage.Text.Length > 0)
			{
				try
				{
					double Height = Math.Abs(double.Parse(txtTunnelEndChainage.Text));
				}
				catch
				{
					formMessageBox = true;
					MessageBox.Show("Tunnel end chainage must be a number.","Input error");
					txtTunnelEndChainage.BackColor = Color.Turquoise;
					formMessageBox = false;
					return;
				}	
				txtTunnelEndChainage.BackColor = Color.White;
			}
		}

		/// <summary>
		/// Enables each button only while CheckLength accepts the window edge it would move past.
		/// When descending, Previous is tied to ToChainage and Next to FromChainage; ascending
		/// reverses this.
		/// </summary>
		private void EnablePreviousNextButtons()
		{
			if (scrollChainage.isDescending)
			{
				btnPreviousChainage.Enabled = currentTunnel.CheckLength(this.scrollChainage.ToChainage);
				btnNextChainage.Enabled = currentTunnel.CheckLength(this.scrollChainage.FromChainage);
			}
			else
			{
				btnNextChainage.Enabled = currentTunnel.CheckLength(this.scrollChainage.ToChainage);
				btnPreviousChainage.Enabled = currentTunnel.CheckLength(this.scrollChainage.FromChainage);
			}
		}

		/// <summary>
		/// Commits the strike text when the box loses focus. currentSegment and currentStrike are
		/// each handled on their own, and each re-parses the box's text. A parse failure writes
		/// that object's stored value back into the box.
		/// </summary>
		private void strikeTextBox_LostFocus(object sender, System.EventArgs e)
		{
			if (currentSegment != null)
			{
			try
			{
				currentSegment.Strike = double.Parse(strikeTextBox.Text);
				// The panel is repainted only after a successful parse.
				drawPanel.Invalidate();
			}
			catch
			{
				// The "0.#" format drops a zero fraction and keeps at most one decimal: 45.0 shows
				// as "45", 45.26 as "45.3".
				strikeTextBox.Text = currentSegment.Strike.ToString("0.#");
			}
            }
            if (currentStrike != null)
            {
                try
                {
                    currentStrike.Strike = double.Parse(strikeTextBox.Text);
                    drawPanel.Invalidate();
                }
                catch
                {
                    strikeTextBox.Text = currentStrike.Strike.ToString("0.#");
                }
            }
		}


		/// <summary>
		/// Same pattern as strike: each set object gets the parsed dip, and a parse failure
		/// restores that object's stored dip, formatted with at most one decimal.
		/// </summary>
		private void dipTextBox_LostFocus(object sender, System.EventArgs e)
		{
			if (currentSegment != null)
			{
                try
                {
                    currentSegment.Dip = double.Parse(dipTextBox.Text);
                    drawPanel.Invalidate();
                }
                catch
                {
                    dipTextBox.Text = currentSegment.Dip.ToString("0.#");
                }
			}
            if (currentStrike != null)
            {
                try
                {
                    currentStrike.Dip = double.Parse(dipTextBox.Text);
                    drawPanel.Invalidate();
                }
                catch
                {
                    dipTextBox.Text = currentStrike.Dip.ToString("0.#");
                }
            }

		}


		/// <summary>
		/// Enables or disables all five tunnel geometry and chainage inputs together.
		/// </summary>
		private void ShowTunnelGeometryInput(bool mode)
		{
			heightTextBox.Enabled = mode;
			roofWidthTextBox.Enabled = mode;
			leftWallTextBox.Enabled = mode;
			txtTunnelEndChainage.Enabled = mode;
			txtTunnelStartChainage.Enabled = mode;
		}


		/// <summary>
		/// Refills the drop-down lists. Each list is cleared first, so repeated calls do not
		/// duplicate entries. With the English setting every list is filled; otherwise only the
		/// tunnel usage list is refilled, and the other lists keep whatever items they already had.
		/// </summary>
		private void PrepareDropDownMenues()
		{
            if (!projectForm.norsk) // English version here
            {
                
                // cmbTunnelUsage_SelectedIndexChanged stores the selected index as
                // TunnelUsageIndex. These eight entries must therefore stay in the same order as
                // the eight Norwegian entries below.
                cmbTunnelUsage.Items.Clear();
                cmbTunnelUsage.Items.Add("A Temporary mine openings");
                cmbTunnelUsage.Items.Add("B Vertical shafts, circular sections");
                cmbTunnelUsage.Items.Add("B Vertical shafts, rectangular sections");
                cmbTunnelUsage.Items.Add("C Pilot tunnels, low pressure water tunnels");
                cmbTunnelUsage.Items.Add("D Storage rooms, minor road/railway tunnels");
                cmbTunnelUsage.Items.Add("E Power stations, major road/railway tunnels");
                cmbTunnelUsage.Items.Add("F Railway stations, public facilities");
                cmbTunnelUsage.Items.Add("G Long lifetime, important tunnels");



                rqdComboBox.Items.Clear();
                rqdComboBox.Items.Add("Very poor:           10-25");
                rqdComboBox.Items.Add("Poor:                    25-50");
                rqdComboBox.Items.Add("Fair:                     50-75");
                rqdComboBox.Items.Add("Good:                   75-90");
                rqdComboBox.Items.Add("Excellent:             90-100");

                srfComboBox.Items.Clear();
                // The leading number is only part of the item text. Some entries have none, and
                // any value must be read from the text or mapped from the index elsewhere.
                srfComboBox.Items.Add("10 Multiple weakness zones");
                srfComboBox.Items.Add("5 Single weakness zones, excavation depth < 50");
                srfComboBox.Items.Add("2.5 Single weakness zones, excavation depth > 50");
                srfComboBox.Items.Add("7.5 Multiple shear zones");
                srfComboBox.Items.Add("5 Single shear zones, excavation depth < 50");
                srfComboBox.Items.Add("2.5 Single shear zones, excavation depth > 50");
                srfComboBox.Items.Add("5 Loose, heavily jointed");
                srfComboBox.Items.Add("2.5 Competent rock, low stress");
                srfComboBox.Items.Add("1 Competent rock, medium stress");
                srfComboBox.Items.Add("Competent rock, high stress");
                srfComboBox.Items.Add("Competent rock, moderate slabbing");
                srfComboBox.Items.Add("Competent rock, slabbing and rock burst");
                srfComboBox.Items.Add("Competent rock, heavy rock burst");
                srfComboBox.Items.Add("Mild squeezing");
                srfComboBox.Items.Add("Heavy squeezing");
                srfComboBox.Items.Add("Mild swelling");
                srfComboBox.Items.Add("Heavy swelling");

                jwComboBox.Items.Clear();
                jwComboBox.Items.Add("1 Dry or minor inflow");
                jwComboBox.Items.Add("0.66 Medium inflow");
                jwComboBox.Items.Add("0.5 Large inflow, unfilled joints");
                jwComboBox.Items.Add("0.3 Large inflow, filled joints");
                jwComboBox.Items.Add("Exceptionally high inflow");

                jaComboBox.Items.Clear();
                jaComboBox.Items.Add("0.75 Clean joints, healed or welded joints, wall contact");
                jaComboBox.Items.Add("1 Clean joints, fresh joint walls, wall contact");
                jaComboBox.Items.Add("2 Clean joints, slightly altered joint walls, wall contact");
                jaComboBox.Items.Add("3 Thin filling of friction material, wall contact");
                jaComboBox.Items.Add("4 Thin filling of cohesion material, wall contact");
                jaComboBox.Items.Add("4 Friction materials. Some wall contact");
                jaComboBox.Items.Add("8 Friction materials. No wall contact");
                jaComboBox.Items.Add("6 Hard cohesive materials. Some wall contact");
                jaComboBox.Items.Add("Hard cohesive materials. No wall contact");
                jaComboBox.Items.Add("8 Soft cohesive materials. Some wall contact");
                jaComboBox.Items.Add("12 Soft cohesive materials. No wall contact");
                jaComboBox.Items.Add("Swelling clay materials. Some wall contact");
                jaComboBox.Items.Add("Swelling clay materials. No wall contact");

                jrComboBox.Items.Clear();
                jrComboBox.Items.Add("4 Discontinues");
                jrComboBox.Items.Add("3 Rough undulating");
                jrComboBox.Items.Add("2 Smooth undulating");
                jrComboBox.Items.Add("1.5 Slickensided undulating");
                jrComboBox.Items.Add("1.5 Rough planer");
                jrComboBox.Items.Add("1.0 Smooth planer");
                jrComboBox.Items.Add("0.5 Slickensided planer");
                jrComboBox.Items.Add("1.0 Clay filling");
                jrComboBox.Items.Add("1.0 Sand filling");

                jnComboBox.Items.Clear();
                jnComboBox.Items.Add("0.5 None");
                jnComboBox.Items.Add("0.75 Random");
                jnComboBox.Items.Add("1 Random");
                jnComboBox.Items.Add("2 One");
                jnComboBox.Items.Add("3 One + random");
                jnComboBox.Items.Add("4 Two");
                jnComboBox.Items.Add("6 Two + random");
                jnComboBox.Items.Add("9 Three");
                jnComboBox.Items.Add("12 Three + random");
                jnComboBox.Items.Add("15 Heavily jointed");
                jnComboBox.Items.Add("20 Earth like");

                typeComboBox.Items.Clear();
                // The asterisk row and the dotted group headings are ordinary items. They take
                // index positions and can be selected like any rock name.
                typeComboBox.Items.Add("**************************************");
                typeComboBox.Items.Add(".........Soils..............");
                typeComboBox.Items.Add("Fill/Made ground");
                typeComboBox.Items.Add("Boulders and cobbles");
                typeComboBox.Items.Add("Gravel");
                typeComboBox.Items.Add("Sand");
                typeComboBox.Items.Add("Silt");
                typeComboBox.Items.Add("Clay");
                typeComboBox.Items.Add("Peat");
                typeComboBox.Items.Add("Silty sand");
                typeComboBox.Items.Add("....Sedimetary rocks.........");
                typeComboBox.Items.Add("Alum schist");
                typeComboBox.Items.Add("Arkose");
                typeComboBox.Items.Add("Breccia");
                typeComboBox.Items.Add("Chalk");
                typeComboBox.Items.Add("Conglomerate");
                typeComboBox.Items.Add("Dolomite");
                typeComboBox.Items.Add("Greywacke");
                typeComboBox.Items.Add("Gypsum");
                typeComboBox.Items.Add("Limestone");
                typeComboBox.Items.Add("Marl");
                typeComboBox.Items.Add("Mudstone");
                typeComboBox.Items.Add("Pyroclastic (volcanic ash)");
                typeComboBox.Items.Add("Rocksalt");
                typeComboBox.Items.Add("Sandstone");
                typeComboBox.Items.Add("Shale");
                typeComboBox.Items.Add("Siltstone");
                typeComboBox.Items.Add(".....Metamorphic rocks.......");
                typeComboBox.Items.Add("Amphibolite");
                typeComboBox.Items.Add("Arkosite");
                typeComboBox.Items.Add("Gneiss");
                typeComboBox.Items.Add("Greenschist");
                typeComboBox.Items.Add("Greenstone");
                typeComboBox.Items.Add("Marble");
                typeComboBox.Items.Add("Micaschist");
                typeComboBox.Items.Add("Migmatite");
                typeComboBox.Items.Add("Granulite");
                typeComboBox.Items.Add("Phyllite");
                typeComboBox.Items.Add("Quartzite");
                typeComboBox.Items.Add("Serpentinite");
                typeComboBox.Items.Add("Soapstone");
                typeComboBox.Items.Add("Talcschist");
                typeComboBox.Items.Add("....Igneous rocks......");
                typeComboBox.Items.Add("Andesite");
                typeComboBox.Items.Add("Anorthosite");
                typeComboBox.Items.Add("Basalt");
                typeComboBox.Items.Add("Dacite");
                typeComboBox.Items.Add("Diorite");
                typeComboBox.Items.Add("Dolerite");
                typeComboBox.Items.Add("Dunite");
                typeComboBox.Items.Add("Gabbro");
                typeComboBox.Items.Add("Granite");
                typeComboBox.Items.Add("Granodiorite");
                typeComboBox.Items.Add("Lava");
                typeComboBox.Items.Add("Monzonite");
                typeComboBox.Items.Add("Periodite");
                typeComboBox.Items.Add("Rhyolite");
                typeComboBox.Items.Add("Syenite");
                typeComboBox.Items.Add("Tuff");
                typeComboBox.Items.Add("Ultrabasic lava");

                colorComboBox.Items.Clear();
                // The asterisk row fills index 0, so the first real colour is at index 1; grain
                // size, weathering, strength and structure follow the same layout.
                colorComboBox.Items.Add("************");
                colorComboBox.Items.Add("Dark");
                colorComboBox.Items.Add("Medium");
                colorComboBox.Items.Add("Light");
                colorComboBox.Items.Add("Whitish");
                colorComboBox.Items.Add("Greyish");
                colorComboBox.Items.Add("Blackish");
                colorComboBox.Items.Add("Reddish");
                colorComboBox.Items.Add("Greenish");
                colorComboBox.Items.Add("Brownish");
                colorComboBox.Items.Add("Bluish");
                colorComboBox.Items.Add("Pinkish");

                grainSizeComboBox.Items.Clear();
                grainSizeComboBox.Items.Add("*************************");
                grainSizeComboBox.Items.Add("Very fine grained");
                grainSizeComboBox.Items.Add("Fine grained");
                grainSizeComboBox.Items.Add("Medium Grained");
                grainSizeComboBox.Items.Add("Coarse grained");
                grainSizeComboBox.Items.Add("Very coarse grained");

                watheringDegreeComboBox.Items.Clear();
                watheringDegreeComboBox.Items.Add("******************************");
                watheringDegreeComboBox.Items.Add("Fresh");
                watheringDegreeComboBox.Items.Add("Slightly decomposed");
                watheringDegreeComboBox.Items.Add("Moderately decomposed");
                watheringDegreeComboBox.Items.Add("Highly decomposed");

                strengthComboBox.Items.Clear();
                strengthComboBox.Items.Add("**********************");
                strengthComboBox.Items.Add("Soil");
                strengthComboBox.Items.Add("Extremely weak");
                strengthComboBox.Items.Add("Very weak");
                strengthComboBox.Items.Add("Weak");
                strengthComboBox.Items.Add("Moderately strong");
                strengthComboBox.Items.Add("Strong");
                strengthComboBox.Items.Add("Very strong");
                strengthComboBox.Items.Add("Extremely strong");

                structureComboBox.Items.Clear();
                structureComboBox.Items.Add("********************");
                structureComboBox.Items.Add("Bedded");
                structureComboBox.Items.Add("Schistose");
                structureComboBox.Items.Add("Foliated");
                structureComboBox.Items.Add("Homogenous");
                structureComboBox.Items.Add("Striped");
                structureComboBox.Items.Add("Veined");
                structureComboBox.Items.Add("Banded");
                structureComboBox.Items.Add("Layered");
                structureComboBox.Items.Add("Folded");
                structureComboBox.Items.Add("Porous");

                jointSetComboBox.Items.Clear();
                // Unlike most lists above, this one has no asterisk row, so index 0 is a real
                // choice.
                jointSetComboBox.Items.Add("One joint set");
                jointSetComboBox.Items.Add("Two joint set");
                jointSetComboBox.Items.Add("Three joint set");
                jointSetComboBox.Items.Add("Four joint set");

            }
            else
            {
                // Same letter order and count as the English usage list, so a stored
                // TunnelUsageIndex selects the matching entry in either language.
                cmbTunnelUsage.Items.Clear();
                cmbTunnelUsage.Items.Add("A Midlertidig gruveåpning");
                cmbTunnelUsage.Items.Add("B Vertikal sjakt, sirkulær");
                cmbTunnelUsage.Items.Add("B Vertikal sjakt, rektangulær");
                cmbTunnelUsage.Items.Add("C Pilottunnel, lavtrykks vanntunnel");
                cmbTunnelUsage.Items.Add("D Lagerrom, mindre vei-/jernbanetunnel");
                cmbTunnelUsage.Items.Add("E Kraftstasjon, større vei-/jernbanetunnel");
                cmbTunnelUsage.Items.Add("F Jernbanestasjon, offentlig tilgjengelig anlegg ");
                cmbTunnelUsage.Items.Add("G Viktig tunnel med lang levetid");

                
            }
		}

		/// <summary>
		/// While the list has focus, it stretches from the description label's left edge to the
		/// right edge of the tunnel page, so long entries are readable.
		/// </summary>
		private void cmbTunnelUsage_GotFocus(object sender, System.EventArgs e)
		{
			this.cmbTunnelUsage.Left = this.tunnelDescriptionLabel.Left;
			this.cmbTunnelUsage.Width = this.tunnelPage.Width - cmbTunnelUsage.Left;
		}

		/// <summary>
		/// Restores the fixed narrow position and width used when the list is not focused.
		/// </summary>
		private void cmbTunnelUsage_LostFocus(object sender, System.EventArgs e)
		{
			this.cmbTunnelUsage.Left = 112;
			this.cmbTunnelUsage.Width = 104;
		}

		/// <summary>
		/// Shrinks the list back and records the selection on the tunnel. SelectedIndex is -1 when
		/// nothing is selected, and that value is stored too.
		/// </summary>
		private void cmbTunnelUsage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.cmbTunnelUsage.Left = 112;
			this.cmbTunnelUsage.Width = 104;
			if (currentTunnel != null)
				this.currentTunnel.TunnelUsageIndex = this.cmbTunnelUsage.SelectedIndex;
		}

		/// <summary>
		/// Same validation pattern as the chainage fields: parse only, turquoise background and a
		/// message on failure, white on success, nothing for empty text.
		/// </summary>
		private void leftWallTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (leftWallTextBox.Text.Length > 0)
			{
				try
				{
					double test = Math.Abs(double.Parse(leftWallTextBox.Text));
				}
				catch
				{
					formMessageBox = true;
					MessageBox.Show("Wall height must be a number.","Input error");
					leftWallTextBox.BackColor = Color.Turquoise;
					formMessageBox = false;
					return;
				}	
				leftWallTextBox.BackColor = Color.White;
			}
		}
	}
}
