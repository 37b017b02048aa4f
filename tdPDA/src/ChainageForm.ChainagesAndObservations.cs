/*
 * Turns the form's input boxes into tunnel data: it saves, updates, deletes and loads chainages of
 * the current tunnel and observations of the current chainage, and fills value boxes from the RQD
 * and Ja combo choices. Saving parses the text boxes, builds a TunnDoc.Chainage or
 * TunnDoc.Observation, and hands it to currentTunnel.chainageList or currentChainage, which return
 * an empty string on success or an error message otherwise. The fields currentTunnel,
 * currentChainage and currentObservation are shared by all methods, and a chainage must be current
 * before an observation can be saved, updated or deleted. The edit methods write a record's values
 * into the same boxes that the update methods read back. Every MessageBox call here runs while
 * formMessageBox is true, and the flag is lowered again afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;
using TunnDocGeology;
using System.Drawing.Imaging;

namespace TunnDocGeology
{
    public partial class ChainageForm : Form
    {
       

        /// <summary>
        /// Has two modes. When editinfo is set, only currentSegment.SegmentInfo is written and the
        /// method returns. Otherwise From/To are checked against defaultChainageLength, a new
        /// chainage is inserted, and on success the form moves to the rock page with fresh drawing
        /// labels. A FormatException from any parse in either mode ends in one shared error
        /// message.
        /// </summary>
        private void saveChainage()
        {
            // Becomes true only when the way check box swaps a descending pair. It is passed to
            // the Chainage constructor so the chainage keeps its entered direction.
            bool reverse = false;
            // Without a current tunnel there is no list to insert into, so the user is sent to the
            // tunnel page instead.
            if (currentTunnel == null)
            {
                formMessageBox = true;
                MessageBox.Show("Choose a Tunnel to work with.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                formMessageBox = false;
                pages.SelectedIndex = showTunnelPageIndex;
                return;
            }
            try
            {
                
                
                // Segment-info mode. An invalid RQD makes isValidRqd show its own message, so
                // nothing is written here. The return below runs either way, so this mode never
                // inserts a chainage.
                if (editinfo)
                {
                    
                    if (isValidRqd(Int32.Parse(rqdTextBox.Text)))
                    {
                        // A segment with no info gets a new SegmentInfo built from all fifteen
                        // inputs: six numbers, then nine combo indexes in the same order the else
                        // branch assigns them.
                        if (currentSegment.SegmentInfo == null)
                        {
                           TunnDoc.SegmentInfo si = new TunnDoc.SegmentInfo(Int32.Parse(rqdTextBox.Text), Double.Parse(jnTextBox.Text), Double.Parse(jrTextBox.Text), Double.Parse(jaTextBox.Text), Double.Parse(jwTextBox.Text), Double.Parse(srfTextBox.Text), rqdComboBox.SelectedIndex, jnComboBox.SelectedIndex, jrComboBox.SelectedIndex, jaComboBox.SelectedIndex, jwComboBox.SelectedIndex, srfComboBox.SelectedIndex, jaChoiseComboBox.SelectedIndex, jwChoiseComboBox.SelectedIndex, srfChoiseComboBox.SelectedIndex);
                            currentSegment.SegmentInfo = si;
                        }
                        else
                        {
                            currentSegment.SegmentInfo.Rqd = Int32.Parse(rqdTextBox.Text);
                            currentSegment.SegmentInfo.Jn = Double.Parse(jnTextBox.Text);
                            currentSegment.SegmentInfo.Jr = Double.Parse(jrTextBox.Text);
                            currentSegment.SegmentInfo.Ja = Double.Parse(jaTextBox.Text);
                            currentSegment.SegmentInfo.Jw = Double.Parse(jwTextBox.Text);
                            currentSegment.SegmentInfo.Srf = Double.Parse(srfTextBox.Text);
                            // Runs once all six numeric fields hold their new values, so the
                            // recalculation sees the complete new set rather than a mix of old and
                            // new.
                            currentSegment.SegmentInfo.RecalculateQ();
                            currentSegment.SegmentInfo.Rqdvalg = rqdComboBox.SelectedIndex;
                            currentSegment.SegmentInfo.Jnvalg = jnComboBox.SelectedIndex;
                            currentSegment.SegmentInfo.Jrvalg = jrComboBox.SelectedIndex;
                            currentSegment.SegmentInfo.Javalg = jaComboBox.SelectedIndex;
                            currentSegment.SegmentInfo.Jwvalg = jwComboBox.SelectedIndex;
                            currentSegment.SegmentInfo.Srfvalg = srfComboBox.SelectedIndex;
                            currentSegment.SegmentInfo.Jachoicevalg = jaChoiseComboBox.SelectedIndex;
                            currentSegment.SegmentInfo.Jwchoicevalg = jwChoiseComboBox.SelectedIndex;
                            currentSegment.SegmentInfo.Srfchoicevalg = srfChoiseComboBox.SelectedIndex;

                        }
                    }
                    // Leaving here keeps edit mode from falling through to the From/To checks and
                    // the insertion below.
                    return;        

                }
                

                // The sign is dropped before any comparison, so "-150" and "150" give the same
                // chainage. Parsing is inside the try, so text that is not a number goes to the
                // FormatException handler.
                int from = Math.Abs(Int32.Parse(fromChainageTextBox.Text));
                int to = Math.Abs(Int32.Parse(toChainageTextBox.Text));

                // An equal pair enters this branch only when the default chainage length is not
                // zero. With the way box checked, from 200 and to 100 become from 100 and to 200
                // with reverse set true.
                if (from > to || (from == to && defaultChainageLength != 0))
                {
                    // With the box checked, a descending pair is accepted and stored in ascending
                    // order. With it unchecked, the user is returned to the chainage page with
                    // nothing saved.
                    if (wayCheckBox.Checked)
                    {
                        int t = from;
                        from = to;
                        to = t;
                        reverse = true;
                    }
                    else
                    {
                        formMessageBox = true;
                        MessageBox.Show("To Chainage must be grater than From Chainage", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        formMessageBox = false;
                        pages.SelectedIndex = chainagePageIndex;
                        return;
                    }
                }
                // A default length of zero means a point chainage, so the two ends must match. For
                // example, 100/100 passes and 100/120 is rejected. With a non-zero length, 100/100
                // is caught by the branch above instead.
                if (defaultChainageLength == 0)
                {
                    if (from != to)
                    {
                        formMessageBox = true;
                        MessageBox.Show("To Chainage and From Chainage must be equals.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        formMessageBox = false;
                        pages.SelectedIndex = chainagePageIndex;
                        return;
                    }
                }

                // RQD is checked only after the chainage range is accepted. If it fails, the try
                // block ends without saving, and isValidRqd has already shown its message.
                if (isValidRqd(Int32.Parse(rqdTextBox.Text)))
                {
                    // Double.Parse uses the current culture, so the decimal separator the user
                    // types must match it.
                    TunnDoc.Chainage chainage = new TunnDoc.Chainage(Int32.Parse(rqdTextBox.Text), Double.Parse(jnTextBox.Text), Double.Parse(jrTextBox.Text),
                                Double.Parse(jaTextBox.Text), Double.Parse(jwTextBox.Text), Double.Parse(srfTextBox.Text), employeeTextBox.Text,
                                from, to, reverse, rqdComboBox.SelectedIndex, jnComboBox.SelectedIndex, jrComboBox.SelectedIndex, jaComboBox.SelectedIndex, jwComboBox.SelectedIndex, srfComboBox.SelectedIndex, jaChoiseComboBox.SelectedIndex, jwChoiseComboBox.SelectedIndex, srfChoiseComboBox.SelectedIndex);
                    // Segment, geometry and zoom state are reset before the insert, so they are
                    // cleared even when InsertChainage rejects the chainage.
                    segmentNo = 0;
                    geometry = null;
                    this.drawzoom = false;
                    // An empty result means the list accepted the chainage. Any other string is an
                    // error message shown to the user on the chainage page.
                    String res = currentTunnel.chainageList.InsertChainage(chainage);
                    if (res == "")
                    {

                        currentChainage = chainage;
                        scrollChainage.FromChainage = currentChainage.FromChainage;
                        scrollChainage.ToChainage = currentChainage.ToChainage;
                        // The index is looked up by the new chainage's ToChainage, and one is
                        // subtracted from the result.
                        currentChainageindex = currentTunnel.chainageList.findChainageIndex(currentChainage.ToChainage) - 1;
                        // Both buttons are enabled first so that EnablePreviousNextButtons starts
                        // from a known state and can then disable whichever does not apply.
                        btnNextChainage.Enabled = true;
                        btnPreviousChainage.Enabled = true;
                        EnablePreviousNextButtons();
                        // For a descending chainage the two button states are swapped, so each
                        // button's enabled state matches the reversed order.
                        if (currentChainage.isDescending){
                            bool isNextButtonEnabled = btnNextChainage.Enabled;
                            btnNextChainage.Enabled = btnPreviousChainage.Enabled;
                            btnPreviousChainage.Enabled = isNextButtonEnabled;
                        }
                        // The tunnel's Drawing is created when the first chainage is saved. Later
                        // saves reuse it and only reinitialise its labels for the new range.
                        if (currentTunnel.Drawing == null)
                        {
                            currentTunnel.Drawing = new TunnDoc.Drawing();
                        }
                       currentTunnel.Drawing.initializeChainageLabels(currentChainage.FromChainage, currentChainage.ToChainage, currentTunnel);
                       this.pages.SelectedIndex = rockPageIndex;
                        // Appends a marker to the rock page label to show that the rock values for
                        // the new chainage still have to be saved.
                        rockLabel.Text += " Values are not saved";
                        drawPanel.Invalidate();
                    }
                    else
                    {
                        // On failure the user stays on the chainage page, and currentChainage
                        // keeps its previous value.
                        pages.SelectedIndex = chainagePageIndex;
                        formMessageBox = true;
                        MessageBox.Show(res, "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        formMessageBox = false;
                    }
                    return;

                }
            }
            catch (FormatException)
            {
                formMessageBox = true;
                MessageBox.Show("From and To Chainage and values must be numbers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                formMessageBox = false;
            }
        }

        /// <summary>
        /// Overwrites only the fields whose boxes are non-empty, so blank boxes keep the chainage's
        /// existing values. The date is always restamped and Q is recalculated after the user
        /// confirms. With no current chainage it only asks the user to choose one.
        /// </summary>
        private void updateChainage()
        {
            if (currentChainage != null)
            {
                formMessageBox = true;
                // Cancel is the default button, so pressing Enter on this prompt leaves the
                // chainage unchanged.
                if (MessageBox.Show("You are about to update chainage (" + currentChainage.FromChainage + "-" + currentChainage.ToChainage + ").\n Do you really want to update it?", "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    formMessageBox = false;
                    return;
                }
                formMessageBox = false;
                if (employeeTextBox.Text != "")
                {
                    currentChainage.Employee = employeeTextBox.Text;
                }
                if (rqdTextBox.Text != "")
                {
                    // Each value is stored together with its combo index, so the selection can be
                    // restored later by editValues.
                    currentChainage.Rqd = Int32.Parse(rqdTextBox.Text);
                    currentChainage.Rqdvalg = rqdComboBox.SelectedIndex;
                }
                if (jnTextBox.Text != "")
                {
                    currentChainage.Jn = Double.Parse(jnTextBox.Text);
                    currentChainage.Jnvalg = jnComboBox.SelectedIndex;
                }
                if (jrTextBox.Text != "")
                {
                    currentChainage.Jr = Double.Parse(jrTextBox.Text);
                    currentChainage.Jrvalg = jrComboBox.SelectedIndex;
                }
                if (jaTextBox.Text != "")
                {
                    currentChainage.Ja = Double.Parse(jaTextBox.Text);
                    currentChainage.Javalg = jaComboBox.SelectedIndex;
                    currentChainage.Jachoicevalg = jaChoiseComboBox.SelectedIndex;
                }
                if (jwTextBox.Text != "")
                {
                    currentChainage.Jw = Double.Parse(jwTextBox.Text);
                    currentChainage.Jwvalg = jwComboBox.SelectedIndex;
                    currentChainage.Jwchoicevalg = jwChoiseComboBox.SelectedIndex;
                }
                if (srfTextBox.Text != "")
                {
                    currentChainage.Srf = Double.Parse(srfTextBox.Text);
                    currentChainage.Srfvalg = srfComboBox.SelectedIndex;
                    currentChainage.Srfchoicevalg = srfChoiseComboBox.SelectedIndex;
                }
                if (chainageDescriptionTextBox.Text != "")
                {
                    currentChainage.Description = chainageDescriptionTextBox.Text;
                }

                if(fromChainageTextBox.Text.Length > 0)
                {
                    try{
                        // Each end has its own try, so a bad From value skips only that field. The
                        // other fields and the To value are still updated, unlike the parses
                        // above, which have no handler here.
                        currentChainage.FromChainage = Int32.Parse(fromChainageTextBox.Text);
                    }
                    catch
                    {
                        formMessageBox = true;
                        MessageBox.Show("From chainage must be integer. Therfore From chainage value has not been updated.");
                        formMessageBox = false;
                    }
                }

                if (toChainageTextBox.Text.Length > 0)
                {
                    try
                    {
                        currentChainage.ToChainage = Int32.Parse(toChainageTextBox.Text);
                    }
                    catch
                    {
                        formMessageBox = true;
                        MessageBox.Show("To chainage must be integer. Therfore To chainage value has not been updated.");
                        formMessageBox = false;
                    }
                }
                // changing month numberst to two leters: e.g. 9=09
                String month = DateTime.Now.Month.ToString();
                // Only the month is padded. The day is appended as it is, so the ninth day of
                // September gives Y/09/9.
                if (month.Length == 1)
                {
                    month = "0" + month;
                }
                currentChainage.Date = DateTime.Now.Year + "/" + month + "/" + DateTime.Now.Day; 
                // Runs after all the assignments above, so Q reflects every changed value.
                currentChainage.RecalculateQ();
                formMessageBox = true;
                MessageBox.Show("Chainage updated", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                formMessageBox = false;
                return;
            }
            formMessageBox = true;
            MessageBox.Show("You need to choose a cahinage first.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            formMessageBox = false;
        }

        /// <summary>
        /// Asks for up to three confirmations: always once, again if the chainage has photos, and
        /// again if it has observations. Cancel at any step aborts the delete. The flag stays
        /// raised across all of them and is lowered only once, just before deletion.
        /// </summary>
        private void deleteChainage()
        {
            if (currentChainage != null)
            {
                formMessageBox = true;
                if (MessageBox.Show("You are about to delete chainage (" + currentChainage.FromChainage + "-" + currentChainage.ToChainage + ").\n Do you really want to delete it?", "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    formMessageBox = false;
                    return;
                }
                if (currentChainage.firstPhoto != null)
                {
                    if (MessageBox.Show("This Chainage has photos.\n Do you really want to delete it?", "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        formMessageBox = false;
                        return;
                    }
                }
                if (currentChainage.firstObservation != null)
                {
                    if (MessageBox.Show("This Chainage has Observations registered.\n Do you really want to delete it?", "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        formMessageBox = false;
                        return;
                    }
                }
                formMessageBox = false;
                // The chainage is removed from the tunnel's list while currentChainage still
                // refers to it. Only then are the current references cleared, so no observation
                // stays selected under a deleted chainage.
                currentTunnel.chainageList.deleteChainage(currentChainage);
                currentChainage = null;
                currentObservation = null;
                // Switches to the tunnel details page and clears the chainage, value and rock
                // inputs, so none of the deleted chainage's data stays in the boxes.
                pages.SelectedIndex = tunnelDetailsPageIndex;
                showTunnelDetails();
                emptyChainage();
                emptyValues();
                emptyRock();
                return;
            }
            formMessageBox = true;
            MessageBox.Show("You need to chosse a chainage first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            formMessageBox = false;
        }
        /// <summary>
        /// Loads the current chainage into the input boxes that updateChainage reads. With no
        /// chainage it does nothing and leaves the boxes as they are.
        /// </summary>
        private void editChainage()
        {
            if (currentChainage != null)
            {
                fromChainageTextBox.Text = currentChainage.FromChainage.ToString();
                toChainageTextBox.Text = currentChainage.ToChainage.ToString();
                employeeTextBox.Text = currentChainage.Employee;
                chainageDescriptionTextBox.Text = currentChainage.Description;
                editValues(currentChainage);
                editRock(currentChainage);
            }
        }

        /// <summary>
        /// Observation X coordinates are read from the From/To chainage boxes, and Y from the
        /// start/end Y boxes. The coordinates are squared up by checkScale before being stored. On
        /// success the new observation gets its own Drawing and becomes currentObservation.
        /// </summary>
        private void saveObservation()
        {
            if (currentChainage == null)
            {
                formMessageBox = true;
                MessageBox.Show("Choose a Chainage to work with first.", "Only for Chainages", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                pages.SelectedIndex = tunnelDetailsPageIndex;
                formMessageBox = false;
                return;
            }
            try
            {
                double sx = Double.Parse(fromChainageTextBox.Text);
                double ex = Double.Parse(toChainageTextBox.Text);
                double sy = Double.Parse(startYTextBox.Text);
                double ey = Double.Parse(endYTextBox.Text);
                // A failed check on the raw values only shows a warning and does not return. Only
                // a failed check on the scaled values below stops the save.
                if (!checkObservationCoordinates(sx, ex, sy, ey))
                {
                    formMessageBox = true;
                    MessageBox.Show("Wrong input.Check Max/Min values.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    formMessageBox = false;
                }
                // The four values are passed through checkScale, so xyscale holds the scaled
                // coordinates in the order sx, ex, sy, ey.
                double[] xyscale = checkScale(sx, ex, sy, ey);
                // Scaling widens one axis, so values that passed before can fall outside the
                // allowed limits. They are checked again here.
                if (!(checkObservationCoordinates(xyscale[0], xyscale[1], xyscale[2], xyscale[3])))
                {
                    formMessageBox = true;
                    MessageBox.Show("The program can not scale the given inputs.Please try another values or a smaller observation.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    formMessageBox = false;
                    return;
                }

                // With an invalid RQD, control reaches the return below without creating the
                // observation.
                if (isValidRqd(Int32.Parse(rqdTextBox.Text)))
                {
                    // The stored coordinates are the scaled ones from xyscale, not the values
                    // typed in the boxes.
                    TunnDoc.Observation observation = new TunnDoc.Observation(Int32.Parse(rqdTextBox.Text), Double.Parse(jnTextBox.Text), Double.Parse(jrTextBox.Text),
                        Double.Parse(jaTextBox.Text), Double.Parse(jwTextBox.Text), Double.Parse(srfTextBox.Text), employeeTextBox.Text, xyscale[0], xyscale[1], xyscale[2], xyscale[3],
                        positionComboBox.Text, rqdComboBox.SelectedIndex, jnComboBox.SelectedIndex, jrComboBox.SelectedIndex, jaComboBox.SelectedIndex, jwComboBox.SelectedIndex, srfComboBox.SelectedIndex, jaChoiseComboBox.SelectedIndex, jwChoiseComboBox.SelectedIndex, srfChoiseComboBox.SelectedIndex);

                    // Same protocol as chainage insertion: an empty string means success, and
                    // anything else is the message to show.
                    String res = currentChainage.insertObservation(observation);
                    if (res == "")
                    {
                        currentObservation = observation;
                        currentObservation.Drawing = new TunnDoc.Drawing();
                        currentObservation.Drawing.initializeObservationLabels(currentObservation, currentTunnel);
                        pages.SelectedIndex = rockPageIndex;
                        // The inputs are cleared after a successful save, and the position combo
                        // is deselected with index -1, so the next entry starts from empty boxes.
                        emptyChainage();
                        emptyValues();
                        emptyRock();
                        positionComboBox.SelectedIndex = -1;
                        drawPanel.Invalidate();
                    }
                    else
                    {
                        // Highlights the X boxes, since the rejection message is shown together
                        // with the chainage page where they live.
                        fromChainageTextBox.BackColor = Color.Turquoise;
                        toChainageTextBox.BackColor = Color.Turquoise;
                        pages.SelectedIndex = chainagePageIndex;
                        formMessageBox = true;
                        MessageBox.Show(res + " Please try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        formMessageBox = false;
                    }
                    return;
                }
                return;
            }
            catch (FormatException)
            {
                formMessageBox = true;
                MessageBox.Show("From and To Chainage and values must be numbers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                formMessageBox = false;
            }
        }
        /// <summary>
        /// Makes the X and Y spans equal by widening the shorter one by half the difference on each
        /// side. For example, X 0..10 and Y 0..4 give a difference of 6, so Y becomes -3..7, a span
        /// of 10. With X 0..4 and Y 0..10, X becomes -3..7. Equal spans come back unchanged, in the
        /// order startX, endX, startY, endY.
        /// </summary>
        public double[] checkScale(double startX, double endX, double startY, double endY)
        {
            double xlen = endX - startX;
            double ylen = endY - startY;
            double difference = xlen - ylen;

            if (difference < 0)
            {
                // The difference is negative here, so Math.Abs turns it into the positive
                // half-width that is subtracted from the start and added to the end.
                startX -= (Math.Abs((difference / 2)));
                endX += (Math.Abs((difference / 2)));
            }
            if (difference > 0)
            {
                startY -= difference / 2;
                endY += difference / 2;
            }

            double[] tmp = { startX, endX, startY, endY };
            return tmp;
        }

        /// <summary>
        /// Asks for a confirmation, and a second one if the observation has photos. Then it removes
        /// the observation from currentChainage, clears the selection and returns to the chainage
        /// detail page with emptied inputs.
        /// </summary>
        public void deleteObservation()
        {
            if (currentObservation != null)
            {
                formMessageBox = true;
                if (MessageBox.Show("You are about to delete Observation (" + currentObservation.StartXCoordinate + "-" + currentObservation.EndXCoordinate + ").\n Do you really want to delete it?", "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    formMessageBox = false;
                    return;
                }

                if (currentObservation.firstPhoto != null)
                {
                    if (MessageBox.Show("This Observation has photos.\n Do you really want to delete it?", "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        formMessageBox = false;
                        return;
                    }
                }
                formMessageBox = false;
                // The observation is removed through the current chainage, so currentChainage must
                // be the one that holds it.
                currentChainage.deleteObservation(currentObservation);
                currentObservation = null;
                pages.SelectedIndex = chainageDetailPageIndex;
                obsTextBox.Text = "";
                emptyChainage();
                emptyValues();
                emptyRock();
                return;
            }
            formMessageBox = true;
            MessageBox.Show("You need to chosse a chainage first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            formMessageBox = false;
        }

        /// <summary>
        /// Position is fixed once an observation is saved. A different position in the combo is
        /// reverted and the method returns before the confirmation. Coordinates are not touched
        /// here; the other non-empty boxes overwrite their fields, as in updateChainage.
        /// </summary>
        private void updateObservation()
        {
            if (currentObservation != null)
            {
                // String.Equals compares exactly, so a case difference also counts as a change of
                // position.
                if (!(currentObservation.Position.Equals(positionComboBox.Text)))
                {
                    formMessageBox = true;
                    MessageBox.Show("You can not update Position. You may erase the Observation and register it again.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    formMessageBox = false;
                    positionComboBox.Text = currentObservation.Position;
                    return;
                }
                formMessageBox = true;
                if (MessageBox.Show("You are about to update observation (" + currentObservation.StartXCoordinate + "-" + currentObservation.EndXCoordinate + "," + currentObservation.Position + ")\n Do you really want to update it?", "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    formMessageBox = false;
                    return;
                }
                formMessageBox = false;
                if (employeeTextBox.Text != "")
                {
                    currentObservation.Employee = employeeTextBox.Text;
                }
                if (rqdTextBox.Text != "")
                {
                    currentObservation.Rqd = Int32.Parse(rqdTextBox.Text);
                    currentObservation.Rqdvalg = rqdComboBox.SelectedIndex;
                }
                if (jnTextBox.Text != "")
                {
                    currentObservation.Jn = Double.Parse(jnTextBox.Text);
                    currentObservation.Jnvalg = jnComboBox.SelectedIndex;
                }
                if (jrTextBox.Text != "")
                {
                    currentObservation.Jr = Double.Parse(jrTextBox.Text);
                    currentObservation.Jrvalg = jrComboBox.SelectedIndex;
                }
                if (jaTextBox.Text != "")
                {
                    currentObservation.Ja = Double.Parse(jaTextBox.Text);
                    currentObservation.Javalg = jaComboBox.SelectedIndex;
                    currentObservation.Jachoicevalg = jaChoiseComboBox.SelectedIndex;
                }
                if (jwTextBox.Text != "")
                {
                    currentObservation.Jw = Double.Parse(jwTextBox.Text);
                    currentObservation.Jwvalg = jwComboBox.SelectedIndex;
                    currentObservation.Jwchoicevalg = jwChoiseComboBox.SelectedIndex;
                }
                if (srfTextBox.Text != "")
                {
                    currentObservation.Srf = Double.Parse(srfTextBox.Text);
                    currentObservation.Srfvalg = srfComboBox.SelectedIndex;
                    currentObservation.Srfchoicevalg = srfChoiseComboBox.SelectedIndex;
                }
                if (chainageDescriptionTextBox.Text != "")
                {
                    currentObservation.Description = chainageDescriptionTextBox.Text;
                }
                // changing month numberst to two leters: e.g. 9=09
                String month = DateTime.Now.Month.ToString();
                if (month.Length == 1)
                {
                    month = "0" + month;
                }
                // Same date format as the chainage update: the month is padded to two digits and
                // the day is not.
                currentObservation.Date = DateTime.Now.Year + "/" + month + "/" + DateTime.Now.Day;
                currentObservation.RecalculateQ();
                formMessageBox = true;
                MessageBox.Show("Observation updated", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                formMessageBox = false;
                return;
            }
            formMessageBox = true;
            MessageBox.Show("You need to choose a observation first.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            formMessageBox = false;
            pages.SelectedIndex = chainageDetailPageIndex;
        }


        /// <summary>
        /// The placeholder text is set first and is replaced only when an observation is current.
        /// Photo text is appended only when the observation has photos.
        /// </summary>
        private void showObservationDetails()
        {
            obsTextBox.Text = "No observation chosen";
            if (currentObservation != null)
            {
                String obsText = "";
                obsText= currentObservation.toString();
                if (currentObservation.firstPhoto != null)
                {
                    obsText += currentObservation.showPhotos();
                }
                obsTextBox.Text = obsText;
                // The erase button is only made visible here. The no-observation path leaves its
                // visibility as it was.
                eraseButton.Visible = true;
            }
        }

        /// <summary>
        /// Maps the selected list row to an observation by walking the chainage's observation chain
        /// from firstObservation. For example, row 2 selects the third node. If the chain is
        /// shorter than the row number, nothing changes.
        /// </summary>
        private void observationListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (observationListView.SelectedIndices.Count > 0)
            {
                int n = observationListView.SelectedIndices[0];
                if (currentChainage == null)
                    return;
                TunnDoc.Observation observation = currentChainage.firstObservation;
                int i = 0;
                for (; observation != null; observation = observation.nextObservation)
                {
                    if (i == n)
                    {
                        currentObservation = observation;
                        // editObservation only fills the boxes while this box is checked, so it
                        // must be set before that call.
                        observationCheckBox.Checked = true;
                        editObservation();
                        pages.SelectedIndex = observationPageIndex;
                        showObservationDetails();
                        return;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Loads the observation into the input boxes, putting X into the From/To chainage boxes
        /// that saveObservation reads as X. It does nothing unless the observation box is checked
        /// and an observation is current.
        /// </summary>
        private void editObservation()
        {
            if (observationCheckBox.Checked && currentObservation != null)
            {
                fromChainageTextBox.Text = currentObservation.StartXCoordinate.ToString();
                toChainageTextBox.Text = currentObservation.EndXCoordinate.ToString();
                startYTextBox.Text = currentObservation.StartYCoordinate.ToString();
                endYTextBox.Text = currentObservation.EndYCoordinate.ToString();
                employeeTextBox.Text = currentObservation.Employee;
                positionComboBox.Text = currentObservation.Position;
                chainageDescriptionTextBox.Text = currentObservation.Description;
                editValues(currentObservation);
                editRock(currentObservation);
            }
        }

        /// <summary>
        /// Accepts 1 to 100 inclusive, so 0 and 101 both fail. On failure it shows the message,
        /// moves to the values page and highlights the RQD box, so callers only need to stop on
        /// false.
        /// </summary>
        private bool isValidRqd(int rqd)
        {
            if (rqd < 1 || rqd > 100)
            {
                formMessageBox = true;
                MessageBox.Show("Invalid RQD input", "Error", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                pages.SelectedIndex = valuesPageIndex;
                rqdTextBox.BackColor = Color.MediumTurquoise;
                formMessageBox = false;
                return false;
            
            }
            return true;
        }

        //RQD
        private void rqdComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills the RQD box with a fixed value for each combo index: 0→20, 1→40, 2→60, 3→80
            // and 4→95. Any other index, including -1 when nothing is selected, empties the box.
            // The combo is widened and its text is copied into valuesLabel.
            this.rqdComboBox.Width = 120;
            valuesLabel.Text = rqdComboBox.Text;
            valuesLabel.BackColor = Color.PowderBlue;
            if (rqdComboBox.SelectedIndex == 0)
            {
                rqdTextBox.Text = "20";
            }
            else if (rqdComboBox.SelectedIndex == 1)
            {
                rqdTextBox.Text = "40";
            }
            else if (rqdComboBox.SelectedIndex == 2)
            {
                rqdTextBox.Text = "60";
            }
            else if (rqdComboBox.SelectedIndex == 3)
            {
                rqdTextBox.Text = "80";
            }
            else if (rqdComboBox.SelectedIndex == 4)
            {
                rqdTextBox.Text = "95";
            }
            else
            {
                rqdTextBox.Text = "";
            }
            // Focus moves to the page, away from the combo.
            valuesPage.Focus();
        }
        //Ja
        private void jaComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the choice list and the Ja box first, so a list or value from the previous
            // selection does not remain. Most indexes set a fixed value, with 4 and 5 both giving
            // 4 and 6 and 9 both giving 8.
            jaComboBox.Left = 32;
            this.jaComboBox.Width = 120;
            valuesLabel.Text = jaComboBox.Text;
            valuesLabel.BackColor = Color.PowderBlue;
            jaChoiseComboBox.Items.Clear();
            jaTextBox.Text = "";
            if (jaComboBox.SelectedIndex == 0)
            {
                jaTextBox.Text = "0.75";
            }
            else if (jaComboBox.SelectedIndex == 1)
            {
                jaTextBox.Text = "1";
            }
            else if (jaComboBox.SelectedIndex == 2)
            {
                jaTextBox.Text = "2";
            }
            else if (jaComboBox.SelectedIndex == 3)
            {
                jaTextBox.Text = "3";
            }
            else if (jaComboBox.SelectedIndex == 4 || jaComboBox.SelectedIndex == 5)
            {
                jaTextBox.Text = "4";
            }
            else if (jaComboBox.SelectedIndex == 6 || jaComboBox.SelectedIndex == 9)
            {
                jaTextBox.Text = "8";
            }
            else if (jaComboBox.SelectedIndex == 7)
            {
                jaTextBox.Text = "6";
            }
            else if (jaComboBox.SelectedIndex == 8)
            {
                // Index 8 has no single value. Its options go into the choice combo with the first
                // one selected, and the Ja box stays empty at this point.
                jaChoiseComboBox.Items.Add("5");
                jaChoiseComboBox.Items.Add("6");
                jaChoiseComboBox.Items.Add("8");
                jaChoiseComboBox.Items.Add("10");
                jaChoiseComboBox.SelectedIndex = 0;
            }
            else if (jaComboBox.SelectedIndex == 10)
            {
                jaTextBox.Text = "12";
            }
            else if (jaComboBox.SelectedIndex == 11)
            {
                // Index 11 works like index 8, with its own option list.
                jaChoiseComboBox.Items.Add("8");
                jaChoiseComboBox.Items.Add("10");
                jaChoiseComboBox.Items.Add("12");
                jaChoiseComboBox.SelectedIndex = 0;
            }
            else if (jaComboBox.SelectedIndex == 12)
            {
                // Index 12 works like index 8 and index 11, with its own list of four options.
                jaChoiseComboBox.Items.Add("13");
                jaChoiseComboBox.Items.Add("15");
                jaChoiseComboBox.Items.Add("18");
                jaChoiseComboBox.Items.Add("20");
                jaChoiseComboBox.SelectedIndex = 0;
            }
            else
            {
                jaTextBox.Text = "";
            }
            // As in the RQD handler, focus is moved to the values page once the Ja choice is
            // handled.
            valuesPage.Focus();
        }
    }
}
