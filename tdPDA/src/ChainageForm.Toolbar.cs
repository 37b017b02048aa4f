/*
 * Handles the form's toolbar and the combo boxes that fill in rating values. Picking an entry in
 * the srf, jn, jr or jw combo box writes a fixed number into the matching text box, or for some
 * srf and jw entries fills a second choice combo box with options and selects the first.
 * editValues loads a Position's stored indexes and numbers back into those controls.
 * toolBar_ButtonClick first clears pending drawing-tool modes, then acts on the clicked button and
 * the selected tab of pages. It saves, updates, deletes, restores or clears the matching tunnel,
 * chainage, observation, rock, photo or drawing data, or switches drawing modes, and it sends
 * photo work through savePhoto and deletePhoto. Each MessageBox.Show call here sets formMessageBox
 * to true before it and back to false after it.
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
        /// Function for combobox choise of values.
        /// </summary>
        /// 
        private void srfComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each selection resets the width to 120 and copies the chosen text into valuesLabel
            // with a PowderBlue background. This replaces the red "Values are not saved !!" state
            // that the chainage save path sets on valuesLabel.
            srfComboBox.Width = 120;
            valuesLabel.Text = srfComboBox.Text;
            valuesLabel.BackColor = System.Drawing.Color.PowderBlue;
            // Both the choice list and the text box are cleared first, so afterwards only one of
            // them holds the value: the text box for a fixed-value entry, or the choice list for a
            // list entry. For example, index 0 gives text "10" and an empty list, and index 9
            // gives an empty text box and the list 0.5, 0.75, 1, 1.5, 2 with 0.5 selected.
            srfChoiseComboBox.Items.Clear();
            srfTextBox.Text = "";
            // Indexes 0 to 8 each map to one fixed value, and several indexes share one. Indexes
            // 1, 4 and 6 give "5", indexes 2, 5 and 7 give "2.5", index 3 gives "7.5" and index 8
            // gives "1".
            if (srfComboBox.SelectedIndex == 0)
            {
                srfTextBox.Text = "10";
            }
            else if (srfComboBox.SelectedIndex == 1 || srfComboBox.SelectedIndex == 4 || srfComboBox.SelectedIndex == 6)
            {
                srfTextBox.Text = "5";
            }
            else if (srfComboBox.SelectedIndex == 2 || srfComboBox.SelectedIndex == 5 || srfComboBox.SelectedIndex == 7)
            {
                srfTextBox.Text = "2.5";
            }
            else if (srfComboBox.SelectedIndex == 3)
            {
                srfTextBox.Text = "7.5";
            }
            else if (srfComboBox.SelectedIndex == 8)
            {
                srfTextBox.Text = "1";
            }
            else if (srfComboBox.SelectedIndex == 9)
            {
                // From index 9 to 16 no value is written to srfTextBox. Instead the choice list is
                // filled in ascending order and its first item is selected, so the smallest option
                // is the default.
                srfChoiseComboBox.Items.Add("0.5");
                srfChoiseComboBox.Items.Add("0.75");
                srfChoiseComboBox.Items.Add("1");
                srfChoiseComboBox.Items.Add("1.5");
                srfChoiseComboBox.Items.Add("2");
                srfChoiseComboBox.SelectedIndex = 0;
            }
            else if (srfComboBox.SelectedIndex == 10)
            {
                srfChoiseComboBox.Items.Add("5");
                srfChoiseComboBox.Items.Add("7");
                srfChoiseComboBox.Items.Add("10");
                srfChoiseComboBox.Items.Add("15");
                srfChoiseComboBox.Items.Add("20");
                srfChoiseComboBox.Items.Add("25");
                srfChoiseComboBox.Items.Add("30");
                srfChoiseComboBox.Items.Add("40");
                srfChoiseComboBox.Items.Add("50");
                srfChoiseComboBox.SelectedIndex = 0;
            }
            else if (srfComboBox.SelectedIndex == 11)
            {
                srfChoiseComboBox.Items.Add("50");
                srfChoiseComboBox.Items.Add("70");
                srfChoiseComboBox.Items.Add("100");
                srfChoiseComboBox.Items.Add("150");
                srfChoiseComboBox.Items.Add("200");
                srfChoiseComboBox.SelectedIndex = 0;
            }
            else if (srfComboBox.SelectedIndex == 12)
            {
                srfChoiseComboBox.Items.Add("200");
                srfChoiseComboBox.Items.Add("250");
                srfChoiseComboBox.Items.Add("300");
                srfChoiseComboBox.Items.Add("400");
                srfChoiseComboBox.SelectedIndex = 0;
            }
            else if (srfComboBox.SelectedIndex == 13)
            {
                srfChoiseComboBox.Items.Add("5");
                srfChoiseComboBox.Items.Add("7");
                srfChoiseComboBox.Items.Add("10");
                srfChoiseComboBox.SelectedIndex = 0;
            }
            else if (srfComboBox.SelectedIndex == 14)
            {
                srfChoiseComboBox.Items.Add("10");
                srfChoiseComboBox.Items.Add("12");
                srfChoiseComboBox.Items.Add("15");
                srfChoiseComboBox.Items.Add("20");
                srfChoiseComboBox.SelectedIndex = 0;
            }
            else if (srfComboBox.SelectedIndex == 15)
            {
                srfChoiseComboBox.Items.Add("5");
                srfChoiseComboBox.Items.Add("7");
                srfChoiseComboBox.Items.Add("10");
                srfChoiseComboBox.SelectedIndex = 0;
            }
            else if (srfComboBox.SelectedIndex == 16)
            {
                srfChoiseComboBox.Items.Add("10");
                srfChoiseComboBox.Items.Add("12");
                srfChoiseComboBox.Items.Add("15");
                srfChoiseComboBox.SelectedIndex = 0;
            }
            else
            {
                // Any index outside 0 to 16, including -1 when nothing is selected, leaves the
                // text box empty.
                srfTextBox.Text = "";
            }
            
            // Focus returns to the values page after every selection, whichever branch ran.
            valuesPage.Focus();
        }
        /// <summary>
        /// Function for combobox choise of values
        /// </summary>
        /// 
        private void jnComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // jn maps each index from 0 to 10 one-to-one to a single value and uses no choice
            // list. The text box is not cleared first, but every branch writes it, and the else
            // branch empties it for -1 or any larger index. For example, index 6 gives "6" and
            // index 7 gives "9".
            jnComboBox.Width = 120;
            valuesLabel.Text = jnComboBox.Text;
            valuesLabel.BackColor = System.Drawing.Color.PowderBlue;
            
            if (jnComboBox.SelectedIndex == 0)
            {
                jnTextBox.Text = "0.5";
            }
            else if (jnComboBox.SelectedIndex == 1)
            {
                jnTextBox.Text = "0.75";
            }
            else if (jnComboBox.SelectedIndex == 2)
            {
                jnTextBox.Text = "1";
            }
            else if (jnComboBox.SelectedIndex == 3)
            {
                jnTextBox.Text = "2";
            }
            else if (jnComboBox.SelectedIndex == 4)
            {
                jnTextBox.Text = "3";
            }
            else if (jnComboBox.SelectedIndex == 5)
            {
                jnTextBox.Text = "4";
            }
            else if (jnComboBox.SelectedIndex == 6)
            {
                jnTextBox.Text = "6";
            }
            else if (jnComboBox.SelectedIndex == 7)
            {
                jnTextBox.Text = "9";
            }
            else if (jnComboBox.SelectedIndex == 8)
            {
                jnTextBox.Text = "12";
            }
            else if (jnComboBox.SelectedIndex == 9)
            {
                jnTextBox.Text = "15";
            }
            else if (jnComboBox.SelectedIndex == 10)
            {
                jnTextBox.Text = "20";
            }
            else
            {
                jnTextBox.Text = "";
            }
            valuesPage.Focus();
        }
        /// <summary>
        /// Function for combobox choise of values
        /// </summary>
        /// 
        private void jrComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            jrComboBox.Width = 120;
            valuesLabel.Text = jrComboBox.Text;
            valuesLabel.BackColor = System.Drawing.Color.PowderBlue;
            
            // jr values fall as the index rises, and several indexes share a value. Index 0 gives
            // "4", indexes 3 and 4 give "1.5", indexes 5, 7 and 8 give "1", and index 6 gives
            // "0.5".
            if (jrComboBox.SelectedIndex == 0)
            {
                jrTextBox.Text = "4";
            }
            else if (jrComboBox.SelectedIndex == 1)
            {
                jrTextBox.Text = "3";
            }
            else if (jrComboBox.SelectedIndex == 2)
            {
                jrTextBox.Text = "2";
            }
            else if (jrComboBox.SelectedIndex == 3 || jrComboBox.SelectedIndex == 4)
            {
                jrTextBox.Text = "1.5";
            }
            else if (jrComboBox.SelectedIndex == 5 || jrComboBox.SelectedIndex == 7 || jrComboBox.SelectedIndex == 8)
            {
                jrTextBox.Text = "1";
            }
            else if (jrComboBox.SelectedIndex == 6)
            {
                jrTextBox.Text = "0.5";
            }
            else
            {
                jrTextBox.Text = "";
            }
            valuesPage.Focus();
        }
        /// <summary>
        /// Function for combobox choise of values
        /// </summary>
        /// 
        private void jwComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            jwComboBox.Width = 120;
            valuesLabel.Text = jwComboBox.Text;
            valuesLabel.BackColor = System.Drawing.Color.PowderBlue;
            // jw follows the srf pattern: the choice list and text box are cleared, indexes 0 to 3
            // write fixed values from "1" down to "0.3", and only index 4 fills jwChoiseComboBox,
            // with 0.2, 0.1 and 0.05 and 0.2 selected.
            jwChoiseComboBox.Items.Clear();
            jwTextBox.Text = "";
            
            if (jwComboBox.SelectedIndex == 0)
            {
                jwTextBox.Text = "1";
            }
            else if (jwComboBox.SelectedIndex == 1)
            {
                jwTextBox.Text = "0.66";
            }
            else if (jwComboBox.SelectedIndex == 2)
            {
                jwTextBox.Text = "0.5";
            }
            else if (jwComboBox.SelectedIndex == 3)
            {
                jwTextBox.Text = "0.3";
            }
            else if (jwComboBox.SelectedIndex == 4)
            {
                jwChoiseComboBox.Items.Add("0.2");
                jwChoiseComboBox.Items.Add("0.1");
                jwChoiseComboBox.Items.Add("0.05");
                jwChoiseComboBox.SelectedIndex = 0;
            }
            else
            {
                jwTextBox.Text = "";
            }
            
            valuesPage.Focus();
        }
        /// <summary>
        /// Handles editing values.
        /// </summary>
        private void editValues(Position current)
        {
            // A null Position returns without touching any control. If the SelectedIndexChanged
            // handlers above are attached to these combo boxes, setting a main index runs its
            // handler, which clears and refills the choice list and writes default text. That is
            // why each choice index follows its main index, and why the stored numbers are written
            // to the text boxes only after all indexes are set, so they overwrite those defaults.
            if (current == null) return;
            rqdComboBox.SelectedIndex = current.Rqdvalg;
            srfComboBox.SelectedIndex = current.Srfvalg;
            srfChoiseComboBox.SelectedIndex = current.Srfchoicevalg;
            jaComboBox.SelectedIndex = current.Javalg;
            jaChoiseComboBox.SelectedIndex = current.Jachoicevalg;
            jwComboBox.SelectedIndex = current.Jwvalg;
            jwChoiseComboBox.SelectedIndex = current.Jwchoicevalg;
            jrComboBox.SelectedIndex = current.Jrvalg;
            jnComboBox.SelectedIndex = current.Jnvalg;
            
            srfTextBox.Text = current.Srf.ToString();
            jaTextBox.Text = current.Ja.ToString();
            jwTextBox.Text = current.Jw.ToString();
            jrTextBox.Text = current.Jr.ToString();
            rqdTextBox.Text = current.Rqd.ToString();
            jnTextBox.Text = current.Jn.ToString();
            
            // The Q label shows the stored Q value formatted by qValueDecimals.
            qLabel.Text = "Q value is = " + qValueDecimals(current.Q);
        }
        /// <summary>
        /// Save photo.
        /// </summary>
        private void savePhoto()
        {
            // The Photo is built only from a non-empty name. An empty name shows an error, colours
            // the name box MediumTurquoise and focuses it so the user can type one.
            Photo photo;
            bool result = false;
            if (photoNameTextBox.Text != "") photo = new Photo(photoNameTextBox.Text);
            else
            {
                formMessageBox = true;
                MessageBox.Show("Photo name missing.", "Error", MessageBoxButtons.OK, 
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                photoNameTextBox.BackColor = Color.MediumTurquoise;
                formMessageBox = false;
                photoNameTextBox.Focus();
                return;
            }
            // The photo goes to currentObservation when observationCheckBox is checked, otherwise
            // to currentChainage. If that target is null, the user is told and moved to the
            // chainage detail page or the chainage page to pick one, and the Photo built above is
            // not stored.
            if (observationCheckBox.Checked)
            {
                if (currentObservation == null)
                {
                    formMessageBox = true;
                    MessageBox.Show("You must choose Observation for this photo", 
                        "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    pages.SelectedIndex = chainageDetailPageIndex;
                    formMessageBox = false;
                    return;
                }
                else result = currentObservation.InsertPhoto(photo);
            }
            else
            {
                if (currentChainage == null)
                {
                    formMessageBox = true;
                    MessageBox.Show("You must choose Chainage for this photo", "Info", 
                        MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    pages.SelectedIndex = chainagePageIndex;
                    formMessageBox = false;
                    return;
                }
                else result = currentChainage.InsertPhoto(photo);
            }
            
            // InsertPhoto's result decides the outcome: true clears the name box for the next
            // photo, and false reports the photo as already registered and keeps the name so it
            // can be corrected.
            if (result)
            {
                photoNameTextBox.Text = "";
            }
            else
            {
                formMessageBox = true;
                MessageBox.Show("Photo was allready registered.", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                formMessageBox = false;
            }
        }
        /// <summary>
        /// Deletes photo.
        /// </summary>
        private void deletePhoto(Position current)
        {
            // The caller chooses the Position and checks it for null, as the erase branch of
            // toolBar_ButtonClick does. Here only the name is checked: an empty name stops with a
            // message.
            Photo p;
            string temp = photoNameTextBox.Text;
            if (temp == "")
            {
                formMessageBox = true;
                MessageBox.Show("Photo name missing.", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                formMessageBox = false;
                return;
            }
            p = current.findPhoto(temp);
            // If findPhoto returns null, the name box is cleared after the message so that a name
            // that matched no photo is not reused.
            if (p == null)
            {
                formMessageBox = true;
                MessageBox.Show("The photo doesn't exist.", "Error", MessageBoxButtons.OK, 
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                formMessageBox = false;
                photoNameTextBox.Text = "";
                return;
            }
                // The deletion message is shown first, and current.deletePhoto runs only after the
                // user dismisses it. The name stays in the text box afterwards.
                formMessageBox = true;
                MessageBox.Show("Photo " + p.Name + " deleted.", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                formMessageBox = false;
                current.deletePhoto(p);
        }
        /// <summary>
        /// Handles toolbar buttons.
        /// </summary>
        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // While inputError is set, every toolbar button is ignored, exit included.
            if (inputError) return;
            // A pending delete confirmation is dropped when any button other than erase is
            // pressed, and a pending info edit when any button other than info is pressed. In both
            // cases the panel is redrawn so the pending state disappears from the drawing.
            if (deleteobject && confirmdelete && e.Button != eraseButton)
            {
                confirmdelete = false;
                drawPanel.Invalidate();
            }
            if (confirmeditinfo && e.Button != infoButton)
            {
                confirmeditinfo = false;
                editinfo = false;
                drawPanel.Invalidate();
            }
            // All line-tool mode flags are reset on every click, so a mode never carries over to
            // another button. The branches below set again only the flag they need, and
            // chkChangeDirection is shown again after the note button hid it.
            deleteobject = false;
            linetoolextend = false;
            linetoolextend1 = false;
            linetoolcut = false;
            linetoolcut2 = false;
            linetoolpoint = false;
            linetoolpoint2 = false;
            linetoolpoint3 = false;
            chkChangeDirection.Visible = true;
            drawPanel.Invalidate();
            lblDrawingStatus.Text = "";

            // Exit sets userClosedForm and formMessageBox to true and calls Close without
            // resetting either flag.
            if (exitButton == e.Button)
            {
                userClosedForm = true;
                formMessageBox = true;
                this.Close();
                return;
            }

            // toolButton and drawButton switch which button group is visible. drawButton also
            // drops any selected segment or strike and clears the line type, thickness, strike and
            // dip fields so the next drawing starts blank.
            if (toolButton == e.Button)
            {
                ToolButtonsVisible(true);
                DrawButtonsVisible(false);
                LineToolButtonsVisible(false);
                linetoolButton.Visible = false;
                return;
            }

            if (drawButton == e.Button)
            {
                ToolButtonsVisible(false);
                DrawButtonsVisible(true);
                LineToolButtonsVisible(false);
                selectElement = false;
                elementSelected = false;
                currentSegment = null;
                currentStrike = null;
                lineTypeComboBox.SelectedIndex = -1;
                thicknessComboBox.SelectedIndex = -1;
                strikeTextBox.Text = "";
                dipTextBox.Text = "";
                return;
            }

            if (saveButton == e.Button)
            {
                // In edit-info mode, entered through infoButton, saving is a two-step sequence.
                // Saving on the values page calls saveChainage and moves to the rock page. Saving
                // on the rock page saves rock values, leaves edit mode, reloads the values and
                // rock controls from currentChainage and returns to the drawing page.
                if (editinfo && pages.SelectedIndex == valuesPageIndex)
                {
                    if (inputErrorQ) return;
                    saveChainage();
                    editinfopage = rockPageIndex;
                    pages.SelectedIndex = rockPageIndex;
                    return;
                }
                if (editinfo && pages.SelectedIndex == rockPageIndex)
                {
                    saveRockValues();
                    editinfo = false;
                    editinfopage = -1;
                    editValues(currentChainage);
                    editRock(currentChainage);
                    pages.SelectedIndex = drawingPageIndex;
                    return;
                }
                if (pages.SelectedIndex == photoPageIndex)
                {
                    savePhoto();
                    return;
                }
                // On the tunnel page, saveTunnel runs and control falls out of the if-chain. No
                // later button test matches saveButton, so nothing else happens.
                if (pages.SelectedIndex == tunnelPageIndex)
                {
                    saveTunnel();
                }
                else if (pages.SelectedIndex == chainagePageIndex || pages.SelectedIndex == valuesPageIndex)
                {
                    // The chainage and values pages both need no pending Q input error and a
                    // current tunnel before anything is looked up or saved.
                    if (inputErrorQ) return;
                    if (currentTunnel == null)
                    {
                        formMessageBox = true;
                        MessageBox.Show("No tunnel selected or defined.", "Error", MessageBoxButtons.OK, 
                            MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        formMessageBox = false;
                        return;
                    }

                    if (pages.SelectedIndex == chainagePageIndex)
                    {
                        // On the chainage page in chainage mode, two lookups decide the outcome,
                        // and every path in this block returns. When wayCheckBox is checked, the
                        // from and to values are passed in swapped order; for example, from 100
                        // and to 50 become findChainage(50, 100).
                        if (!observationCheckBox.Checked)
                        {
                            Chainage pos;
                            Chainage pos2;

                            try
                            {
                            if (wayCheckBox.Checked) pos = currentTunnel.chainageList.findChainage(
                                int.Parse(toChainageTextBox.Text), int.Parse(fromChainageTextBox.Text));
                            else pos = currentTunnel.chainageList.findChainage(
                                int.Parse(fromChainageTextBox.Text), int.Parse(toChainageTextBox.Text));

                            if (wayCheckBox.Checked) pos2 = currentTunnel.chainageList.findChainage(
                                currentChainage, int.Parse(toChainageTextBox.Text), 
                                int.Parse(fromChainageTextBox.Text));
                            else pos2 = currentTunnel.chainageList.findChainage(
                                currentChainage, int.Parse(fromChainageTextBox.Text), 
                                int.Parse(toChainageTextBox.Text));
                            }
                            catch (FormatException)
                            {
                                formMessageBox = true;
                                MessageBox.Show("Chainage must be a number.",
                                    "Info", MessageBoxButtons.OK, MessageBoxIcon.None,
                                    MessageBoxDefaultButton.Button1);
                                formMessageBox = false;
                                return;
                            }

                            if (pos != null)
                            {
                                // If the match is currentChainage itself, the update goes ahead
                                // only when the second lookup, which also receives
                                // currentChainage, finds nothing. Otherwise the chainage that
                                // second lookup found is reported as an overlap.
                                if (pos == currentChainage)
                                {
                                    if (pos2 == null)
                                    {
                                        updateChainage();
                                        return;
                                    }
                                    else
                                    {
                                        formMessageBox = true;
                                        MessageBox.Show("Chainage overlap with existing chainage " 
                                            + pos2.FromChainage + " - " + pos2.ToChainage,
                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.None, 
                                            MessageBoxDefaultButton.Button1);
                                        formMessageBox = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    formMessageBox = true;
                                    MessageBox.Show("Chainage overlap with existing chainage " 
                                        + pos.FromChainage + " - " + pos.ToChainage,
                                        "Error", MessageBoxButtons.OK, MessageBoxIcon.None,
                                        MessageBoxDefaultButton.Button1);
                                    formMessageBox = false;
                                    return;
                                }
                            }
                            else
                            {
                                // If no chainage matches, nothing is saved yet. The values page is
                                // shown with a red warning, currentChainage is cleared and the
                                // user is asked to choose values, so the save is finished later
                                // from the values page.
                                valuesLabel.Text = "Values are not saved !!";
                                valuesLabel.BackColor = Color.Red;
                                pages.SelectedIndex = valuesPageIndex;
                                currentChainage = null;
                                formMessageBox = true;
                                MessageBox.Show("Choose values and save", "Info", 
                                    MessageBoxButtons.OK, MessageBoxIcon.None, 
                                    MessageBoxDefaultButton.Button1);
                                formMessageBox = false;
                                return;
                            }
                        }
                        else
                        {
                            // In observation mode the values and rock fields are emptied before
                            // the shared checks below.
                            emptyValues();
                            emptyRock();
                        }
                    }

                    // The shared checks are reached from the chainage page in observation mode or
                    // from the values page. Empty chainage fields send the user back to the
                    // chainage page, and no message is shown here.
                    if (areChainageFieldsEmpty()) 
                    {
                        pages.SelectedIndex = chainagePageIndex;
                        return;
                    }

                    if (areValuesFieldsEmpty())
                    {
                        pages.SelectedIndex = valuesPageIndex;
                        formMessageBox = true;
                        MessageBox.Show("Choose values and save", "Info", MessageBoxButtons.OK,
                            MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        formMessageBox = false;
                        return;
                    }
                    
                    if (observationCheckBox.Checked)
                    {
                        // An observation is matched by length (the "to" chainage as a double),
                        // perpendicular distance (the end Y field) and the position text. If the
                        // match is currentObservation, it is updated. If it is another
                        // observation, that observation is reported with its start and end
                        // coordinates.
                        double length = double.Parse(toChainageTextBox.Text);
                        double perpenticularDistance = double.Parse(endYTextBox.Text);
                        string position = positionComboBox.Text;
                        Observation obs = currentChainage.findObservation(length,
                            perpenticularDistance, position);

                        if (obs != null)
                        {
                            if (obs == currentObservation)
                            {
                                updateObservation();
                                return;
                            }
                            else
                            {
                                formMessageBox = true;
                                MessageBox.Show("Observation overlap with existing observation " 
                                    + obs.StartXCoordinate + "," + obs.StartYCoordinate + " - " + obs.EndXCoordinate
                                    + "," + obs.EndYCoordinate, "Error", MessageBoxButtons.OK, MessageBoxIcon.None,
                                    MessageBoxDefaultButton.Button1);
                                formMessageBox = false;
                                return;
                            }
                        }
                        else
                        {
                            // A new observation is saved only when a position has been chosen.
                            // Otherwise the user is sent to the chainage page with a message.
                            if (positionComboBox.SelectedIndex == -1)
                            {
                                pages.SelectedIndex = chainagePageIndex;
                                formMessageBox = true;
                                MessageBox.Show("Missing position.", "Error", MessageBoxButtons.OK,
                                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                formMessageBox = false;
                                return;
                            }
                            saveObservation();

                        }
                    }
                    else
                    {
                        // This branch runs only from the values page, because on the chainage page
                        // in chainage mode every path has already returned. A single lookup
                        // decides the outcome: a match with currentChainage updates it, a match
                        // with another chainage reports an overlap, and no match saves a new
                        // chainage.
                        Chainage pos;

                        if (wayCheckBox.Checked) pos = currentTunnel.chainageList.findChainage(
                            int.Parse(toChainageTextBox.Text), int.Parse(fromChainageTextBox.Text));
                        else pos = currentTunnel.chainageList.findChainage(
                            int.Parse(fromChainageTextBox.Text), int.Parse(toChainageTextBox.Text));

                        if (pos != null)
                        {
                            if (pos == currentChainage)
                            {
                                updateChainage();
                                return;
                            }
                            else
                            {
                                formMessageBox = true;
                                MessageBox.Show("Chainage overlap with existing chainage " 
                                    + pos.FromChainage + " - " + pos.ToChainage,
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.None,
                                    MessageBoxDefaultButton.Button1);
                                formMessageBox = false;
                                return;
                            }
                        }
                        else saveChainage();
                        // This is reached only after saveChainage, since the other branches
                        // return. A changed length text replaces defaultChainageLength with its
                        // absolute value; for example, "-20" gives 20. Text that is not a number
                        // shows a message and keeps the old length.
                        if(lengthTextBox.Text != "" && lengthTextBox.Text != defaultChainageLength.ToString())
                        {
                        try
                        {
                            defaultChainageLength = Math.Abs(int.Parse(lengthTextBox.Text));
                        }
                        catch(FormatException)
                        {
                            formMessageBox = true;
                            MessageBox.Show("Chainage length must be anumber.",
                                "Info", MessageBoxButtons.OK, MessageBoxIcon.None,
                                MessageBoxDefaultButton.Button1);
                            formMessageBox = false;
                        }
                        }
                    } 
                    return;
                }
                else if (pages.SelectedIndex == rockPageIndex)
                {
                    // The rock page moves on to the drawing page only when saveRockValues returns
                    // true. On false the user stays on the rock page.
                    if (saveRockValues()) pages.SelectedIndex = drawingPageIndex;
                    return;
                }
            }

            if (updateButton == e.Button)
            {
                if (pages.SelectedIndex == tunnelPageIndex)
                {
                    updateTunnel();
                    return;
                }
                else if (pages.SelectedIndex == rockPageIndex)
                {
                    // On the rock page, the "updated" message is shown whatever saveRockValues
                    // returns.
                    saveRockValues(); 
                    formMessageBox = true;
                    MessageBox.Show("Rock values updated.", "Info", MessageBoxButtons.OK,
                        MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    formMessageBox = false;
                    return;
                }
                else
                {
                    // On any page other than tunnel and rock, update goes to the observation or
                    // the chainage according to observationCheckBox.
                    if (observationCheckBox.Checked)
                    {
                        updateObservation();
                        return;
                    }
                    else
                    {
                        updateChainage();
                        return;
                    }
                }

            }
            else if (eraseButton == e.Button)
            {
                // Erase deletes what the current page shows. On the photo page it first checks
                // that the target observation or chainage exists and, if not, sends the user to
                // the page where one is chosen.
                if (pages.SelectedIndex == showTunnelPageIndex || pages.SelectedIndex == tunnelDetailsPageIndex)
                {
                    deleteTunnel();
                    return;
                }
                else if (pages.SelectedIndex == photoPageIndex)
                {
                    if (observationCheckBox.Checked)
                    {
                        if (currentObservation == null)
                        {
                            formMessageBox = true;
                            MessageBox.Show("Choose a Observation to work with.",
                                "Info", MessageBoxButtons.OK, MessageBoxIcon.None,
                                MessageBoxDefaultButton.Button1);
                            formMessageBox = false;
                            pages.SelectedIndex = chainageDetailPageIndex;
                            return;
                        }
                        else
                        {
                            deletePhoto(currentObservation);
                            return;
                        }
                    }
                    else
                    {
                        if (currentChainage == null)
                        {
                            formMessageBox = true;
                            MessageBox.Show("Choose a Chainage to work with.",
                                "Info", MessageBoxButtons.OK, MessageBoxIcon.None,
                                MessageBoxDefaultButton.Button1);
                            formMessageBox = false;
                            pages.SelectedIndex = tunnelDetailsPageIndex;
                            return;
                        }
                        else
                        {
                            deletePhoto(currentChainage);
                            return;
                        }
                    }
                }
                else if (pages.SelectedIndex == chainageDetailPageIndex)
                {
                    deleteChainage();
                    return;
                }
                else if (pages.SelectedIndex == observationPageIndex)
                {
                    deleteObservation();
                    return;
                }
                else if (pages.SelectedIndex == drawingPageIndex)
                {
                    // On the drawing page deleteobject is set first. If no element is selected it
                    // stays set until the next toolbar click clears it.
                    deleteobject = true;
                    if (elementSelected)
                    {
                        // A selected strike is removed in preference to a segment. Strikes are
                        // removed from currentChainage, but segments from the tunnel's drawing.
                        // Afterwards the selection and the attribute fields are reset and the
                        // panel is redrawn.
                        if (currentStrike != null)
                        {
                            currentChainage.Strikes.Remove(currentStrike);
                        }
                        else if (currentSegment != null)
                        {
                            currentTunnel.Drawing.Segments.Remove(currentSegment);
                        }
                        elementSelected = false;
                        deleteobject = false;
                        selectElement = false;
                        lineTypeComboBox.SelectedIndex = -1;
                        thicknessComboBox.SelectedIndex = -1;
                        strikeTextBox.Text = "";
                        dipTextBox.Text = "";
                        drawPanel.Invalidate();
                        return;
                    }
                }
            }

            else if (lastButton == e.Button)
            {
                // Last restores the stored values of currentChainage into the active page:
                // employee and notes on the chainage page, rating values through editValues, and
                // rock data through editRock. On the tunnel page it needs a current tunnel, and
                // every restore needs a current chainage.
                if (pages.SelectedIndex == tunnelPageIndex && currentTunnel == null)
                {
                    formMessageBox = true;
                    MessageBox.Show("No values avalable for Tunnel.", "Info", MessageBoxButtons.OK,
                        MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    formMessageBox = false;
                    return;
                }

                if (currentChainage == null)
                {
                    formMessageBox = true;
                    MessageBox.Show("No values avalable for Chainage.", "Info", MessageBoxButtons.OK,
                        MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    formMessageBox = false;
                    return;
                }

                if (pages.SelectedIndex == chainagePageIndex)
                {
                    employeeTextBox.Text = currentChainage.Employee;
                    chainageDescriptionTextBox.Text = currentChainage.Notes;

                    return;
                }
                if (pages.SelectedIndex == valuesPageIndex)
                {
                    editValues(currentChainage);
                    return;
                }
                if (pages.SelectedIndex == rockPageIndex)
                {
                    editRock(currentChainage);
                    return;
                }
            }

            else if (clearFormButton == e.Button)
            {
                // Clearing the tunnel page has no return, but none of the later page tests can
                // match the same page, so nothing more runs.
                if (pages.SelectedIndex == tunnelPageIndex)
                {
                    emptyTunnel();
                }
                if (pages.SelectedIndex == chainagePageIndex)
                {
                    if (observationCheckBox.Checked) positionComboBox.SelectedIndex = -1;
                    emptyChainage();
                    return;
                }
                if (pages.SelectedIndex == valuesPageIndex)
                {
                    emptyValues();
                    return;
                }
                if (pages.SelectedIndex == rockPageIndex)
                {
                    emptyRock();
                    return;
                }
                if (pages.SelectedIndex == photoPageIndex)
                {
                    photoNameTextBox.Text = "";
                    return;
                }
                if (pages.SelectedIndex == drawingPageIndex)
                {
                    // On the drawing page, only in observation mode are the current observation's
                    // segments cleared. In chainage mode this branch just redraws.
                    if (observationCheckBox.Checked)
                    {
                        if (currentObservation != null) currentObservation.Drawing.Segments.Clear();
                    }
                    drawPanel.Invalidate();
                    return;
                }
            }

            else if (noteButton == e.Button)
            {
                // Note loads the comment from the current observation's drawing or from the
                // current chainage. If the needed one is missing, the message names it,
                // commentCheckBox is unchecked and the drawing stays visible. Otherwise
                // setdrawingInvisible is called.
                bool temp = true;
                string position = "";
                chkChangeDirection.Visible = false;
                if (observationCheckBox.Checked)
                {
                    if (currentObservation != null)
                    {
                        commentTextBox.Text = currentObservation.Drawing.Comment;
                    }
                    else
                    {
                        temp = false;
                        position = "an Observation";
                    }
                }
                else if (currentChainage != null)
                {
                    commentTextBox.Text = currentChainage.Comment;
                }
                else
                {
                    temp = false;
                    position = "a Chainage";
                }

                if (!temp)
                {
                    formMessageBox = true;
                    MessageBox.Show("Choose " + position + " to work with.", "Info", MessageBoxButtons.OK,
                        MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    formMessageBox = false;
                    commentCheckBox.Checked = false;
                    return;
                }
                setdrawingInvisible();
                return;
            }

            else if (undoButton1 == e.Button)
            {
                // In observation mode, undo runs only when an observation is current. In chainage
                // mode it also checks newCheckBox and drops currentSegment, so the next stroke
                // starts a new segment.
                if (observationCheckBox.Checked)
                {
                    if (currentObservation != null) undo(currentObservation);
                }
                else
                {
                    undo(currentChainage);
                    newCheckBox.Checked = true;
                    currentSegment = null;
                }
                drawPanel.Invalidate();
                return;
            }
            else if (newButton == e.Button)
            {
                // New clears the selection and locks the strike position of the segment being left
                // before dropping the reference to it.
                selectElement = false;
                elementSelected = false;
                newCheckBox.Checked = true;
                
                lblDrawingStatus.Visible = true;
                lblDrawingStatus.Text = "New";
                if (currentSegment != null)
                    currentSegment.StrikePositionLocked = true;
                currentSegment = null;
            }


            else if (infoButton == e.Button)
            {
                // Info acts only on a selected segment. It starts edit-info mode on the values
                // page, and the two-step save sequence under the save button finishes it.
                if (elementSelected && currentSegment != null)
                {
                    selectElement = false;
                    elementSelected = false;
                    editinfo = true;
                    editinfopage = valuesPageIndex;
                    pages.SelectedIndex = valuesPageIndex;
                }
            }

            else if (gridButton == e.Button)
            {
                // Grid toggles the grid flag and redraws.
                grid = !grid;
                drawPanel.Invalidate();
            }
            else if (zoomButton == e.Button)
            {
                // Zoom sets zoom1. If a zoomed view is already drawn, the same press clears
                // geometry.zoomData, resets both zoom flags and relabels the drawing at
                // scrollChainage, returning to the unzoomed view.
                zoom1 = true;
                if (drawzoom)
                {
                    geometry.zoomData = null;
                    zoom1 = false;
                    drawzoom = false;
                    drawingLabels(scrollChainage);
                    drawPanel.Invalidate();
                }
            }
            else if (linetoolButton == e.Button)
            {
                // The line-tool group replaces the other groups but keeps the select button
                // visible. Any selection and its attribute fields are cleared.
                LineToolButtonsVisible(true);
                ToolButtonsVisible(false);
                DrawButtonsVisible(false);
                selectButton.Visible = true;
                selectElement = false;
                elementSelected = false;
                currentSegment = null;
                currentStrike = null;
                lineTypeComboBox.SelectedIndex = -1;
                thicknessComboBox.SelectedIndex = -1;
                strikeTextBox.Text = "";
                dipTextBox.Text = "";
                drawPanel.Invalidate();
            }
            else if (linetoolextendButton == e.Button)
            {
                // Extend needs a selected segment. It leaves linetoolextend1 set and unchecks
                // newCheckBox, so the following drawing input extends the segment instead of
                // starting a new one.
                if (currentSegment != null && elementSelected)
                {
                    lblDrawingStatus.Visible = true;
                    lblDrawingStatus.Text = "Extend line";
                    linetoolextend = true;
                    selectElement = false;
                    newCheckBox.Checked = false;
                    linetoolextend = false;
                    linetoolextend1 = true;
                    drawPanel.Invalidate();
                }
            }
            else if (linetoolcutButton == e.Button)
            {
                // Reduce and move vertex each set their second-stage flag only when a segment is
                // selected. Like every other tool flag, these are cleared again on the next
                // toolbar click.
                if (currentSegment != null && elementSelected)
                {
                    lblDrawingStatus.Visible = true;
                    lblDrawingStatus.Text = "Reduce line";
                    linetoolcut2 = true;
                    selectElement = false;
                    drawPanel.Invalidate();
                }
            }
            else if (linetoolmovepointButton == e.Button)
            {
                if (currentSegment != null && elementSelected)
                {
                    lblDrawingStatus.Visible = true;
                    lblDrawingStatus.Text = "Move vertex";
                    linetoolpoint2 = true;
                    selectElement = false;
                    drawPanel.Invalidate();
                }
            }
            else if (selectButton == e.Button)
            {
                // Select works as a toggle. With an element selected, selectElement is forced to
                // true so the block below clears the selection and leaves select mode. With
                // nothing selected, select mode is switched off if it was on, or switched on with
                // the "Select" status if it was off.
                if (elementSelected)
                {
                    selectElement = true;
                }
                elementSelected = false;
                currentSegment = null;
                currentStrike = null;
                if (selectElement)
                {
                    selectElement = false;
                    lineTypeComboBox.SelectedIndex = -1;
                    thicknessComboBox.SelectedIndex = -1;
                    strikeTextBox.Text = "";
                    dipTextBox.Text = "";
                    lblDrawingStatus.Text = "";
                    deleteobject = false;
                    drawPanel.Invalidate();
                }
                else
                {
                    selectElement = true;
                    lblDrawingStatus.Visible = true;
                    lblDrawingStatus.Text = "Select";
                    drawPanel.Invalidate();
                }
            }
            else if (saveTunnelsButton == e.Button)
            {
                // This button stores all data through StoreData, whichever page is shown.
                StoreData();
            }
        }
    }//class
}//Namespace
