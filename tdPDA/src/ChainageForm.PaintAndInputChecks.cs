/*
 * Paints the chainage form's drawing panel and checks the input controls around it. Painting has
 * two modes set by observationCheckBox. Chainage mode draws tunnel lines, strikes, segments and an
 * optional grid, then marker boxes for whichever tool flags are set. Observation mode draws only
 * the current observation's segments. Text-change handlers parse the numeric boxes, mark bad input
 * turquoise and reset it to white on the next edit, while the dip and strike boxes write straight
 * into the selected segment or strike. The delete, undo, dip and strike handlers call
 * drawPanel.Invalidate so the paint handler redraws from the shared current tunnel, chainage,
 * observation, segment and strike fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using static System.Math;

using TunnDoc;

namespace TunnDocGeology
{
	public partial class ChainageForm : System.Windows.Forms.Form
	{

		// Drawing procedures
		private void drawPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// tegning i chainages

			if(observationCheckBox.Checked == false)
			{
				// Chainage mode needs a tunnel for every coordinate conversion below, so without
				// one only the placeholder is drawn.
				if(currentTunnel == null)
				{
					drawNoTunnel(e);
					return;
				}

				// initialvalues
				double maxDistanceRight = geometry.maxDistanceRight;
				// These four values form the viewport that fromChainageToPixel maps into: the
				// lateral extent on each side and the chainage range shown. Zoom mode swaps in the
				// zoomed geometry's own extents and range.
				double maxDistanceLeft = geometry.maxDistanceLeft;
				double start = scrollChainage.FromChainage;
				double end = scrollChainage.ToChainage;
				if (drawzoom)
				{
					maxDistanceRight = geometry.zoomData.maxDistanceRight;
					maxDistanceLeft = geometry.zoomData.maxDistanceLeft;
					start = geometry.zoomData.startChainage;
					end = geometry.zoomData.endChainage;
				}
				// For a descending view the range is reversed before conversion. For example, a
				// window of 400 to 500 is passed as start 500 and end 400, together with the
				// isDescending flag.
				if (scrollChainage.isDescending)
				{
					double swap = start;
					start = end;
					end = swap;
				}

				// draw geometric representation:
				drawingFunction.drawLines(sender, e, currentTunnel, geometry, scrollChainage, drawzoom, drawPanel.Height, drawPanel.Width, drawPanel.Left);
				drawingFunction.drawStrikes(currentTunnel, scrollChainage, geometry, drawzoom, e.Graphics);

				// draw existing segments:
				drawingFunction.drawSegments(currentChainage, currentTunnel, geometry, scrollChainage, drawzoom, e);

				// if grid check box is checked
				if (grid)
				{
					drawingFunction.drawGrid(currentTunnel, geometry, scrollChainage, drawzoom, drawPanel.Height, drawPanel.Width, e);
				}

				// draw tools:
				if (firstLinePoint)
				{
					// While a line is being started, only its first point exists, so a single box
					// marks Points[0] converted to pixels.
					SegmentPoint segP1 = (SegmentPoint)currentSegment.Points[0];
					IntegerPoint P1 = currentTunnel.Drawing.fromChainageToPixel(segP1.X, segP1.Y, maxDistanceRight, maxDistanceLeft, start, end, scrollChainage.isDescending);
					drawingFunction.drawBox(P1.X, P1.Y, 4, geometry, drawzoom, Color.Black, e);
				}
				// During the first zoom click only the first corner box is shown, and the method
				// returns so no selection or tool markers are drawn over it.
				if (zoom1 && geometryzoom1 != null)
				{
					drawingFunction.drawBox(geometryzoom1.zoomData.UpperX, geometryzoom1.zoomData.UpperY, 4, geometry, drawzoom, Color.Black, e);
					return;
				}
				else if (zoom2)
				{
					// The second zoom stage keeps the first corner box and draws the rubber band
					// once a second corner with a positive Y has been recorded.
					drawingFunction.drawBox(geometryzoom1.zoomData.UpperX, geometryzoom1.zoomData.UpperY, 4, geometry, drawzoom, Color.Black, e);
					// rubber band
					if(geometryzoom1.zoomData.LowerY > 0)
					{
						pencil.Color = Color.Green;
						// The two corners can be in any order, so the rectangle takes the smaller
						// X and Y as its origin and the absolute differences as its size. For
						// example, corners (100,50) and (40,80) give origin (40,50), width 60 and
						// height 30.
						int low1 = geometryzoom1.zoomData.UpperX;
						int low2 = geometryzoom1.zoomData.UpperY;
						int up1 = geometryzoom1.zoomData.LowerX;
						int up2 = geometryzoom1.zoomData.LowerY;
						int length = Math.Abs(up1-low1);
						int height = Math.Abs(up2-low2);
						if(low1 > up1)
							low1 = up1;
						if(low2 > up2)
							low2 = up2;
						e.Graphics.DrawRectangle(pencil, low1, low2, length, height);
					}
				}
				// A selected element gets boxes on each of its segment points, unless the extend
				// tool is active, because that tool marks only the last point further down.
				if (elementSelected)
				{
					// draw segmentpoints
					if(currentSegment != null && linetoolextend1 == false)
					{
						SegmentPoint sP;
						IntegerPoint P = new IntegerPoint(0,0);
						for(int i = 0; i <= currentSegment.Points.Count - 1 ; i++)
						{
							sP = (SegmentPoint)currentSegment.Points[i];

							P = currentTunnel.Drawing.fromChainageToPixel(sP.X, sP.Y, maxDistanceRight, maxDistanceLeft, start, end, scrollChainage.isDescending);
							drawingFunction.drawBox(P.X, P.Y, 4, geometry, drawzoom, Color.Black, e);
						}
					}
					// draw current strike or dip
					if (currentStrike != null)
					{
						// A strike is positioned by its WidthPosition across the tunnel and its
						// Chainage along it, converted with the same viewport as the segment
						// points.
						IntegerPoint P = currentTunnel.Drawing.fromChainageToPixel(currentStrike.WidthPosition, currentStrike.Chainage, maxDistanceRight, maxDistanceLeft, start, end, scrollChainage.isDescending);
						drawingFunction.drawBox(P.X, P.Y, 4, geometry, drawzoom, Color.Black, e);
					}
				}
				// The extend tool marks only the last point of the current segment, the one a new
				// line would continue from. It returns early when no segment is selected.
				if(linetoolextend1 == true)
				{
					if(currentSegment == null)
					{
						return;
					}
					SegmentPoint sPl;
					sPl = (SegmentPoint)currentSegment.Points[currentSegment.Points.Count -1];
					IntegerPoint Pl = currentTunnel.Drawing.fromChainageToPixel(sPl.X, sPl.Y, maxDistanceRight, maxDistanceLeft, start, end, scrollChainage.isDescending);
					drawingFunction.drawBox(Pl.X, Pl.Y, 4, geometry, drawzoom, Color.Black, e);
				}
				// The cut and point tools show every point of the current segment so the user can
				// pick one.
				if(linetoolcut2 == true || linetoolpoint2 == true || linetoolpoint3 == true)
				{
					if(currentSegment == null)
					{
						return;
					}
					SegmentPoint sP;
					IntegerPoint P = new IntegerPoint(0,0);
					for(int i = 0; i <= currentSegment.Points.Count - 1 ; i++)
					{
						sP = (SegmentPoint)currentSegment.Points[i];

						P = currentTunnel.Drawing.fromChainageToPixel(sP.X, sP.Y, maxDistanceRight, maxDistanceLeft, start, end, scrollChainage.isDescending);
						drawingFunction.drawBox(P.X, P.Y, 4, geometry, drawzoom, Color.Black, e);
					}
				}
				if(linetoolpoint3 == true)
				{
					if(currentSegment == null)
					{
						return;
					}
					SegmentPoint sP1;
					IntegerPoint Pl = new IntegerPoint(0,0);
					// In the third point-tool step, the point just before currentPointIndex is
					// drawn in red on top of the black boxes. For example, index 3 highlights
					// Points[2].
					sP1 = (SegmentPoint)currentSegment.Points[currentPointIndex-1];
					Pl = currentTunnel.Drawing.fromChainageToPixel(sP1.X, sP1.Y, maxDistanceRight, maxDistanceLeft, start, end, scrollChainage.isDescending);
					drawingFunction.drawBox(Pl.X, Pl.Y, 4, geometry, drawzoom, Color.Red, e);
				}
				if(confirmdelete == true)
				{
					SegmentPoint sP;
					IntegerPoint P = new IntegerPoint(0,0);
					// A pending delete or info edit marks whichever element is selected, segment
					// points and strike alike.
					if (currentSegment != null)
					{
						for(int i = 0; i <= currentSegment.Points.Count - 1 ; i++)
						{
							sP = (SegmentPoint)currentSegment.Points[i];

							P = currentTunnel.Drawing.fromChainageToPixel(sP.X, sP.Y, maxDistanceRight, maxDistanceLeft, start, end, scrollChainage.isDescending);
							drawingFunction.drawBox(P.X, P.Y, 4, geometry, drawzoom, Color.Black, e);
						}
					}
					if(currentStrike != null)
					{
						// Unlike the other markers, the strike here is placed from its stored
						// Point in pixels with no chainage conversion.
						P = currentStrike.Point;
						drawingFunction.drawBox(P.X, P.Y, 4, geometry, drawzoom, Color.Black, e);
					}
				}
				if(confirmeditinfo == true)
				{
					SegmentPoint sP;
					IntegerPoint P = new IntegerPoint(0,0);
					if(currentSegment != null)
					{
						for(int i = 0; i <= currentSegment.Points.Count - 1 ; i++)
						{
							sP = (SegmentPoint)currentSegment.Points[i];

							P = currentTunnel.Drawing.fromChainageToPixel(sP.X, sP.Y, maxDistanceRight, maxDistanceLeft, start, end, scrollChainage.isDescending);
							drawingFunction.drawBox(P.X, P.Y, 4, geometry, drawzoom, Color.Black, e);
						}
					}
				}
			}
			else
			{
				// Observation mode draws no tunnel lines, strikes or grid, only the current
				// observation's own segments. Nothing is drawn when no observation is chosen.
				if(currentObservation == null)
				{
					return;
				}

				// draw existing segments:
				drawingFunction.drawSegments(currentObservation, currentTunnel, geometry, scrollChainage, drawzoom, e);
			}
		}
		
		//delete
		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			// Delete acts only in observation mode, where it clears every segment of the current
			// observation at once. In chainage mode it only triggers a repaint.
			if(observationCheckBox.Checked == true)
			{
				if(currentObservation != null)
				{
					currentObservation.Drawing.Segments.Clear();
				}
			}
			drawPanel.Invalidate();
		}

		//observations
		private void observationCheckBox_CheckStateChanged(object sender, System.EventArgs e)
		{
			// if observationCheckBox is checked, set GUI to observationmode; if not set it to chainage mode
			if(observationCheckBox.Checked == true)
			{
				// Observation mode reuses the chainage inputs: the from and to boxes become start
				// and end X, the description label becomes the end Y caption, and extra Y boxes
				// appear. All entry fields are cleared.
				chainagePage.Text = "Observation";
				// observation gui
				if(currentChainage != null)
				{
					wayCheckBox.Visible = false;
					positionLabel.Visible = true;
					positionComboBox.Visible = true;
					startYTextBox.Visible = true;
					startYLabel.Visible = true;
					endYTextBox.Visible = true;
					chainageDescriptionLabel.Text = "End Y Coordinate";
					chainageDescriptionLabel.ForeColor = Color.Red;
					chainageDescriptionTextBox.Visible = false;
					toChainageLabel.Text = "End X Coordinate";
					fromChainageLabel.Text = "Start X Coordinate";
					chainageLabel.Text = "Observation belongs to Chainage" + currentChainage.ToChainage;
					emptyChainage();
					emptyValues();
					emptyRock();

				}else
				{
					// An observation needs a parent chainage. With none selected, unchecking the
					// box here raises CheckStateChanged again, and that second call runs the
					// chainage branch below to restore the chainage layout.
					observationCheckBox.Checked = false;
				}
			}else
			{
				// chainage gui
				wayCheckBox.Visible = true;
				// Switching back hides the observation-only Y inputs and range labels and restores
				// the chainage captions before clearing the fields.
				maxStartXLabel.Visible = false;
				maxEndXLabel.Visible = false;
				maxStartYLabel.Visible = false;
				maxEndYLabel.Visible = false;
				maxValueLabel.Visible = false;
				startYTextBox.Visible = false;
				startYLabel.Visible = false;
				endYTextBox.Visible = false;
				chainageDescriptionLabel.Text = "Description";
				chainageDescriptionLabel.ForeColor = Color.Black;
				chainageDescriptionTextBox.Visible = true;
				chainagePage.Text = "Chainage";
				positionLabel.Visible = false;
				positionComboBox.Visible = false;
				toChainageLabel.Text = "To Chainage";
				fromChainageLabel.Text = "From Chainage";
				chainageLabel.Text = "Chainage belongs to Tunnel ";
				if(currentTunnel != null)
				{
					chainageLabel.Text += currentTunnel.TunnelId;
				}

				emptyChainage();
				emptyValues();
				emptyRock();
			}

		}

		//undo
		private void undoDrawButton_Click(object sender, System.EventArgs e)
		{
			// Undo targets the observation in observation mode and the chainage otherwise. A
			// repaint follows even when nothing was removed.
			if(observationCheckBox.Checked == true)
			{
				if(currentObservation != null)
				{
					undo(currentObservation);
				}
			}
			else
			{
				if(currentChainage != null)
				{
					undo(currentChainage);
				}
			}
			drawPanel.Invalidate();
		}

		// function used when pressing undodrawing
		private void undo(Position position)
		{
			// What gets removed depends on the selected line type. For observations only type 0
			// removes the last segment. For chainages type 2 removes the last strike, any other
			// selected type removes the tunnel's last segment, and no selection (-1) does nothing.
			// Segment removals also decrement segmentNo.
			if (position is Observation)
			{
				if(lineTypeComboBox.SelectedIndex == 0 && currentObservation.Drawing.Segments.Count != 0)
				{
					currentObservation.Drawing.Segments.RemoveAt(currentObservation.Drawing.Segments.Count -1);
					segmentNo--;
				}
			}
			else
			{
				if(currentChainage != null && (lineTypeComboBox.SelectedIndex == 2) && currentChainage.Strikes.Count != 0)
				{
					currentChainage.Strikes.RemoveAt(currentChainage.Strikes.Count -1);
				}
				else if(lineTypeComboBox.SelectedIndex != -1 && lineTypeComboBox.SelectedIndex != 2 && currentTunnel.Drawing.Segments.Count != 0)
				{
					currentTunnel.Drawing.Segments.RemoveAt(currentTunnel.Drawing.Segments.Count -1);
					segmentNo--;
				}
			}
		}

		/// <summary>
		/// Looks up the tunnel geometry whose id is the project id, a dash and the typed text, and
		/// fills the shape and chainage boxes from it. For example, project "P1" and text "T2" give
		/// "P1-T2". A turquoise background means no geometry was found for the id.
		/// </summary>
		private void tunnelTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// markerer at teksten er forandret
			tunnelTextBox.BackColor = Color.White;

			string tunnelGeoId = projectForm.currentProject.ProjectId + "-" + tunnelTextBox.Text;

			if(projectForm.xmlg == null)
			{
				MessageBox.Show("xmlg is null");
				return;
			}

			if(projectForm.xmlg.tunnelGeometryListTunnels == null)
			{
				MessageBox.Show("Tunnel geometry list tunnels is null");
				return;
			}
			
			TunnelGeometryList geometryList = projectForm.xmlg.tunnelGeometryListTunnels.FindGeometry(tunnelGeoId);
			
			if(geometryList == null)
			{
				tunnelTextBox.BackColor = Color.Turquoise;
				return;
			}

			if(geometryList.First == null)
			{
				MessageBox.Show("Tunnel geometry list first is null: " + tunnelGeoId);
				return;
			}

			// A schematic first geometry skips the derived dimensions below and only switches the
			// geometry input panel with true.
			if(geometryList.First.isChematic)
			{
				ShowTunnelGeometryInput(true);
				return;
			}

			TunnelGeometry second = null;

			// Local coordinates must be computed before the LocalX values below are read.
			geometryList.First.CalculateLocalCoordinates();
			// The wall is the gap between the two left-hand X magnitudes, and the roof width spans
			// both VL points. For example, BLLeft at -5 and VLLeft at -4 give a wall of 1, and
			// VLLeft -4 with VLRight 4 give a roof width of 8.
			double leftWall = Abs(geometryList.First.BLLeft.LocalX) - Abs(geometryList.First.VLLeft.LocalX);
			leftWallTextBox.Text = leftWall.ToString();
			double roofWidth = Abs(geometryList.First.VLLeft.LocalX) + Abs(geometryList.First.VLRight.LocalX);
			roofWidthTextBox.Text = roofWidth.ToString();
			// Height is derived from those two values as wall + (roof + wall)/π − 2·wall/5. With a
			// wall of 3 and a roof of 7 this is 3 + 10/π − 1.2 ≈ 4.98, shown as "5.0".
			double height = leftWall + (roofWidth + leftWall) / PI - 2 * leftWall / 5;
			heightTextBox.Text = height.ToString("0.0");
			if(geometryList.First.Next != null)
			{
				second = geometryList.First.Next;
			}
			// Start and end chainages are filled only when the list has at least two geometries.
			// The end comes from walking the Next links to the last node.
			if(second != null  )
			{
				txtTunnelStartChainage.Text = geometryList.First.ChainageNo.ToString("0.#");
				while(second.Next != null)
				{
					second = second.Next;
				}
				txtTunnelEndChainage.Text = second.ChainageNo.ToString("0.#");
			}
			ShowTunnelGeometryInput(false);
		}

		// height
		private void heightTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Empty text is accepted without a message. Otherwise double.Parse throws on
			// non-numeric text, which sends control to the catch and leaves the box turquoise.
			if(heightTextBox.Text.Length > 0)
			{
				// check if text is double, ok then reset color. Else show error
				try
				{
					Math.Abs(double.Parse(heightTextBox.Text));
				}
				catch
				{
					// formMessageBox is true only while the modal MessageBox.Show call is open.
					formMessageBox = true;
					MessageBox.Show("Height must be a number.", "Input error");
					heightTextBox.BackColor = Color.Turquoise;
					formMessageBox = false;
					return;
				}
				heightTextBox.BackColor = Color.White;
			}
		}

		//rightwall
		private void rightWallTextBox_TextChanged(object sender, System.EventArgs e)
		{
			rightWallTextBox.BackColor = Color.White;
		}

		//roofWidth
		private void roofWidthTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(roofWidthTextBox.Text.Length > 0)
			{
				try
				{
					Math.Abs(double.Parse(roofWidthTextBox.Text));
				}
				catch
				{
					formMessageBox = true;
					MessageBox.Show("Roof width must be a number.", "Input error");
					roofWidthTextBox.BackColor = Color.Turquoise;
					formMessageBox = false;
					return;
				}
				roofWidthTextBox.BackColor = Color.White;
			}
		}

		// employse
		private void employeeTextBox_TextChanged(object sender, System.EventArgs e)
		{
			employeeTextBox.BackColor = Color.White;
		}

		// fromChainage
		private void fromChainageTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(fromChainageTextBox.Text.Length > 0)
			{
				try
				{
					// Chainages must parse as int, so text like "12.5" is rejected here even
					// though the height and roof boxes accept decimals.
					Math.Abs(int.Parse(fromChainageTextBox.Text));
				}
				catch
				{
					formMessageBox = true;
					MessageBox.Show("From chainage must be integer.", "Input error");
					fromChainageTextBox.BackColor = Color.Turquoise;
					formMessageBox = false;
					return;
				}
				fromChainageTextBox.BackColor = Color.White;
			}
		}

		// toChainage
		private void toChainageTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(toChainageTextBox.Text.Length > 0)
			{
				try
				{
					Math.Abs(int.Parse(toChainageTextBox.Text));
				}
				catch
				{
					formMessageBox = true;
					MessageBox.Show("To chainage must be integer.", "Input error");
					toChainageTextBox.BackColor = Color.Turquoise;
					formMessageBox = false;
					return;
				}
				toChainageTextBox.BackColor = Color.White;
			}
		}

		// photoname
		private void photoNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			photoNameTextBox.BackColor = Color.White;
		}

		// Dip functions

		// changes dip if valid 
		private void dipTextBox_TextChanged(object sender, System.EventArgs e)
		{
			//sets background back to white when changed
			dipTextBox.BackColor = Color.White;
			

			// sets dip equal to integer written in the textbox if dip is current segment and int is valid
			if (currentSegment != null)
			{
                    
				// The parsed dip goes into the selected segment and, through the second block,
				// also into the selected strike when both are set. Empty text sets inputError
				// without changing the stored dip.
				try
				{
					if (dipTextBox.Text.Length >0)
					{
						// inputError is cleared before parsing and set again by DipError for
						// values above 90. A parse failure does not set it, because the text is
						// restored in the catch.
						inputError = false;
						double d = double.Parse(dipTextBox.Text);
						if(d > 90)
						{
							DipError();
							// Clearing the text raises TextChanged again, and that call sees empty
							// text and sets inputError.
							dipTextBox.Text = "";
							dipTextBox.Focus();
						}
						else
						{
							currentSegment.Dip = d;
							drawPanel.Invalidate();
						}
					}
					else
					{
						inputError = true;
					}
				}
				
				catch(System.Exception)
				{
					// Restoring the last stored value re-raises TextChanged. For example, if Dip
					// is 45 and the user types "4x", the text goes back to "45", which is then
					// parsed and stored again.
					dipTextBox.Text = currentSegment.Dip.ToString("0.#");
				}
			}

			// sets dip equal to integer written in the textbox if dip is current strike and int is valid
			if (currentStrike != null)
			{
                    
				try
				{
					if (dipTextBox.Text.Length >0)
					{
						inputError = false;
						double d = double.Parse(dipTextBox.Text);
						if(d > 90)
						{
							DipError();
							dipTextBox.Text = "";
							dipTextBox.Focus();
						}
						else
						{
							currentStrike.Dip = d;
							drawPanel.Invalidate();
						}
					}
					else
					{
						inputError = true;
					}
				}
				
				catch(System.Exception)
				{
					dipTextBox.Text = currentStrike.Dip.ToString("0.#");
				}
			}
		}

		// dip message box
		private void DipError()
		{
			// Shows the dip range message while formMessageBox is up and leaves inputError set, so
			// callers see the bad value after the box is cleared.
			formMessageBox = true;
			MessageBox.Show("Legal values for Dip is 0 to 90 degrees", "Input error");
			formMessageBox = false;
			inputError = true;
		}

		// Strike function

		// strike textboxed changed
		private void strikeTextBox_TextChanged(object sender, System.EventArgs e)
		{
			//sets background back to white when changed
			strikeTextBox.BackColor = Color.White;

			// sets strike equal to integer written in the textbox if strike is current segment and int is valid
			if (currentSegment != null)
			{
                    
				// Same flow as the dip handler, with a limit of 360: valid values are written to
				// the selected segment and strike, values above 360 go to StrikeError and clear
				// the box, and parse failures restore the stored strike.
				try
				{
					if (strikeTextBox.Text.Length >0)
					{
						inputError = false;
						double d = double.Parse(strikeTextBox.Text);
						if(d > 360)
						{
							StrikeError();
							strikeTextBox.Text = "";
							strikeTextBox.Focus();
						}
						else
						{
							currentSegment.Strike = d;
							drawPanel.Invalidate();
						}
					}
					else
					{
						inputError = true;
					}
				}
				
				catch(System.Exception)
				{
					strikeTextBox.Text = currentSegment.Strike.ToString("0.#");
				}
			}

			// sets strike equal to integer written in the textbox if strike is current strike and int is valid
			if (currentStrike != null)
			{
                    
				try
				{
					if (strikeTextBox.Text.Length >0)
					{
						inputError = false;
						double d = double.Parse(strikeTextBox.Text);
						if(d > 360)
						{
							StrikeError();
							strikeTextBox.Text = "";
							strikeTextBox.Focus();
						}
						else
						{
							currentStrike.Strike = d;
							drawPanel.Invalidate();
						}
					}
					else
					{
						inputError = true;
					}
				}
				
				catch(System.Exception)
				{
					strikeTextBox.Text = currentStrike.Strike.ToString("0.#");
				}
			}
		}

		// strike message box
		private void StrikeError()
		{
			// Shows the strike range message while formMessageBox is up and leaves inputError set.
			formMessageBox = true;
			MessageBox.Show("Legal values for Strike is 0 to 360 degrees", "Input error");
			formMessageBox = false;
			inputError = true;
		}

		// position
		private void positionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Shows the allowed coordinate ranges for the chosen position. Indexes 0 and 1 are the
			// right and left walls, where X spans the chainage and Y runs from 0 to the wall
			// length. Index 2 is the roof, where X runs from 0 to the roof width and Y spans the
			// chainage. A current tunnel and chainage are read here.
			maxStartXLabel.Visible= true;
			maxEndXLabel.Visible= true;
			maxStartYLabel.Visible= true;
			maxEndYLabel.Visible= true;
			maxValueLabel.Visible= true;
			if(positionComboBox.SelectedIndex == 0)
			{
				maxStartYLabel.Text = "0";
				maxEndYLabel.Text = currentTunnel.RightWallLength.ToString();
				maxStartXLabel.Text = currentChainage.FromChainage.ToString();
				maxEndXLabel.Text = currentChainage.ToChainage.ToString();
			}
			else if(positionComboBox.SelectedIndex == 1)
			{
				maxStartYLabel.Text = "0";
				maxEndYLabel.Text = currentTunnel.LeftWallLength.ToString();
				maxStartXLabel.Text = currentChainage.FromChainage.ToString();
				maxEndXLabel.Text = currentChainage.ToChainage.ToString();
			}
			else if(positionComboBox.SelectedIndex == 2)
			{
				maxStartXLabel.Text = "0";
				maxEndXLabel.Text = currentTunnel.RoofWidth.ToString();
				maxStartYLabel.Text = currentChainage.FromChainage.ToString();
				maxEndYLabel.Text = currentChainage.ToChainage.ToString();
			}
		}

		/// <summary>
		/// Applies the same axis ranges as positionComboBox: each pair must lie inside its range
		/// with start no greater than end. Every failing pair is marked turquoise before returning,
		/// so both pairs can be flagged in one call. For any other index only X is checked against
		/// the chainage.
		/// </summary>
		private bool checkObservationCoordinates(double startX, double endX, double startY, double endY)
		{
			bool cok = true;
			if(positionComboBox.SelectedIndex == 2)		// in roof
			{
				if(startX < 0 || endX > currentTunnel.RoofWidth || startX > endX)
				{
					cok = false;
					fromChainageTextBox.BackColor = Color.Turquoise;
					toChainageTextBox.BackColor = Color.Turquoise;
				}
				
				if(startY < currentChainage.FromChainage || endY > currentChainage.ToChainage || startY > endY)
				{
					cok = false;
					startYTextBox.BackColor = Color.Turquoise;
					endYTextBox.BackColor = Color.Turquoise;
				}
			}
			else
			{
				if(startX < currentChainage.FromChainage || endX > currentChainage.ToChainage || startX > endX)
				{
					cok = false;
					fromChainageTextBox.BackColor = Color.Turquoise;
					toChainageTextBox.BackColor = Color.Turquoise;
				}

				if(positionComboBox.SelectedIndex == 0)		// in right wall
				{
					if(startY < 0 || endY > currentTunnel.RightWallLength || startY > endY)
					{
						cok = false;
						startYTextBox.BackColor = Color.Turquoise;
						endYTextBox.BackColor = Color.Turquoise;
					}
				}
				else if(positionComboBox.SelectedIndex == 1)		// in left wall
				{
					if(startY < 0 || endY > currentTunnel.LeftWallLength || startY > endY)
					{
						cok = false;
						startYTextBox.BackColor = Color.Turquoise;
						endYTextBox.BackColor = Color.Turquoise;
					}
				}
			}
			return cok;
		}

		/// <summary>
		/// The Y boxes only reset their color here. Range checks happen in
		/// checkObservationCoordinates.
		/// </summary>
		private void startYTextBox_TextChanged(object sender, System.EventArgs e)
		{
			startYTextBox.BackColor = Color.White;
		}

		private void endYTextBox_TextChanged(object sender, System.EventArgs e)
		{
			endYTextBox.BackColor = Color.White;
		}

		/// <summary>
		/// Swaps the drawing tools for the comment editor: the comment box and OK button appear and
		/// the drawing panel and its controls are hidden.
		/// </summary>
		private void setdrawingInvisible()
		{
			commentTextBox.Visible = true;
			okButton.Visible = true;
			commentCheckBox.Visible = false;
			newCheckBox.Visible = false;
			strikeTextBox.Visible = false;
			strikeLabel.Visible = false;
			dipTextBox.Visible = false;
			dipLabel.Visible = false;
			lineTypeComboBox.Visible = false;
			thicknessComboBox.Visible = false;
			undoDrawButton.Visible = false;
			deleteButton.Visible = false;
			y3Label.Visible = false;
			y2Label.Visible = false;
			y1Label.Visible = false;
			y3bLabel.Visible = false;
			y2bLabel.Visible = false;
			y1bLabel.Visible = false;
			x1Label.Visible = false;
			x2Label.Visible = false;
			x3Label.Visible = false;
			drawPanel.Visible = false;
			btnNextChainage.Visible = false;
			btnPreviousChainage.Visible = false;
		}
		
		/// <summary>
		/// Reverses the comment layout. Strike, dip and thickness controls return only in chainage
		/// mode, because observations do not use them.
		/// </summary>
		private void setDrawingVisible()
		{
			commentTextBox.Visible = false;
			okButton.Visible = false;
			if(observationCheckBox.Checked == false)
			{
				strikeTextBox.Visible = true;
				strikeLabel.Visible = true;
				dipTextBox.Visible = true;
				dipLabel.Visible = true;
				thicknessComboBox.Visible = true;
			}

			lineTypeComboBox.Visible = true;
			y3Label.Visible = true;
			y2Label.Visible = true;
			y1Label.Visible = true;
			y3bLabel.Visible = true;
			y2bLabel.Visible = true;
			y1bLabel.Visible = true;
			x1Label.Visible = true;
			x2Label.Visible = true;
			x3Label.Visible = true;
			drawPanel.Visible = true;
			btnNextChainage.Visible = true;
			btnPreviousChainage.Visible = true;
		}

		// comment
		private void commentCheckBox_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(commentCheckBox.Checked == true)
			{
				// The comment box is loaded from the observation or chainage for the current mode.
				// With neither selected a message is shown and the box unchecks itself, which
				// re-enters this handler and takes the else branch.
				bool go = true;
				string addText = "";
				if(observationCheckBox.Checked == true)
				{
					if(currentObservation != null)
					{
						commentTextBox.Text = currentObservation.Drawing.Comment;
					}
					else
					{
						go = false;
						addText = "an Observation";
					}

				}
				else
				{
					if(currentChainage != null)
					{
						commentTextBox.Text = currentChainage.Comment;
					}
					else
					{
						go = false;
						addText = "a Chainage";
					}
				}
				if(go == false)
				{
					formMessageBox = true;
					MessageBox.Show("Choose "+ addText + " to work with.", "Info", MessageBoxButtons.OK,MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
					formMessageBox = false;
					commentCheckBox.Checked = false;
					return;
				}
				setdrawingInvisible();
			}
			else
			{
				setDrawingVisible();
			}	
		}

		// ok button
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Unchecking first re-enters the comment handler and restores the drawing layout. The
			// comment text is still in commentTextBox when it is saved below, and it is cleared
			// only afterwards.
			commentCheckBox.Checked = false;
			if(observationCheckBox.Checked == true)
			{
				currentObservation.Drawing.Comment = commentTextBox.Text;
			}
			else
			{
				currentChainage.Comment = commentTextBox.Text;
			}
			commentTextBox.Text = "";
			setDrawingVisible();
		}
		
		private void jrComboBox_GotFocus(object sender, System.EventArgs e)
		{
			// While focused, the combo widens to leave equal margins on both sides. For example, a
			// 240-pixel page with Left 32 gives a width of 176.
			jrComboBox.Width = valuesPage.Width -  2 * jrComboBox.Left;
		}

		private void rqdComboBox_GotFocus(object sender, System.EventArgs e)
		{
			rqdComboBox.Width = valuesPage.Width - 2 * rqdComboBox.Left;
		}

		private void jnComboBox_GotFocus(object sender, System.EventArgs e)
		{
			jnComboBox.Width = valuesPage.Width - 2 * jnComboBox.Left;
		}

		private void jaComboBox_GotFocus(object sender, System.EventArgs e)
		{
			// The width is taken from the old Left before the move. With a 240-pixel page and Left
			// 32 the width is 208 starting at 10, so it ends at 218.
			jaComboBox.Width = valuesPage.Width - jaComboBox.Left;
			// Unlike the other combos, this one also moves to the left edge while focused.
			jaComboBox.Left = 10;
		}

		private void jwComboBox_GotFocus(object sender, System.EventArgs e)
		{
			jwComboBox.Width = valuesPage.Width - 2 * jwComboBox.Left;
		}

		private void srfComboBox_GotFocus(object sender, System.EventArgs e)
		{
			// Like the ja combo, the width is computed from the old Left and the combo then moves
			// to 10.
			srfComboBox.Width = valuesPage.Width - srfComboBox.Left ;
			srfComboBox.Left = 10;
		}

		private void rqdComboBox_LostFocus(object sender, System.EventArgs e)
		{
			// Losing focus returns each combo to its resting layout of Left 32 and width 120,
			// whatever it was widened to.
			rqdComboBox.Left = 32;
			rqdComboBox.Width = 120;
		}

		private void jnComboBox_LostFocus(object sender, System.EventArgs e)
		{
			jnComboBox.Left = 32;
			jnComboBox.Width = 120;
		}

		private void jrComboBox_LostFocus(object sender, System.EventArgs e)
		{
			jrComboBox.Left = 32;
			jrComboBox.Width = 120;
		}

		private void jaComboBox_LostFocus(object sender, System.EventArgs e)
		{
			jaComboBox.Left = 32;
			jaComboBox.Width = 120;
		}

		private void jwComboBox_LostFocus(object sender, System.EventArgs e)
		{
			jwComboBox.Left = 32;
			jwComboBox.Width = 120;
		}

		private void srfComboBox_LostFocus(object sender, System.EventArgs e)
		{
			srfComboBox.Left = 32;
			srfComboBox.Width = 120;
		}

		#region Scrollchainages
		/// <summary>
		/// Moves the visible chainage window one scrollstep toward the tunnel's far end, meaning
		/// lower chainages for descending tunnels and higher ones otherwise. When CheckLength
		/// rejects the advanced edge, the window is pinned to the tunnel's end instead. Zoom is
		/// turned off first so the full window is used.
		/// </summary>
		private void btnNextChainage_Click(object sender, System.EventArgs e)
		{
			double middle = 999999999999999.0;
			
			drawzoom = false;

			if (scrollChainage.isDescending)
			{
				if (currentTunnel.CheckLength(scrollChainage.FromChainage - scrollstep))
				{
					// Both edges shift by the same step, so the window length is kept. For
					// example, 400–500 with a step of 100 becomes 500–600.
					scrollChainage.ToChainage = scrollChainage.ToChainage - scrollstep;
					scrollChainage.FromChainage = scrollChainage.FromChainage - scrollstep;
				}
				else
				{
					// When pinned, the window is visibleTunnelLength long and starts at
					// StartChainage, for example 0 to 100 when that length is 100.
					scrollChainage.ToChainage = (currentTunnel.StartChainage + visibleTunnelLength);
					scrollChainage.FromChainage = currentTunnel.StartChainage;
					geometry = null;
					geometry = currentTunnel.FindTunnelGeometryToDraw(scrollChainage.FromChainage, scrollChainage.ToChainage, drawPanel.Height, drawPanel.Width);
				}
			}
			else
			{
				if (currentTunnel.CheckLength(scrollChainage.ToChainage + scrollstep))
				{
					scrollChainage.ToChainage = scrollChainage.ToChainage + scrollstep;
					scrollChainage.FromChainage = scrollChainage.FromChainage + scrollstep;
				}
				else
				{
					scrollChainage.ToChainage = currentTunnel.EndChainage;
					scrollChainage.FromChainage = currentTunnel.EndChainage - visibleTunnelLength;
					geometry = null;
					geometry = currentTunnel.FindTunnelGeometryToDraw(scrollChainage.FromChainage, scrollChainage.ToChainage, drawPanel.Height, drawPanel.Width);
				}
			}
			// The chainage under the window's midpoint becomes current. For example, a 400–500
			// window looks up 450, and the previous chainage stays current if none is found.
			// Geometry, chainage labels and form labels are then rebuilt for the new window.
			EnablePreviousNextButtons();
			// find new middle ancor
			middle = (scrollChainage.ToChainage + scrollChainage.FromChainage) / 2;

			//write new label values and redraw
			Chainage chain = currentTunnel.chainageList.findChainage((int)middle, scrollChainage.ToChainage);
			if (chain != null)
			{
				currentChainage = chain;
			}
			geometry = currentTunnel.FindTunnelGeometryToDraw(scrollChainage.FromChainage, scrollChainage.ToChainage, drawPanel.Height, drawPanel.Width);
				
			// tegn labeler
			currentTunnel.Drawing.initializeChainageLabels(scrollChainage.FromChainage, scrollChainage.ToChainage, currentTunnel);
			
			// draw new labels in chainageForm
			drawingLabels(scrollChainage);
		}
		#endregion

	}
}
