#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using TunnDoc;

#endregion

namespace TunnDocGeology
{
    public partial class ChainageForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts the form back into a "start a new element" state whenever the line type changes,
        /// and in tunnel mode loads the thickness choices for that type. A segment stores its
        /// thickness as an index into this list, so index 3 means "3 cm." for type 0 but "20 cm."
        /// for type 1. Code that restores a segment must set the type first and the thickness index
        /// after.
        /// </summary>
        private void lineTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Checking this makes the next drawing press in buildChainageDrawing start a fresh
            // segment rather than extend currentSegment.
            this.newCheckBox.Checked = true;
            // Because the current selection is dropped here, drawPanel_MouseDown saves
            // currentSegment, currentStrike and selectElement before it sets the type and restores
            // them afterwards.
            currentSegment = null;
            currentStrike = null;
            selectElement = false;
            elementSelected = false;

            // In observation mode only the reset above applies; dip, strike and thickness are
            // inputs for tunnel drawing.
            if (!this.observationCheckBox.Checked)
            {
                // Empty fields get 90 so that the empty-field checks in buildChainageDrawing pass
                // on the first press after a type change; fields that already hold a value are
                // left alone.
                if (this.dipTextBox.Text == "")
                {
                    this.dipTextBox.Text = "90";
                    this.dipTextBox.Focus();
                }
                if (this.strikeTextBox.Text == "")
                {
                    this.strikeTextBox.Text = "90";
                }
                // sprekk, joint
                if (this.lineTypeComboBox.SelectedIndex == 0)
                {
                    this.thicknessComboBox.Visible = true;
                    // The list is cleared before it is filled, so switching types never mixes the
                    // two scales, and selecting index 0 gives the first new segment a defined
                    // thickness.
                    this.thicknessComboBox.Items.Clear();
                    this.thicknessComboBox.Items.Add("0 cm.");
                    this.thicknessComboBox.Items.Add("1 cm.");
                    this.thicknessComboBox.Items.Add("2 cm.");
                    this.thicknessComboBox.Items.Add("3 cm.");
                    this.thicknessComboBox.Items.Add("4 cm.");
                    this.thicknessComboBox.Items.Add("5 cm.");
                    this.thicknessComboBox.SelectedIndex = 0;
                }
                // Svakhetssone, degraderingssone, forkastning, kleberighetssone
                else if (this.lineTypeComboBox.SelectedIndex == 1)
                {

                    // The 20 zone widths run from 5 to 500 cm.; index 0 means 5 cm. here but 0 cm.
                    // for type 0.
                    this.thicknessComboBox.Visible = true;
                    this.thicknessComboBox.Items.Clear();
                    this.thicknessComboBox.Items.Add("5 cm.");
                    this.thicknessComboBox.Items.Add("10 cm.");
                    this.thicknessComboBox.Items.Add("15 cm.");
                    this.thicknessComboBox.Items.Add("20 cm.");
                    this.thicknessComboBox.Items.Add("30 cm.");
                    this.thicknessComboBox.Items.Add("40 cm.");
                    this.thicknessComboBox.Items.Add("50 cm.");
                    this.thicknessComboBox.Items.Add("65 cm.");
                    this.thicknessComboBox.Items.Add("80 cm.");
                    this.thicknessComboBox.Items.Add("100 cm.");
                    this.thicknessComboBox.Items.Add("125 cm.");
                    this.thicknessComboBox.Items.Add("150 cm.");
                    this.thicknessComboBox.Items.Add("175 cm.");
                    this.thicknessComboBox.Items.Add("200 cm.");
                    this.thicknessComboBox.Items.Add("250 cm.");
                    this.thicknessComboBox.Items.Add("300 cm.");
                    this.thicknessComboBox.Items.Add("350 cm.");
                    this.thicknessComboBox.Items.Add("400 cm.");
                    this.thicknessComboBox.Items.Add("450 cm.");
                    this.thicknessComboBox.Items.Add("500 cm.");
                    this.thicknessComboBox.SelectedIndex = 0;
                }
                // Strøk
                else if (this.lineTypeComboBox.SelectedIndex == 2)
                {
                    // Strike marks have no thickness, so the list is hidden and the strike field
                    // shown. Unlike types 0 and 1, the strike text is forced to 90 even if it
                    // already held a value.
                    this.thicknessComboBox.Visible = false;
                    this.strikeLabel.Visible = true;
                    this.strikeTextBox.Visible = true;
                    this.strikeTextBox.Text = "90";
                }
            }
        }

        /// <summary>
        /// Paints the placeholder text shown when no chainage is chosen and disables chainage
        /// stepping. The text box starts 10 pixels from the left at half the panel height and is 20
        /// pixels tall.
        /// </summary>
        private void drawNoChainage(PaintEventArgs e)
        {
            Graphics gfx = e.Graphics;
            RectangleF footerSquare = new Rectangle(10, drawPanel.Height / 2, drawPanel.Width-11, 20);
            SolidBrush footerBrush = new SolidBrush(Color.Black);
            Font footerFont = new Font(FontFamily.GenericSerif, 12, FontStyle.Bold);
            // pencil is a shared field, so the colour set here stays in effect for later painting.
            pencil.Color = Color.Black;
            gfx.DrawString("No chainage choosen", footerFont, footerBrush, footerSquare);
            this.btnNextChainage.Enabled = false;
            this.btnPreviousChainage.Enabled = false;
        }


        /// <summary>
        /// Same placeholder layout as drawNoChainage with the no-tunnel text, and it disables both
        /// stepping buttons the same way.
        /// </summary>
        private void drawNoTunnel(PaintEventArgs e)
        {
            Graphics gfx = e.Graphics;
            RectangleF footerSquare = new Rectangle(10, drawPanel.Height / 2, drawPanel.Width-11, 20);
            SolidBrush footerBrush = new SolidBrush(Color.Black);
            Font footerFont = new Font(FontFamily.GenericSerif, 12, FontStyle.Bold);
            pencil.Color = Color.Black;
            gfx.DrawString("No tunnel choosen", footerFont, footerBrush, footerSquare);
            this.btnNextChainage.Enabled = false;
            this.btnPreviousChainage.Enabled = false;
        }
        


        /// <summary>
        /// Dispatches a press on the drawing panel. The bounds used to turn pixels into map
        /// coordinates are the full tunnel width and scroll range, or the zoom rectangle's bounds
        /// when drawzoom is set. In tunnel mode the first matching mode flag wins, so the order of
        /// the if/else chain sets the priority of the tools.
        /// </summary>
        private void drawPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int mouseX = e.X;
            int mouseY = e.Y;
            
            // tunnel
            double maxDistanceLeft = geometry.maxDistanceLeft;
            double maxDistanceRight = geometry.maxDistanceRight;
            
            // chainage
            double fromChainage = this.scrollChainage.FromChainage;
            double toChainage = this.scrollChainage.ToChainage;
            
            // While inputError is set, no press has any effect, not even in observation mode.
            if (this.inputError == true)
            {
                return;
            }
            
            if (this.drawzoom == true)
            {
                maxDistanceLeft = geometry.zoomData.maxDistanceLeft;
                maxDistanceRight = geometry.zoomData.maxDistanceRight;
                // Zoom chainages are stored rounded to whole numbers, which Convert.ToInt32 on
                // their text depends on.
                fromChainage = System.Convert.ToInt32((geometry.zoomData.startChainage).ToString());
                toChainage = System.Convert.ToInt32((geometry.zoomData.endChainage).ToString());
            }
            
            // Observation sketches store raw pixel points, not map coordinates. A press only
            // starts a segment; MouseMove adds points while newCheckBox is clear and line type 0
            // is selected; MouseUp checks newCheckBox again so the next press starts another
            // segment.
            if (this.observationCheckBox.Checked == true)
            {
                if (this.currentObservation != null)
                {
                    if (this.newCheckBox.Checked == true)
                    {
                        this.newCheckBox.Checked = false;
                        Segment segment = new Segment();
                        segment.Points.Add(new TunnDoc.IntegerPoint(e.X, e.Y));
                        
                        // Segment numbers continue from the last segment in the list, not from the
                        // count: with segments numbered 1, 2 and 5 the new one gets 6, and an
                        // empty list starts at 1.
                        int antSegments = this.currentObservation.Drawing.Segments.Count - 1;
                        if (antSegments < 0)
                        {
                            segment.SegmentNo = 1;
                        }
                        else
                        {
                            segment.SegmentNo =((Segment) this.currentObservation.Drawing.Segments[antSegments]).SegmentNo+1;
                        }

                        this.currentObservation.Drawing.Segments.Add(segment);
                    }
                }
            }
            else
            {
                // Without a tunnel there is nothing to convert the press against, so the panel is
                // only repainted.
                if (this.currentTunnel == null)
                {
                    drawPanel.Invalidate();
                    return;
                }

                TunnDoc.IntegerPoint point = new TunnDoc.IntegerPoint((int)mouseX, (int)mouseY);

                // pointOnMap[0] is the position across the tunnel width and pointOnMap[1] the
                // chainage, as the code below uses them; the conversion uses the current bounds,
                // zoomed or not, and the scroll direction.
                double[] pointOnMap = currentTunnel.Drawing.fromPixelToChainage(point,
                                                                                maxDistanceLeft,
                                                                                maxDistanceRight,
                                                                                fromChainage,
                                                                                toChainage,
                                                                                scrollChainage.isDescending);

                // build square for removing marking square when you leave it
                if (zoom1 == true)
                {
                    // First press of a zoom: any active zoom is dropped so the conversion below
                    // works on the full bounds, and geometryzoom1 collects the first corner in
                    // pixels.
                    geometry.zoomData = new Zoom();
                    geometry.zoomData = null;
                    geometryzoom1 = new TunnelGeometryPart();
                    geometryzoom1.zoomData = new Zoom();
                    geometryzoom1.zoomData.UpperX = mouseX;
                    geometryzoom1.zoomData.UpperY = mouseY;

                    // The 5 by 5 square, starting one pixel up and left of the press, is the area
                    // repainted around the corner marker.
                    Rectangle RectangleMarked = new Rectangle(mouseX - 1, mouseY - 1, 5, 5);
                    drawPanel.Invalidate(RectangleMarked);

                    // Converted against the full tunnel width and scroll range rather than the
                    // local bounds above, so the new zoom is measured from the unzoomed view.
                    double[] endPointOnMap = currentTunnel.Drawing.fromPixelToChainage(point,
                                                                                            geometry.maxDistanceLeft,
                                                                                            geometry.maxDistanceRight,
                                                                                            scrollChainage.FromChainage,
                                                                                            scrollChainage.ToChainage,
                                                                                            scrollChainage.isDescending);

                    // The first corner fixes the left width limit and the end chainage; MouseUp
                    // replaces the right limit and the start chainage with values from the release
                    // point.
                    geometryzoom1.zoomData.maxDistanceRight = geometry.maxDistanceRight;
                    geometryzoom1.zoomData.maxDistanceLeft = endPointOnMap[0];

                    double number = endPointOnMap[1];
                    number = Math.Round(number);
                    string result = number.ToString();

                    // The chainage is rounded to the nearest whole number, e.g. 1234.6 becomes
                    // 1235.
                    geometryzoom1.zoomData.endChainage = int.Parse(result);
                    // A provisional start at one end of the scroll range, the ToChainage end when
                    // the range is descending; MouseUp overwrites it.
                    geometryzoom1.zoomData.startChainage = scrollChainage.FromChainage;

                    if (scrollChainage.isDescending)
                    {
                        geometryzoom1.zoomData.startChainage = scrollChainage.ToChainage;
                    }

                    number = endPointOnMap[1];
                    // The pixel row is shifted by the rounding residual so the corner lines up
                    // with the rounded chainage: residual times PanelWidth divided by the scroll
                    // range. With PanelWidth 500, a range of 100, and 1234.4 rounded to 1234,
                    // mouseY grows by 500 × 0.4 / 100 = 2.
                    if (Math.Abs(number - geometryzoom1.zoomData.endChainage) > 0)
                    {
                        number = mouseY + geometryzoom1.zoomData.PanelWidth * (number - geometryzoom1.zoomData.endChainage) / (scrollChainage.ToChainage - scrollChainage.FromChainage);
                        number = Math.Round(number);
                        mouseY = Convert.ToInt32(number);
                    }

                    // Stored again after the adjustment, replacing the unadjusted corner recorded
                    // above.
                    geometryzoom1.zoomData.UpperX = mouseX;
                    geometryzoom1.zoomData.UpperY = mouseY;

                    // From here on, MouseDown ignores presses and MouseMove draws the rubber band
                    // until MouseUp completes the zoom.
                    zoom1 = false;
                    zoom2 = true;
                    drawPanel.Invalidate();
                    return;
                }

                // While a zoom drag is in progress, presses are ignored; MouseUp either applies
                // the zoom or leaves it waiting for another release.
                if (this.zoom2)
                {
                    return;
                }

                // define end of cut path
                if (this.linetoolcut == true)
                {
                    // Cut tool, first press: it arms the second step only if a segment is
                    // selected; otherwise the tool just turns off.
                    this.linetoolcut = false;

                    if (this.currentSegment != null)
                    {
                        this.linetoolcut2 = true;
                        drawPanel.Invalidate();
                        return;
                    }
                    return;
                }
                else if (this.linetoolcut2 == true)
                {
                    // Cut tool, second press: trims currentSegment at its point nearest the press.
                    // linetoolcut2 stays set, so each further press cuts again.
                    int index = 0;
                    int endIndex = 0;
                    long minPointIndex = 0;
                    double minDistance = 0;

                    if (this.currentSegment != null)
                    {
                        index = currentTunnel.Drawing.FindNearestPointOnSegment(
                                                            currentSegment,
                                                            pointOnMap[0],
                                                            pointOnMap[1],
                                                            0,
                                                            ref minDistance,
                                                            ref minPointIndex);

                        ArrayList segmentPointList = currentSegment.Points;

                        // Segments with two points or fewer are left untouched. As in the point
                        // tool below, where index-1 addresses the nearest point,
                        // RemoveRange(index, Count-index) keeps the points up to and including the
                        // nearest one: with 5 points and index 3, the last 2 points go and 3
                        // remain.
                        if (segmentPointList.Count > 2)
                        {
                            SegmentPoint lastSegmentPoint = new SegmentPoint();
                            lastSegmentPoint.X = pointOnMap[0];
                            lastSegmentPoint.Y = pointOnMap[1];
                            endIndex = segmentPointList.Count - index;
                            segmentPointList.RemoveRange((int)index, endIndex);
                            // The strike is recalculated with the press point as the end point,
                            // even though that point is not added to the list.
                            this.strikeTextBox.Text = currentSegment.CalculateStrike(lastSegmentPoint,
                                                                                     geometry);
                            drawPanel.Invalidate();
                            return;
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                // edit an exixiting segment...
                // 1. Choose edit point
                else if (this.linetoolpoint)
                {
                    // Point tool, first press: arms point picking only when a segment is selected.
                    this.linetoolpoint = false;

                    if (this.currentSegment != null)
                    {
                        this.linetoolpoint2 = true;
                        drawPanel.Invalidate();
                        return;
                    }
                    return;
                }
                else if (this.linetoolpoint2 == true)
                {
                    // Second step: remembers which point of currentSegment lies nearest the press;
                    // the next press moves that point.
                    long minPointIndex = 0;
                    double minDistance = 0;

                    if (this.currentSegment != null)
                    {
                        this.currentPointIndex = currentTunnel.Drawing.FindNearestPointOnSegment(
                                                                                    currentSegment,
                                                                                    pointOnMap[0],
                                                                                    pointOnMap[1],
                                                                                    0,
                                                                                    ref minDistance,
                                                                                    ref minPointIndex);
                        this.linetoolpoint2 = false;
                        this.linetoolpoint3 = true;
                        drawPanel.Invalidate();
                        return;
                    }
                    return;
                }
                    //2. Set point new position
                else if (this.linetoolpoint3 == true)
                {
                    // Returning to linetoolpoint2 after each move lets the user pick and move
                    // another point without restarting the tool.
                    this.linetoolpoint3 = false;
                    this.linetoolpoint2 = true;

                    if (this.currentSegment != null)
                    {
                        SegmentPoint segmentPoint = new SegmentPoint();
                        pointOnMap = this.currentTunnel.Drawing.fromPixelToChainage(point,
                                                                                    maxDistanceLeft,
                                                                                    maxDistanceRight,
                                                                                    fromChainage,
                                                                                    toChainage,
                                                                                    scrollChainage.isDescending);
                        segmentPoint.X = pointOnMap[0];
                        segmentPoint.Y = pointOnMap[1];

                        double[] rasterCoordinate;
                        // The raster coordinate is computed from the scroll range and the
                        // geometry, not from the zoom bounds.
                        rasterCoordinate = this.currentTunnel.Drawing.fromPixelToCoordinate(point.X,
                                                                                            point.Y,
                                                                                            scrollChainage.FromChainage,
                                                                                            scrollChainage.ToChainage,
                                                                                            scrollChainage.isDescending,
                                                                                            geometry);

                        // Coordinate can hold fewer entries than Points, because coordinates are
                        // only added when the tunnel has a geometry list, so it is updated only
                        // when the index falls inside it.
                        if (currentPointIndex-1 < this.currentSegment.Coordinate.Count)
                        {
                            this.currentSegment.Coordinate[currentPointIndex-1] = rasterCoordinate;
                        }
                        this.currentSegment.Points[currentPointIndex-1] = segmentPoint;

                        // Only moving the last point triggers a strike recalculation; that is the
                        // same point buildChainageDrawing passes when it appends.
                        if ((currentPointIndex-1) == (currentSegment.Points.Count-1))
                        {
                            this.strikeTextBox.Text = this.currentSegment.CalculateStrike(segmentPoint,
                                                                                          geometry);
                        }
                        drawPanel.Invalidate();
                        return;
                    }
                    return;
                }


                // define extend line segment
                else if (this.linetoolextend == true)
                {
                    // Presses are ignored while linetoolextend is set.
                    return;
                }

                else if (this.editinfo == true)
                {
                    // Edit-info mode picks the nearest segment within the visible chainage range,
                    // sets confirmeditinfo and repaints; editinfo itself stays set.
                    this.currentSegment = (Segment) this.currentTunnel.Drawing.FindNearestSegment(pointOnMap[0], pointOnMap[1], fromChainage, toChainage);
                    this.confirmeditinfo = true;
                    drawPanel.Invalidate();
                }

                // Define segment selection
                else if (this.selectElement == true)
                {
                    // first uncheck elementselected...
                    this.elementSelected = false;

                    // deside if user has chosen a segment:
                    this.currentSegment = (Segment)this.currentTunnel.Drawing.FindNearestSegment(pointOnMap[0], 
                                                                                                 pointOnMap[1], 
                                                                                                 fromChainage, 
                                                                                                 toChainage);

                    // Selection finds the nearest segment and, when a chainage is current, the
                    // nearest strike mark, then keeps only the closer of the two. Without a
                    // currentChainage, currentStrike keeps whatever value it already had.
                    if (this.currentChainage != null)
                    {
                        this.currentStrike = this.currentChainage.FindNearestStrike(pointOnMap[0], 
                                                                                    pointOnMap[1]);
                    }

                    if (this.currentSegment != null && this.currentStrike != null)
                    {
                        // beregne avstand til linjen
                        double minDistance = 999999;

                        // minDistance starts at 999999, so if no piece of the line spans the
                        // press's X position, the strike wins the comparison below.
                        IEnumerator points = this.currentSegment.Points.GetEnumerator();
                        points.Reset();
                        points.MoveNext();
                        
                        SegmentPoint p1 = (SegmentPoint)points.Current;
						
                        // Each pass measures the piece from p1 to p2, then moves p1 forward, so
                        // every consecutive pair of points is checked once.
                        while (points.MoveNext())
                        {
                            SegmentPoint p2 = (SegmentPoint)points.Current;

                            // Only pieces whose X range contains the press are measured, and the
                            // distance is the perpendicular distance to the line through p1 and
                            // p2.
                            if (pointOnMap[0] >= p1.X && pointOnMap[0] <= p2.X || pointOnMap[0] >= p2.X && pointOnMap[0] <= p1.X)
                            {
                                // A·x + B·y + C = 0 is the line through p1 and p2, with C reducing
                                // to x1·y2 − x2·y1. For p1 (0,0), p2 (4,0) and a press at (2,3): A
                                // is 0, B is 4, C is 0, and the distance is |12| / 4 = 3.
                                double A = p1.Y - p2.Y;
                                double B = -(p1.X - p2.X);
                                double C = ((p1.Y * (p1.X - p2.X))+(p1.X* (p2.Y - p1.Y)));

                                double distance = Math.Abs((A * pointOnMap[0] + B * pointOnMap[1] + C) / Math.Sqrt(A * A + B * B));
                                if (distance < minDistance)
                                {
                                    minDistance = distance;
                                }
                            }
                            p1 = p2;
						    
                        }
                        TunnDoc.IntegerPoint strikePoint = this.currentStrike.Point;

                        // Straight-line distance from the press to the strike mark's width
                        // position and chainage, in the same map units as pointOnMap.
                        double strikeDistance =  Math.Sqrt(Math.Pow(pointOnMap[0]-this.currentStrike.WidthPosition,2)+
                                                           Math.Pow(pointOnMap[1]-this.currentStrike.Chainage,2));

                        // On a tie the segment is kept, because only a strictly smaller strike
                        // distance drops it.
                        if (strikeDistance < minDistance)
                        {
                            this.currentSegment = null;
                        }
                        else
                        {
                            this.currentStrike = null;
                        }
                    }   

                    // check for lineType combobox selected index based on selected tunnel type !!!
                    // 0- Sprekk or Joint, 1- sonestrøk, 2- strøk
                    if (this.currentSegment != null)
                    {

                        // Setting lineTypeComboBox.SelectedIndex runs the type-change handler,
                        // which can reload the thickness list and clear currentSegment and
                        // selectElement. Both are therefore saved first and restored after, and
                        // the thickness index is set only once the matching list is loaded.
                        Segment updateSegment = this.currentSegment;
                        bool updateSelectElement = this.selectElement;

                        // Only types "Sprekk" and "Joint" map to line type 0; any other segment
                        // type is shown as type 1.
                        if (this.currentSegment.Type == "Sprekk" || this.currentSegment.Type == "Joint")
                        {
                            this.lineTypeComboBox.SelectedIndex = 0;
                        }
                        else
                        {
                           this.lineTypeComboBox.SelectedIndex = 1;
                        }

                        this.currentSegment = updateSegment;
                        this.selectElement = updateSelectElement;
                        // Thickness is the index stored by buildChainageDrawing, so it has to fall
                        // inside the list the type change just loaded.
                        this.thicknessComboBox.SelectedIndex = this.currentSegment.Thickness;
                        this.strikeTextBox.Text = this.currentSegment.Strike.ToString();
                        this.dipTextBox.Text = this.currentSegment.Dip.ToString();
                    }
                    else if (this.currentStrike != null)
                    {
                        // Type 2 hides the thickness list; the strike is saved and restored around
                        // the type change in the same way as a segment.
                        TunnDoc.StrikeDip updateStrike = this.currentStrike;
                        bool updateSelectElement = this.selectElement;
                        this.lineTypeComboBox.SelectedIndex = 2;

                        this.currentStrike = updateStrike;
                        this.selectElement = updateSelectElement;
                        this.strikeTextBox.Text = this.currentStrike.Strike.ToString();
                        this.dipTextBox.Text = this.currentStrike.Dip.ToString();
                    }

                    // elementSelected becomes true only when an element is left after the
                    // comparison above.
                    if (this.currentSegment != null || this.currentStrike != null)
                    {
                        this.elementSelected = true;
                    }

                    drawPanel.Invalidate();
                    return;
                }
                // define new segment or point
                else
                {
                    // With no line type chosen, a press does nothing; otherwise
                    // buildChainageDrawing adds a point or a strike mark.
                    if (this.lineTypeComboBox.SelectedIndex == -1)
                    {
                        return;
                    }

                    this.lblDrawingStatus.Visible = false;
                    buildChainageDrawing(e);
                    drawPanel.Invalidate();
                    return;
                }
            }
        }
             

        /// <summary>
        /// Finishes the gestures begun in MouseDown: it ends an observation stroke or completes a
        /// zoom drag. In other modes the release is ignored.
        /// </summary>
        private void drawPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.observationCheckBox.Checked == true)
            {
                // Checking newCheckBox again stops MouseMove from adding points, so the next press
                // starts a new observation segment.
                this.newCheckBox.Checked = true;
                drawPanel.Invalidate();
                return;
            }
            if (this.zoom2 == true)
            {
                int LowerX = e.X;
                int LowerY = e.Y;

                // Check that you have drawn a realistic area (not just a click)
                if (Math.Abs(geometryzoom1.zoomData.UpperX - geometryzoom1.zoomData.LowerX) < 10 ||
                    Math.Abs(geometryzoom1.zoomData.UpperY - geometryzoom1.zoomData.LowerY) < 10)
                {
                    // A drag under 10 pixels in either direction, measured from the corners
                    // MouseMove last stored, counts as a click. The zoom is not applied and zoom2
                    // stays set, so the next release is checked again.
                    geometryzoom1.zoomData.LowerY = 0;
                    return;
                }

                TunnDoc.IntegerPoint point;
                point = new TunnDoc.IntegerPoint((int)LowerX, (int)LowerY);

                // The zoom is rebuilt from scratch: the first-corner values are copied from
                // geometryzoom1, and PanelWidth is the panel height, the axis the chainage
                // residual correction works along.
                geometry.zoomData = new Zoom();
                geometry.zoomData.PanelWidth = drawPanel.Height;
                geometry.zoomData.maxDistanceRight = geometryzoom1.zoomData.maxDistanceRight;
                geometry.zoomData.maxDistanceLeft = geometryzoom1.zoomData.maxDistanceLeft;
                geometry.zoomData.endChainage = geometryzoom1.zoomData.endChainage;
                geometry.zoomData.startChainage = geometryzoom1.zoomData.startChainage;
                geometry.zoomData.UpperX = geometryzoom1.zoomData.UpperX;
                geometry.zoomData.UpperY = geometryzoom1.zoomData.UpperY;

                // Like the first corner, the release point is converted against the full, unzoomed
                // bounds, and its width position becomes the right limit.
                double[] LowerEndPoint = this.currentTunnel.Drawing.fromPixelToChainage(point,
                                                                                        geometry.maxDistanceLeft,
                                                                                        geometry.maxDistanceRight,
                                                                                        this.scrollChainage.FromChainage,
                                                                                        this.scrollChainage.ToChainage
                                                                                        , this.scrollChainage.isDescending);
                // UpperX
                geometry.zoomData.maxDistanceRight = LowerEndPoint[0];

                // LowerX
                double number = LowerEndPoint[1];
                // The release chainage is rounded to a whole number for the start, e.g. 1250.3
                // gives 1250.
                number = Math.Round(number);
                string result = number.ToString();
                int LowerEndPointChainage = int.Parse(result);

                // Both branches end with startChainage equal to the release chainage; the order of
                // the two corners is sorted out by the swaps further down.
                if (LowerEndPointChainage > geometry.zoomData.endChainage)
                {
                    geometry.zoomData.startChainage = geometry.zoomData.endChainage;
                    geometry.zoomData.startChainage = LowerEndPointChainage;
                }
                else
                {
                    geometry.zoomData.startChainage = LowerEndPointChainage;
                }

                // Rundes av startpunktet slik at man får riktig startplassering og ikke egen utregning.
                // Sjekk avviket for å se hva som egentlig skjer : LowerEndPoint[1] - geometry.zoomData.startChainage
                number = Convert.ToDouble(LowerEndPoint.GetValue(1));
                // Same residual correction as for the first corner, applied to the release row:
                // residual × PanelWidth / scroll range, rounded to whole pixels.
                if (Math.Abs(number - geometry.zoomData.startChainage) > 0)
                {
                    number = LowerY + geometry.zoomData.PanelWidth * (number - geometry.zoomData.startChainage) /
                             (scrollChainage.ToChainage - scrollChainage.FromChainage);
                    number = Math.Round(number);
                    LowerY = Convert.ToInt32(number);
                }

                geometry.zoomData.LowerX = LowerX;
                geometry.zoomData.LowerY = LowerY;

                // With a descending scroll range, the chainage ends and the width limits are both
                // exchanged before the corner order is sorted.
                if (scrollChainage.isDescending)
                {
                    number = geometry.zoomData.endChainage;
                    geometry.zoomData.endChainage = geometry.zoomData.startChainage;
                    geometry.zoomData.startChainage = number;
                    number = geometry.zoomData.maxDistanceLeft;
                    geometry.zoomData.maxDistanceLeft = geometry.zoomData.maxDistanceRight;
                    geometry.zoomData.maxDistanceRight = number;
                }

                // Sorts a drag made upward: the smaller row becomes Upper, and the chainage ends
                // are exchanged along with it so each row keeps its own chainage.
                if (geometry.zoomData.LowerY < geometry.zoomData.UpperY)
                {
                    LowerY = geometry.zoomData.LowerY;
                    geometry.zoomData.LowerY = geometry.zoomData.UpperY;
                    geometry.zoomData.UpperY = LowerY;
                    number = geometry.zoomData.endChainage;
                    geometry.zoomData.endChainage = geometry.zoomData.startChainage;
                    geometry.zoomData.startChainage = number;
                }

                // Sorts a drag made leftward in the same way: the X corners and the width limits
                // are exchanged together.
                if (geometry.zoomData.LowerX < geometry.zoomData.UpperX)
                {
                    LowerX = geometry.zoomData.LowerX;
                    geometry.zoomData.LowerX = geometry.zoomData.UpperX;
                    geometry.zoomData.UpperX = LowerX;
                    number = geometry.zoomData.maxDistanceLeft;
                    geometry.zoomData.maxDistanceLeft = geometry.zoomData.maxDistanceRight;
                    geometry.zoomData.maxDistanceRight = number;
                }

                // With drawzoom set, MouseDown and buildChainageDrawing use geometry.zoomData as
                // their bounds from now on; the labels are rebuilt for the new range.
                this.zoom2 = false;
                this.drawzoom = true;

                this.drawingLabels(this.scrollChainage);

                drawPanel.Invalidate();
                return;
            }
        }

        /// <summary>
        /// Tracks the mouse for two gestures. During a zoom drag it records the second corner and
        /// repaints the rubber band; during an observation stroke it appends raw pixel points to
        /// the last observation segment.
        /// </summary>
        private void drawPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.zoom2)
            {
                geometryzoom1.zoomData.LowerX = e.X;
                geometryzoom1.zoomData.LowerY = e.Y;

                // Upper is the press corner and Lower the current mouse position.
                int X = geometryzoom1.zoomData.UpperX;
                int Y = geometryzoom1.zoomData.UpperY;
                int x = geometryzoom1.zoomData.LowerX;
                int y = geometryzoom1.zoomData.LowerY;

                // The repainted area is their bounding box, with its top-left at the smaller X and
                // Y. For example, a press at (100,50) and the mouse at (60,80) give a box at
                // (60,50) that is 41 by 31 pixels.
                int width = Math.Abs(x - X);
                int height = Math.Abs(y - Y);

                // Finne øvre verdi ut fra forskjellen på X og x
                if (X > x)
                {
                    X = x;
                }

                // Finne verdien imellom x og y, den som bestemmer nedre verdi i Y.
                if (Y > y)
                {
                    Y = y;
                }

                Rectangle RectangleMarked = new Rectangle(X, Y, width+1, height+1);
                drawPanel.Invalidate(RectangleMarked);
            }

            // Without an observation nothing below applies; the zoom tracking above has already
            // run.
            if (this.currentObservation == null)
            {
                return;
            }
            // Points are added only while a stroke is open (newCheckBox cleared by the press) and
            // line type 0 is selected; with no segments there is nothing to extend.
            if (this.observationCheckBox.Checked == true && this.newCheckBox.Checked == false &&
                this.lineTypeComboBox.SelectedIndex == 0)
            {
                int antSegments = this.currentObservation.Drawing.Segments.Count;
                if (antSegments != 0)
                {
                    ((Segment)this.currentObservation.Drawing.Segments[antSegments - 1]).Points.Add(new TunnDoc.IntegerPoint(e.X, e.Y));                    
                }
            }
        }

        /// <summary>
        /// Adds to the drawing at the pressed pixel. For line type 2 it adds a strike mark to the
        /// chainage record under the press. Otherwise it adds the first point of a new segment when
        /// newCheckBox is checked, or the next point of currentSegment when it is not. Strike and
        /// dip must be non-empty and parse as doubles in the current culture.
        /// </summary>
        public void buildChainageDrawing(System.Windows.Forms.MouseEventArgs e)
        {
            if (this.strikeTextBox.Text == "")
            {
                // formMessageBox is held true only while the modal message box is open.
                this.formMessageBox = true;
                MessageBox.Show("Missing strike.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                this.formMessageBox = false;
                // The empty field is coloured and focused to show which input is missing; nothing
                // is added to the drawing.
                this.strikeTextBox.BackColor = System.Drawing.Color.MediumTurquoise;
                this.strikeTextBox.Focus();
                return;
            }

            if (this.dipTextBox.Text == "" || this.strikeTextBox.Text == "")
            {
                this.formMessageBox = true;
                MessageBox.Show("Missing dip or strike.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                this.formMessageBox = false;
                this.dipTextBox.BackColor = System.Drawing.Color.MediumTurquoise;
                this.dipTextBox.Focus();
                return;
            }

            try
            {
                // tunnel
                double maxDistanceLeft = geometry.maxDistanceLeft;
                double maxDistanceRight = geometry.maxDistanceRight;
                double strike = Double.Parse(this.strikeTextBox.Text);
                double dip = Double.Parse(this.dipTextBox.Text);
                // chainage
                double fromChainage = scrollChainage.FromChainage;
                double toChainage = scrollChainage.ToChainage;

                int mouseX = e.X;
                int mouseY = e.Y;
                // In a zoom, the zoom rectangle's chainage range and width limits replace the
                // scroll range and full tunnel width for all conversions below.
                if (this.drawzoom == true)
                {
                    double zoomtoChainage = this.geometry.zoomData.endChainage;
                    toChainage = int.Parse((zoomtoChainage.ToString()));
                    double zoomfromChainage = this.geometry.zoomData.startChainage;
                    fromChainage = int.Parse(zoomfromChainage.ToString());

                    maxDistanceLeft = this.geometry.zoomData.maxDistanceLeft;
                    maxDistanceRight = this.geometry.zoomData.maxDistanceRight;
                    bool isDescending = scrollChainage.isDescending;
                }

                // Line type 2 adds a strike mark instead of a segment. The StrikeDip is built from
                // the raw pixel together with the current bounds and scroll direction.
                if (this.lineTypeComboBox.SelectedIndex == 2)
                {
                    TunnDoc.IntegerPoint point = new TunnDoc.IntegerPoint((int)mouseX, (int)mouseY);
                    TunnDoc.StrikeDip strikeDip = new TunnDoc.StrikeDip(point,
                                                                        strike,
                                                                        dip,
                                                                        maxDistanceLeft,
                                                                        maxDistanceRight,
                                                                        fromChainage,
                                                                        toChainage,
                                                                        this.scrollChainage.isDescending);

                    // Chainage from pixel
                    double[] pointOnMap = this.currentTunnel.Drawing.fromPixelToChainage(point,
                                                                                    maxDistanceLeft,
                                                                                    maxDistanceRight,
                                                                                    fromChainage,
                                                                                    toChainage,
                                                                                    this.scrollChainage.isDescending);
                    // Looks up the chainage record whose range covers the press chainage, passing
                    // that chainage as both ends of the search.
                    TunnDoc.Chainage ch = this.currentTunnel.chainageList.findChainage(pointOnMap[1],pointOnMap[1]);

                    if (ch == null)
                    {   
                        // When no record covers it, findNearestChainage supplies the chainage
                        // number shown in the message. A positive second entry selects the "above"
                        // wording; zero or a negative value gives "below".
                        int[] chainages = this.currentTunnel.chainageList.findNearestChainage(pointOnMap[1]);
                        
						if (chainages[1] > 0)
                        {
                            this.formMessageBox = true;
                            MessageBox.Show("No registrations abowe chainage "+chainages[0], "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                            this.formMessageBox = false;
                        }
                        else
                        {
                            this.formMessageBox = true;
                            MessageBox.Show("No registrations below chainage "+chainages[0], "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                            this.formMessageBox = false;
                        }
                    }
                    else
                    {
                        // The strike mark is stored only when a chainage record exists; either way
                        // the method returns without touching any segments.
                        ch.Strikes.Add(strikeDip);
                    }
                    return;
                }
                if (this.newCheckBox.Checked == true)
                {
                    // New segment: its type, dip, strike and thickness index are taken from the
                    // form at the moment of the first press.
                    TunnDoc.SegmentPoint segmentPoint = new TunnDoc.SegmentPoint();
                    Segment newSegment = new Segment();
                    newSegment.Type = this.lineTypeComboBox.Text;
                    newSegment.Dip = dip;
                    newSegment.Strike = strike;
                    newSegment.Thickness = this.thicknessComboBox.SelectedIndex;

                    // A raster coordinate is recorded only when the tunnel has a geometry list,
                    // which is why Coordinate can hold fewer entries than Points.
                    if (this.currentTunnel.tunnelGeometryList != null)
                    {
                        double[] rasterCoordinate = new double[3];

                        rasterCoordinate = this.currentTunnel.Drawing.fromPixelToCoordinate(mouseX,
                                                                                            mouseY,
                                                                                            fromChainage,
                                                                                            toChainage,
                                                                                            scrollChainage.isDescending,
                                                                                            geometry);

                        newSegment.Coordinate.Add(rasterCoordinate);
                    }

                    // Numbering continues from the last segment's number, as for observation
                    // segments; the first segment gets 1.
                    int antSegments = this.currentTunnel.Drawing.Segments.Count - 1;
                    if (antSegments < 0)
                    {
                        newSegment.SegmentNo = 1;
                    }
                    else
                    {
                        newSegment.SegmentNo = ((Segment)this.currentTunnel.Drawing.Segments[antSegments]).
                            SegmentNo +
                            1;
                    }
                                        
                    double[] pointOnMap = this.currentTunnel.Drawing.fromPixelToChainage(new TunnDoc.IntegerPoint((int)mouseX, (int)mouseY),
                                                                                    maxDistanceLeft,
                                                                                    maxDistanceRight,
                                                                                    fromChainage,
                                                                                    toChainage,
                                                                                    this.scrollChainage.isDescending);
                    // The segment's range starts as the press chainage rounded down and up: 1234.4
                    // gives 1234 to 1235, and an exact 1234 gives 1234 to 1234.
                    newSegment.FromChainage = int.Parse((System.Math.Floor(pointOnMap[1])).ToString());
                    newSegment.ToChainage = int.Parse((System.Math.Ceiling(pointOnMap[1])).ToString());
                    segmentPoint.X = pointOnMap[0];
                    segmentPoint.Y = pointOnMap[1];

                    newSegment.Points.Add(segmentPoint);

                    // The strike field is overwritten with the value CalculateStrike derives from
                    // this point and the tunnel geometry.
                    this.strikeTextBox.Text = newSegment.CalculateStrike(segmentPoint, geometry);

                    // Making the segment current and clearing newCheckBox sends the next press to
                    // the append branch below; firstLinePoint is set here and cleared by the next
                    // append.
                    this.currentSegment = newSegment;
                    this.currentTunnel.Drawing.Segments.Add(newSegment);
                    this.firstLinePoint = true;
                    this.newCheckBox.Checked = false;
                }
                else
                {
                    // Append branch: it works on currentSegment, which an earlier first press or a
                    // selection must have set.
                    TunnDoc.SegmentPoint segmentPoint = new TunnDoc.SegmentPoint();
                    this.firstLinePoint = false;

                    IList segmentPointList = this.currentSegment.Points;

                    if (this.linetoolextend1 == true)
                    {
                        segmentPointList = this.currentSegment.Points;
                    }

                    double[] pointOnMap = this.currentTunnel.Drawing.fromPixelToChainage(new TunnDoc.IntegerPoint((int)mouseX, (int)mouseY),
                                                                                    maxDistanceLeft,
                                                                                    maxDistanceRight,
                                                                                    fromChainage,
                                                                                    toChainage,
                                                                                    this.scrollChainage.isDescending);
                    segmentPoint.X = pointOnMap[0];
                    segmentPoint.Y = pointOnMap[1];

                    segmentPointList.Add(segmentPoint);

                    // The strike is recalculated from the newly added end point.
                    this.strikeTextBox.Text = this.currentSegment.CalculateStrike(segmentPoint, geometry);

                    // ToChainage follows the newest point's chainage rounded up, not the largest
                    // chainage seen so far.
                    this.currentSegment.ToChainage = int.Parse((System.Math.Ceiling(pointOnMap[1])).ToString());

                    // The coordinate is appended in step with the point, again only when a
                    // geometry list exists.
                    if (this.currentTunnel.tunnelGeometryList != null)
                    {
                        double[] rasterCoordinate = new double[3];

                        rasterCoordinate = this.currentTunnel.Drawing.fromPixelToCoordinate(mouseX,
                                                                                            mouseY,
                                                                                            fromChainage,
                                                                                            toChainage,
                                                                                            scrollChainage.isDescending,
                                                                                            geometry);

                        IList coordinateList = this.currentSegment.Coordinate;
                        if (this.linetoolextend1 == true)
                        {
                            coordinateList = this.currentSegment.Coordinate;
                        }

                        coordinateList.Add(rasterCoordinate);
                    }
                }
            }
            catch (Exception)
            {
                // Reached on any exception thrown in the try block, not only a failed parse; the
                // message always refers to dip and strike.
                this.formMessageBox = true;
                MessageBox.Show("Dip and Strike must be numbers.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                this.formMessageBox = false;
                return;
            }
        }
    }
}
