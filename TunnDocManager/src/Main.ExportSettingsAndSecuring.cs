/*
 * Drives the export and securing parts of the main form. Event handlers keep the tunnel choice,
 * chainage range and layer names in shared form fields, and the PDF and JPG buttons check these
 * and copy them into geologyInfo before handing it to an exporter. Numeric boxes roll back to the
 * text captured on Enter when an edit does not parse. Securing classes are shown in a grid; edits
 * are written back into projectSecuringClasses, either through scHelper for a new row or by
 * replacing the item at currentSecuringClass, and each class is painted with its hatch. Bolts and
 * concrete move between available and project lists as copies, and both list views are redrawn
 * after each move.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using TunnDoc;
using TunnDocExport;
using TunnDocSecuring;
using TunnDocSecuringMethods;

namespace TunnDoc_Manager
{
	public partial class Main : System.Windows.Forms.Form
	{
		#region Exportstyring
		// Sjekk hvorvidt man viser eller skjuler tekstbokser for setting av tunnelvalg
		private void ShowGetTunnelData( bool mode )
		{
	
  			// Passing true shows the two chainage boxes, their labels and the tunnel combo box
  			// together; false hides all five as one group.
  			txtFromChainage.Visible=mode;
  			txtToChainage.Visible=mode;
  			lblFromChainage.Visible=mode;
  			lblToChainage.Visible=mode;
			cmbTunnel2Export.Visible=mode;
		}

		// Sjekk hvorvidt en har ett eller to separate geologilag for joint
		private void chkSingleGeologyLayer_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking stores the three current names in NameJoint, NameZone and NameStrikeDip
			// first, so unchecking can restore them; setting the texts fires the TextChanged
			// handlers below, so geologyInfo's three layer names become GEOLOGY at once.
			if ( chkSingleGeologyLayer.Checked)
			{
				NameJoint = txtNameJoint.Text;
				NameZone = txtNameZone.Text;
				NameStrikeDip = txtNameStrikeDip.Text;
				txtNameJoint.Text = "GEOLOGY";
				txtNameZone.Text = "GEOLOGY";
				txtNameStrikeDip.Text = "GEOLOGY";
				txtNameZone.Enabled=false;
				txtNameStrikeDip.Enabled=false;
			}
			else
			{
				txtNameZone.Enabled=true;
				txtNameStrikeDip.Enabled=true;
				// Restores the stored names; their TextChanged handlers then copy them back into
				// geologyInfo.
				SetDefaultLayerNames();
			}
		}

		private void SetDefaultValues()
		{
			// Fills the four height and spacing boxes from the factory settings with one decimal,
			// e.g. 3 becomes "3.0"; the export handlers later parse this text back with
			// double.Parse under the same culture.
			txtCommentsHeight.Text      = geologyInfo.FactorySettingsHeightComments.ToString ("0.0");
			txtdy.Text                  = geologyInfo.FactorySettingsVerticalDistanceToDrawing.ToString ("0.0");
			txtRockDescriptionHeight.Text  = geologyInfo.FactorySettingsHeightRockDescription.ToString ("0.0");
			txtQheight.Text                = geologyInfo.FactorySettingsHeightsQ.ToString ("0.0");
		}

		private void SetDefaultLayerNames()
		{
			txtNameJoint.Text = NameJoint;
			txtNameZone.Text = NameZone;
			txtNameStrikeDip.Text = NameStrikeDip;
		}

		private void txtNameJoint_TextChanged(object sender, System.EventArgs e)
		{
			// Clearing the box does not pass an empty name on: geologyInfo falls back to the
			// stored NameJoint until text is typed again.
			if (txtNameJoint.Text.Length>0)
			{
				geologyInfo.JointLayer = txtNameJoint.Text;
			} 
			else
			{
				geologyInfo.JointLayer = NameJoint;
			}
			
		}

		private void txtNameZone_TextChanged(object sender, System.EventArgs e)
		{
			// Same fallback as the joint layer, using NameZone.
			if (txtNameZone.Text.Length>0)
			{
				geologyInfo.ZoneLayer = txtNameZone.Text;
			} 
			else
			{
				geologyInfo.ZoneLayer = NameZone;
			}
			
		}

		private void txtNameStrikeDip_TextChanged(object sender, System.EventArgs e)
		{
			// Same fallback as the joint layer, using NameStrikeDip.
			if (txtNameStrikeDip.Text.Length>0)
			{
				geologyInfo.StrikeDipLayer = txtNameStrikeDip.Text;
			} 
			else
			{
				geologyInfo.StrikeDipLayer = NameStrikeDip;
			}
			
		}

		private void chkQ_Click(object sender, System.EventArgs e)
		{
			// The Q layer name can only be edited while Q export is ticked; the export buttons
			// reject an empty name only in that case.
			if (chkQ.Checked) {
				txtNameQ.Enabled=true;
			} else {
				txtNameQ.Enabled=false;
			}
		}

		private void chkRockDescription_Click(object sender, System.EventArgs e)
		{
			// Same pairing of tick box and name box as for Q.
			if (chkRockDescription.Checked) {
				txtNameRockDescription.Enabled=true;
			} else {
				txtNameRockDescription.Enabled=false;
			}
		}

		private void chkComments_Click(object sender, System.EventArgs e)
		{
			// Same pairing of tick box and name box as for Q.
			if (chkComments.Checked) {
				txtNameComments.Enabled=true;
			} else {
				txtNameComments.Enabled=false;
			}
		}

		private void cmbTunnel2Export_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is chosen, which gives an empty tunnelname;
			// FindTunnel's result for that is then stored in currentTunnel.
			if (cmbTunnel2Export.SelectedIndex>-1) {
				tunnelname=cmbTunnel2Export.SelectedItem.ToString();
			} else {
				tunnelname = "";
			}

			currentTunnel = FindTunnel(tunnelname);

			// This handler only turns the CSV and DXF buttons on; a failed lookup or a false regOK
			// leaves them as they were.
			if ((currentTunnel!=null)&&regOK) {
				cmdCreateCSV.Enabled=true;
				cmdCreateDXF.Enabled=true;
			}

			// The min and max chainage are shown whether or not a tunnel was found.
			ShowMinMaxChainageValue();
		}


		private void ShowTunnels(Project project) {
			string num = "";

			// Clearing the items and resetting the chainage boxes and labels means no earlier
			// selection remains when another project is shown; the placeholder text stays until a
			// tunnel is picked.
			cmbTunnel2Export.Items.Clear();
			cmbTunnel2Export.Text = "Select tunnel";

			txtFromChainage.Text="";
			txtToChainage.Text="";
			lblFromChainage.Text="From chainage";
			lblToChainage.Text="To chainage";


			// Tunnels form a linked list walked from firstTunnel through nextTunnel until null;
			// each TunnelNumber is added in list order, and the selection handler later passes the
			// chosen number to FindTunnel.
			for (Tunnel tunnel = project.tunnelList.firstTunnel; tunnel!=null; tunnel = tunnel.nextTunnel) {
				num = tunnel.TunnelNumber;
				cmbTunnel2Export.Items.Add(num);
			}
		}

		private void txtFromChainage_Enter(object sender, System.EventArgs e)
		{
			// Captures the text on entry so an unparseable edit can be rolled back in
			// txtFromChainage_TextChanged.
			userinputoldvalue = txtFromChainage.Text;
		}

		private void txtFromChainage_TextChanged(object sender, System.EventArgs e)
		{
			try  {
				// When regOK is false the handler does nothing on any tab but the first, so
				// fromChainage is not updated there.
				if (!regOK && tabExportManagement.SelectedIndex > 0) {
					return;
				}
				// Convert.ToInt64 throws on empty text, on text that is not a whole number and on
				// values beyond the long range, which sends control to the catch block.
				fromChainage =  Convert.ToInt64(txtFromChainage.Text);
				userinputoldvalue = txtFromChainage.Text;
				// Export is enabled only for a non-empty range inside the tunnel: with start 1000
				// and end 5000, 1200 to 3000 enables it, while 3000 to 3000 or 1200 to 5200
				// disables it.
				if (toChainage > fromChainage) {
					if ((toChainage <= endChainage) && (fromChainage >= startChainage) ){
						EnableExport(true);
					} else {
						EnableExport(false);
					}
				} else {
					EnableExport(false);
				}
			} catch {
				// An empty box counts as an edit in progress: toChainage is set equal to
				// fromChainage, so the range is empty and export stays off until a valid number is
				// typed.
				if (txtFromChainage.Text.Length == 0) {
					toChainage=fromChainage;
					EnableExport(false);
				} else {
					// Other bad text is replaced by the last good value, e.g. typing "12a" after
					// "12" restores "12"; assigning Text raises TextChanged again, which parses it
					// and re-checks the range.
					txtFromChainage.Text=userinputoldvalue;
				}
			}
		}

		private void txtToChainage_Enter(object sender, System.EventArgs e)
		{
            userinputoldvalue = txtToChainage.Text;
		}

		private void txtToChainage_TextChanged(object sender, System.EventArgs e)
		{
			try {
				if (!regOK && tabExportManagement.SelectedIndex > 0) {
					return;
				}
				// Same rules as txtFromChainage_TextChanged with the value stored in toChainage;
				// each handler compares against the other box's last parsed value, so the boxes
				// can be edited in either order.
				toChainage =  Convert.ToInt64(txtToChainage.Text);
 				userinputoldvalue = txtToChainage.Text;
				if (toChainage > fromChainage) {
					if ((toChainage <= endChainage) && (fromChainage >= startChainage) ){
						EnableExport(true);
					} else {
						EnableExport(false);
					}
				} else {
					EnableExport(false);
				}
			}
			catch {
				if (txtToChainage.Text.Length == 0) {
					// Emptying this box also sets toChainage to fromChainage, giving an empty
					// range.
					toChainage=fromChainage;
					EnableExport(false);
				} else {
					txtToChainage.Text=userinputoldvalue;
				}
			}
		}
		#endregion Exportstyring

		#region Details

		private void cmdDetails_Click(object sender, System.EventArgs e)
		{
			// Each click flips showDetails, and ShowDetails applies it to the labels, the height
			// boxes and the button caption.
			showDetails =! showDetails;
			ShowDetails ();
		}

		private void ShowDetails ()
		{
			lbldy.Visible = showDetails;
			lblOrder.Visible = showDetails;
			lblHeight.Visible = showDetails;
			txtCommentsHeight.Visible = showDetails;
			txtdy.Visible = showDetails;
			txtQheight.Visible = showDetails;
			txtRockDescriptionHeight.Visible = showDetails;

			if (showDetails) {
				cmdDetails.Text = "Hide details";
			} else {
				cmdDetails.Text = "Show details";
			}
		}

		private void txtQheight_Enter(object sender, System.EventArgs e)
		{
			userinputoldvalue = txtQheight.Text;
		}

		private void txtQheight_TextChanged(object sender, System.EventArgs e)
		{
			try  {
				// The parsed value is discarded; the parse only checks the text, and a failure
				// restores the text captured in txtQheight_Enter. An emptied box is rolled back
				// too, since double.Parse rejects empty text.
				double.Parse (txtQheight.Text);
				userinputoldvalue = txtQheight.Text;
			} catch {
				txtQheight.Text = userinputoldvalue;
			}
		}

		private void txtRockDescriptionHeight_Enter(object sender, System.EventArgs e)
		{
			userinputoldvalue = txtRockDescriptionHeight.Text;
		}

		private void txtRockDescriptionHeight_TextChanged(object sender, System.EventArgs e)
		{
			try  {
				// Same rollback check as txtQheight; the export handlers parse this text again
				// into HeightRockDescription.
				double.Parse (txtRockDescriptionHeight.Text);
				userinputoldvalue = txtRockDescriptionHeight.Text;
			} catch {
				txtRockDescriptionHeight.Text = userinputoldvalue;
			}
		}

		private void txtCommentsHeight_Enter(object sender, System.EventArgs e)
		{
			userinputoldvalue = txtCommentsHeight.Text;
		}

		private void txtCommentsHeight_TextChanged(object sender, System.EventArgs e)
		{
			try  {
				// Same rollback check; the export handlers parse this text again into
				// HeightComment.
				double.Parse (txtCommentsHeight.Text);
				userinputoldvalue = txtCommentsHeight.Text;
			} catch {
				txtCommentsHeight.Text = userinputoldvalue;
			}
		}

		private void txtdy_Enter(object sender, System.EventArgs e)
		{
			userinputoldvalue = txtdy.Text;
		}
 
		private void txtdy_TextChanged(object sender, System.EventArgs e)
		{
			try  {
				// Same rollback check; the export handlers parse this text again into
				// VerticalDistanceToDrawing.
				double.Parse (txtdy.Text);
				userinputoldvalue = txtdy.Text;
			} catch {
 				txtdy.Text = userinputoldvalue;
			}
		}
		#endregion Details

  		#region PDF-eksport
		private void ShowPDFButton(bool mode) {
			cmdCreatePDF.Enabled=mode;
		}
 
		// Setter parametere for PDF-eksport og kaller PDFExporten
		private void cmdCreatePDF_Click(object sender, System.EventArgs e)
		{
            // Checks run in order and the first failure shows its message and stops: an empty or
            // reversed range, a range outside currentTunnel's StartChainage and EndChainage, then
            // a missing name for each ticked optional layer.
            if (fromChainage >= toChainage)
            {
                MessageBox.Show("Invalid from and to chainage values.", "Error", MessageBoxButtons.OK);
                return;
            }

            if ((fromChainage < currentTunnel.StartChainage) || (toChainage > currentTunnel.EndChainage))
            {
				MessageBox.Show("Invalid from and/or to chainage values. Check against min and max values for tunnel.", "Error", MessageBoxButtons.OK);
				return;
			}

			if (chkQ.Checked && txtNameQ.Text.Length == 0) {
				MessageBox.Show("Name of Q layer is missing.", "Input error", MessageBoxButtons.OK);
				return;
			}

			if (chkRockDescription.Checked && txtNameRockDescription.Text.Length == 0) {
				MessageBox.Show("Name of Rock description layer is missing.", "Input error", MessageBoxButtons.OK);
				return;
			}

			if (chkComments.Checked && txtNameComments.Text.Length == 0) {
				MessageBox.Show("Name of Comments layer is missing.", "Input error", MessageBoxButtons.OK);
				return;
			}

			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Adobe pdf|*.pdf";
			saveFileDialog.Title = "Export to pdf file";
			// The suggested name joins project id, tunnel name and range, e.g. project P1, tunnel
			// T2 and 100 to 500 give "P1-T2 100-500".
			saveFileDialog.FileName = project.ProjectId+"-"+tunnelname + " " + fromChainage+"-"+toChainage;
			if (saveFileDialog.ShowDialog() ==  DialogResult.Cancel) {
				MessageBox.Show("Export canceled by user.", "Warning", MessageBoxButtons.OK);
				return;
			}

			// A dialog closed with an empty file name is treated as a cancel as well.
			if(saveFileDialog.FileName=="") {
				MessageBox.Show("Export canceled by user.", "Warning", MessageBoxButtons.OK);
				return;
			}
			outputpath = saveFileDialog.FileName;

			// The current text of the layer name boxes is passed on; an empty box falls back to the
			// stored defaults NameJoint, NameZone and NameStrikeDip.
			geologyInfo.JointLayer = txtNameJoint.Text.Length>0 ? txtNameJoint.Text : NameJoint;
			geologyInfo.ZoneLayer = txtNameZone.Text.Length>0 ? txtNameZone.Text : NameZone;
			geologyInfo.StrikeDipLayer = txtNameStrikeDip.Text.Length>0 ? txtNameStrikeDip.Text : NameStrikeDip;
			// SingleLayer mirrors chkSingleGeologyLayer for the exporter.
			geologyInfo.SingleLayer = chkSingleGeologyLayer.Checked;

			geologyInfo.ExportQ = chkQ.Checked;
			geologyInfo.QLayer = txtNameQ.Text;

			geologyInfo.ExportComments = chkComments.Checked;
			geologyInfo.CommentsLayer = txtNameComments.Text;
			// The height texts come from boxes whose TextChanged handlers roll back text that does
			// not parse.
			geologyInfo.HeightComment = double.Parse (txtCommentsHeight.Text);

			geologyInfo.ExportRockDescription = chkRockDescription.Checked;
			geologyInfo.RockDescriptionLayer = txtNameRockDescription.Text;
			geologyInfo.HeightRockDescription = double.Parse (txtRockDescriptionHeight.Text);

			geologyInfo.VerticalDistanceToDrawing = double.Parse (txtdy.Text);

			// The range is handed over inside geologyInfo, not as Export arguments.
			geologyInfo.FromChainage = fromChainage;
			geologyInfo.ToChainage = toChainage;

            // norsk and testlisens are passed unchanged, and papersize holds the entry last picked
            // in cmbPaperSize.
            TunnDocExport.PDFExport pdfexport = new TunnDocExport.PDFExport(norsk, testlisens, papersize);
			// The wait cursor covers the synchronous Export call and is reset when it returns.
			Cursor.Current = Cursors.WaitCursor;
			pdfexport.Export(currentTunnel, outputpath, geologyInfo);
			Cursor.Current = Cursors.Default;
		}
		#endregion PDF-eksport

		#region PDF paper size
		private void cmbPaperSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stores the chosen entry's text; it takes effect at the next PDF export.
			papersize = cmbPaperSize.Items[cmbPaperSize.SelectedIndex].ToString();
 		}
		#endregion PDF paper size
		#region FMEEksport		
		// Setter parametere for JPG-eksport og kaller JPGExporten
		private void cmdCreateJPG_Click(object sender, System.EventArgs e)
		{
			// Same checks, file dialog and geologyInfo setup as cmdCreatePDF_Click; only the
			// filter, title and exporter differ, and JPGExport takes no paper size.
			if (fromChainage >= toChainage) {
				MessageBox.Show("Invalid From chainage and To chainage values.", "Error", MessageBoxButtons.OK);
				return;
			}
			if ((fromChainage < currentTunnel.StartChainage) || (toChainage > currentTunnel.EndChainage)) {
				MessageBox.Show("Invalid From chainage and/or To chainage values. Check against min and max values for tunnel.", "Error", MessageBoxButtons.OK);
				return;
			}

			if (chkQ.Checked && txtNameQ.Text.Length == 0) {
				MessageBox.Show("Name of Q layer is missing.", "Input error", MessageBoxButtons.OK);
				return;
			}

			if (chkRockDescription.Checked && txtNameRockDescription.Text.Length == 0) {
				MessageBox.Show("Name of Rock description layer is missing.", "Input error", MessageBoxButtons.OK);
				return;
			}

			if (chkComments.Checked && txtNameComments.Text.Length == 0) {
				MessageBox.Show("Name of Comments layer is missing.", "Input error", MessageBoxButtons.OK);
				return;
			}

			SaveFileDialog saveFileDialog = new SaveFileDialog();

			saveFileDialog.Filter = "JPG|*.jpg";
			saveFileDialog.Title = "Export to JPG";
			saveFileDialog.FileName = project.ProjectId+"-"+tunnelname + " " + fromChainage+"-"+toChainage;
			if (saveFileDialog.ShowDialog() ==  DialogResult.Cancel) {
				MessageBox.Show("Export canceled by user.", "Warning", MessageBoxButtons.OK);
				return;
			}

			if(saveFileDialog.FileName=="") {
				MessageBox.Show("Export canceled by user.", "Warning", MessageBoxButtons.OK);
				return;
			}
			outputpath = saveFileDialog.FileName;

			// Empty layer boxes fall back to the stored defaults, as in the PDF export.
			geologyInfo.JointLayer = txtNameJoint.Text.Length>0 ? txtNameJoint.Text : NameJoint;
			geologyInfo.ZoneLayer = txtNameZone.Text.Length>0 ? txtNameZone.Text : NameZone;
			geologyInfo.StrikeDipLayer = txtNameStrikeDip.Text.Length>0 ? txtNameStrikeDip.Text : NameStrikeDip;
			geologyInfo.SingleLayer = chkSingleGeologyLayer.Checked;

			geologyInfo.ExportQ = chkQ.Checked;
			geologyInfo.QLayer = txtNameQ.Text;

			geologyInfo.ExportComments = chkComments.Checked;
			geologyInfo.CommentsLayer = txtNameComments.Text;
			geologyInfo.HeightComment = double.Parse (txtCommentsHeight.Text);

			geologyInfo.ExportRockDescription = chkRockDescription.Checked;
			geologyInfo.RockDescriptionLayer = txtNameRockDescription.Text;
			geologyInfo.HeightRockDescription = double.Parse (txtRockDescriptionHeight.Text);

			geologyInfo.VerticalDistanceToDrawing = double.Parse (txtdy.Text);

			geologyInfo.FromChainage = fromChainage;
			geologyInfo.ToChainage = toChainage;

			TunnDocExport.JPGExport JPGExport = new TunnDocExport.JPGExport (norsk, testlisens);
			Cursor.Current = Cursors.WaitCursor;
			JPGExport.Export(currentTunnel, outputpath, geologyInfo);
			Cursor.Current = Cursors.Default;
		}
		#endregion FME Eksport

		#region Info on securitu classes
		private void ShowSecuringClasses()
		{
				// i is the grid column and j the row while filling; columns are 0 name, 1 Qmin, 2
				// Qmax and 3 Action, the same indexes dgwSecuringClasses_CellValueChanged reads.
				int i = 0;
				int j = 0;

				SecuringClass projectSecuringClass = null;
				IEnumerator projectSecuringClassesSorted = projectSecuringClasses.GetEnumerator();			

				projectSecuringClassesSorted.Reset();

				// While the grid is rebuilt this flag is false, so
				// dgwSecuringClasses_CellValueChanged ignores these writes; it is set back to true
				// after the loop.
				userInputSecuringClasses = false;

				dgwSecuringClasses.SelectAll();
				// always clear the rows
				dgwSecuringClasses.Rows.Clear();
			
				// Antall rader er lik antall klasser som finnes, minst en
				// til bruk ved innsetting av nye klasser
				int rows = projectSecuringClasses.Count;
				if (rows == 0) rows = 1;       // add one row to use for input..
				if (rows == 7) rows = 6;
				// Rows are inserted at the top before filling; with no classes one blank row is
				// left for typing the first class.
				dgwSecuringClasses.Rows.Insert(0, rows);

				// Classes are written in enumeration order, so row j matches position j in
				// projectSecuringClasses, which is the index currentSecuringClass holds.
				while (projectSecuringClassesSorted.MoveNext())
				{
					projectSecuringClass = (SecuringClass)projectSecuringClassesSorted.Current;

					i = 0;
					dgwSecuringClasses[i,j].Value = projectSecuringClass.Name;
					++i;
					dgwSecuringClasses[i,j].Value = projectSecuringClass.Qmin;
					++i;
					dgwSecuringClasses[i,j].Value = projectSecuringClass.Qmax;
					++i;
					dgwSecuringClasses[i,j].Value = projectSecuringClass.Action;
					
					++j;
				}
				userInputSecuringClasses = true;
		}


		// holder rede på hvilken linje vi er på
		private void dgwSecuringClasses_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Looks up the current row's class by the name in column 0 and stores its position in
			// currentSecuringClass; if names repeat, the last match wins because the loop runs to
			// the end.
			if (dgwSecuringClasses.CurrentRow != null)
			{
				DataGridViewCell cell = dgwSecuringClasses.CurrentRow.Cells[0];

				if (cell.Value != null)
				{
					if (cell.Value.ToString().Length > 0) {
					  SecuringClass projectSecuringClass = null;

					  int i = 0;
					  string name = cell.Value.ToString();
					  IEnumerator projectSecuringClassesSorted = projectSecuringClasses.GetEnumerator();			

				      projectSecuringClassesSorted.Reset();
					  while (projectSecuringClassesSorted.MoveNext())
					  {
						  projectSecuringClass = (SecuringClass)projectSecuringClassesSorted.Current;
						  if (projectSecuringClass.Name == name) currentSecuringClass = i;
						
						  ++i;
					 }
				  }
				} else
					if (e.ColumnIndex == 0) currentSecuringClass = -1;
			}
		}

		private void dgwSecuringClasses_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Skips values written by ShowSecuringClasses.
			if (!userInputSecuringClasses)  return;
			string name = "";
			string action = "";
			// -999 marks a value not yet entered, the same marker
			// CreateProjectSecuringClassesHelper sets on scHelper.
			double qmin = -999;
			double qmax = -999;

			int col =-1;

			// Only the edited cell's column is read, and its value goes into scHelper, so a new
			// class is built up one cell at a time.
			if (dgwSecuringClasses.CurrentCell != null) 
			{
				col = dgwSecuringClasses.CurrentCell.ColumnIndex;
				if (col==0) {
					name = dgwSecuringClasses.CurrentCell.Value.ToString();
					scHelper.Name = name;
				}
				if (col==3) { 
					action = dgwSecuringClasses.CurrentCell.Value.ToString();
					scHelper.Action = action;
				}
				if (col==1) {
					qmin = Convert.ToDouble(dgwSecuringClasses.CurrentCell.Value);
					scHelper.Qmin = qmin;
				}
				if (col==2) {
					qmax = Convert.ToDouble(dgwSecuringClasses.CurrentCell.Value);
					scHelper.Qmax = qmax;
				}
			}

			if (currentSecuringClass == -1) 
			{
				// A new class is added only once all four fields are set, e.g. after entering
				// name, Qmin 1 and Qmax 4 nothing is added until the action is typed.
				if ((scHelper.Name.Length>0)&&(scHelper.Action.Length>0)&&
                    (scHelper.Qmin!=-999)&&(scHelper.Qmax!=-999))
				{
					// HatchNo is the position the new class gets in the list, counted from 1 as
					// the hatch ids are, for example the fourth class gets 4;
					// drawPanelSecuringClasses_Paint looks the hatch up by this number.
					scHelper.HatchNo = projectSecuringClasses.Count + 1;
					projectSecuringClasses.Add(scHelper);
					// A fresh helper is created after adding, so the next new row does not change
					// the class just stored.
					CreateProjectSecuringClassesHelper();
					ShowSecuringClasses();
				}
			}
			else
			{
				// For an existing class the enumerator starts at currentSecuringClass with a count
				// of one, and its single item gets the edited field.
				IEnumerator projectSecuringClasses2 = projectSecuringClasses.GetEnumerator(currentSecuringClass, 1);
				projectSecuringClasses2.MoveNext();
				SecuringClass projectSecuringClasses3 = (SecuringClass)projectSecuringClasses2.Current;

				if (col == 0) 
				{
					projectSecuringClasses3.Name = name;
				}
				if (col == 3) 
				{
					projectSecuringClasses3.Action = action;
				}
				if (col == 1) 
				{
					projectSecuringClasses3.Qmin = qmin;
				}
				if (col == 2) 
				{
					projectSecuringClasses3.Qmax = qmax;
				}

				// The item is removed and put back at the same index, so its position and grid row
				// stay the same; the grid is then rebuilt.
				projectSecuringClasses.RemoveAt(currentSecuringClass);
				projectSecuringClasses.Insert(currentSecuringClass, projectSecuringClasses3);

				ShowSecuringClasses();
			}
		}

		private void CreateProjectSecuringClassesHelper()
		{
			// Both Q limits start at the -999 "not entered" marker that the completeness check in
			// CellValueChanged tests for.
			scHelper = new SecuringClass();
			scHelper.Qmax = -999;
			scHelper.Qmin = -999;
		}

		private void drawPanelSecuringClasses_Paint(object sender, PaintEventArgs e)
		{
			// hvis det ikke er noen forhåndsdefinerte sikringsklasser så returnerer vi
			if (projectSecuringClasses.Count == 0) return;

			// denne er nødvendig
			Graphics gLocal = e.Graphics;

			SecuringClass projectSecuringClass = null;
			Hatch hatch = null;

			// Swatch k starts at y = 22k and is 30 by 22 pixels, e.g. the third class is drawn
			// from y 44.
			int startY = 0;
			const int size = 22;

			IEnumerator projectSecuringClassesSorted = projectSecuringClasses.GetEnumerator();			

			projectSecuringClassesSorted.Reset();

			while (projectSecuringClassesSorted.MoveNext())
			{
				projectSecuringClass = (SecuringClass)projectSecuringClassesSorted.Current;
				// The hatch is looked up by the class's HatchNo and drawn in red.
				hatch = hatchList.Find (projectSecuringClass.HatchNo);

				hatch.Draw(0, startY, 30, size, Color.Red, gLocal);

				startY +=size ;
			}

		}

		private void contextMenuSecuringClassesDeleteClass_Click(object sender, EventArgs e)
		{
			// A current row that matched an existing class is required; the blank input row (-1)
			// cannot be deleted.
			if (dgwSecuringClasses.CurrentRow == null) return;

			if (currentSecuringClass == -1) {
				return;
			}
			string temp;
			IEnumerator projectSecuringClasses2 = projectSecuringClasses.GetEnumerator(currentSecuringClass, 1);
			projectSecuringClasses2.MoveNext();
			SecuringClass projectSecuringClasses3 = (SecuringClass)projectSecuringClasses2.Current;
			temp = "Delete securing class " + projectSecuringClasses3.Name + "?";

			DialogResult result = MessageBox.Show(temp, "Confirmation needed", MessageBoxButtons.YesNo);

			if (result == DialogResult.Yes)
			{
				// After confirmation the class is removed at its index and the grid is rebuilt
				// from the list.
				projectSecuringClasses.RemoveAt(currentSecuringClass);
				ShowSecuringClasses();
			}
		}

		#endregion Info on securitu classes
		private void DisplayAvailableSecuringEquipment4Project(ArrayList al)
		{
			// Clears listAvailable and refills it from the given list, passing each item to the
			// single-item overload.
			listAvailable.Items.Clear();
			SecuringEquipment se = null;
			for (int i=0, n=al.Count; i<n; i++)
			{
				se = (SecuringEquipment) al[i]; 
				DisplayAvailableSecuringEquipment4Project(se);
			}
		}

		private void DisplayAvailableSecuringEquipment4Project(SecuringEquipment eq)
		{
			// Bolts get a third column with their length; concrete shows only name and
			// description, and other kinds of equipment are not listed.
			if (eq is Bolt) 
			{
				ListViewItem lv = new ListViewItem(eq.Name);
				lv.SubItems.Add(eq.Description);
				lv.SubItems.Add(((Bolt)eq).Length.ToString());
				listAvailable.Items.Add(lv);
			}

			if (eq is Concrete) 
			{
				ListViewItem lv = new ListViewItem(eq.Name);
				lv.SubItems.Add(eq.Description);
				listAvailable.Items.Add(lv);
			}
		}

		private void DisplaySelectedSecuringEquipment4Project(ArrayList al)
		{
			// Same as the available list, but for listInUse.
			listInUse.Items.Clear();
			SecuringEquipment se = null;
			for (int i=0, n=al.Count; i<n; i++)
			{
				se = (SecuringEquipment) al[i]; 
				DisplaySelectedSecuringEquipment4Project(se);
			}
		}


		private void DisplaySelectedSecuringEquipment4Project(SecuringEquipment eq)
		{
			if (eq is Bolt) 
			{
				ListViewItem lv = new ListViewItem(eq.Name);
				lv.SubItems.Add(eq.Description);
				lv.SubItems.Add(((Bolt)eq).Length.ToString());
				listInUse.Items.Add(lv);
			}

			if (eq is Concrete) 
			{
				ListViewItem lv = new ListViewItem(eq.Name);
				lv.SubItems.Add(eq.Description);
				listInUse.Items.Add(lv);
			}
		}

		private void btnUse_Click(object sender, EventArgs e)
		{
			// The checked radio button picks which pair of lists the move acts on.
			if (rbtnBolt.Checked) AddBoltsToSelectedEquipmentList();
			if (rbtnConcrete.Checked) AddConcreteToSelectedEquipmentList();
		}

		private void btnNotUse_Click(object sender, EventArgs e)
		{
			if (rbtnBolt.Checked) RemoveBoltsFromSelectedEquipmentList();
			if (rbtnConcrete.Checked) RemoveConcreteFromSelectedEquipmentList();
		}

		#region securing bolts & concrete

		private void ClearSecuringEquipmentLists()
		{
			listInUse.Items.Clear();
			listAvailable.Items.Clear();
		}

		private void AddBoltsToSelectedEquipmentList()
		{
			if (listAvailable.SelectedIndices.Count > 0)
			{
				Bolt bolt = null;

				// Only the first selected row is moved; the loop picks the list entry at that
				// index, which relies on listAvailable showing availableBolts in the same order.
				int selIdx = listAvailable.SelectedIndices[0];
				int n = availableBolts.Count;
				for (int i=0; i<n; i++)
				{
					if (i == selIdx) 
					{
						bolt = (Bolt) availableBolts[i];
						// A copy goes into projectBolts and the original is removed from
						// availableBolts by name; both views are then redrawn.
						AddBoltToProjectBoltList(bolt);
						RemoveBoltFromAvailableBoltList(bolt);
					}				
				}
				DisplaySelectedSecuringEquipment4Project(projectBolts);
				DisplayAvailableSecuringEquipment4Project(availableBolts);
			}
		}

		private void RemoveBoltsFromSelectedEquipmentList()
		{
			if (listInUse.SelectedIndices.Count > 0)
			{
				Bolt bolt = null;

				int selIdx = listInUse.SelectedIndices[0];
				int n = projectBolts.Count;
				for (int i=0; i<n; i++)
				{
					if (i == selIdx) 
					{
						bolt = (Bolt) projectBolts[i];
						AddBoltToAvailableBoltList(bolt);
						RemoveBoltFromProjectBoltList(bolt);
					}				
				}
				DisplaySelectedSecuringEquipment4Project(projectBolts);
				DisplayAvailableSecuringEquipment4Project(availableBolts);
			}
		}

		private void AddBoltToProjectBoltList(Bolt bolt)
		{
			// Builds a new Bolt with the same name, description, type and length instead of
			// sharing the object.
			Bolt tmpbolt = new Bolt(bolt.Name, bolt.Description, bolt.Type);
			tmpbolt.Length = bolt.Length;
			projectBolts.Add(tmpbolt);

		}

		private void RemoveBoltFromProjectBoltList(Bolt bolt)
		{
			string name = "";
			int n = projectBolts.Count;
			// Removes the first bolt whose name matches; setting i to n ends the loop so the
			// shortened list is not indexed further. Nothing changes when no name matches.
			for (int i=0; i<n; i++)
			{
				name = ((Bolt)projectBolts[i]).Name;
				if (bolt.Name.Equals(name))
				{
					projectBolts.RemoveAt(i);
					i = n;
				}
			}
		}

		private void AddBoltToAvailableBoltList(Bolt bolt)
		{
			Bolt tmpbolt = new Bolt(bolt.Name, bolt.Description, bolt.Type);
			tmpbolt.Length = bolt.Length;
			availableBolts.Add(tmpbolt);

		}

		private void RemoveBoltFromAvailableBoltList(Bolt bolt)
		{
			string boltName = "";
			int n = availableBolts.Count;
			for (int i=0; i<n; i++)
			{
				boltName = ((Bolt)availableBolts[i]).Name;
				if (bolt.Name.Equals(boltName))
				{
					availableBolts.RemoveAt(i);
					i = n;
				}
			}
		}

		/// <summary>
		/// For each bolt in projectBolts, removes the first available bolt with the same name.
		/// </summary>
		private void RemoveProjectBoltsFromAvailableBoltList()
		{
			Bolt bolt = null;
			int n = projectBolts.Count;
			for (int i=0; i<n; i++)
			{
				bolt = (Bolt)projectBolts[i];
				RemoveBoltFromAvailableBoltList(bolt);
			}
		}

		private void AddConcreteToSelectedEquipmentList()
		{
			if (listAvailable.SelectedIndices.Count > 0)
			{
				Concrete con = null;

				// Same single-row move as for bolts, using the concrete lists.
				int selIdx = listAvailable.SelectedIndices[0];
				int n = availableConcrete.Count;
				for (int i=0; i<n; i++)
				{
					if (i == selIdx) 
					{
						con = (Concrete) availableConcrete[i];
						AddConcreteToProjectConcreteList(con);
						RemoveConcreteFromAvailableConcreteList(con);
					}				
				}
				DisplaySelectedSecuringEquipment4Project(projectConcrete);
				DisplayAvailableSecuringEquipment4Project(availableConcrete);
			}
		}

		private void RemoveConcreteFromSelectedEquipmentList()
		{
			if (listInUse.SelectedIndices.Count > 0)
			{
				Concrete concrete = null;

				int selIdx = listInUse.SelectedIndices[0];
				int n = projectConcrete.Count;
				for (int i=0; i<n; i++)
				{
					if (i == selIdx) 
					{
						concrete = (Concrete) projectConcrete[i];
						AddConcreteToAvailableConcreteList(concrete);
						RemoveConcreteFromProjectConcreteList(concrete);
					}				
				}
				DisplaySelectedSecuringEquipment4Project(projectConcrete);
				DisplayAvailableSecuringEquipment4Project(availableConcrete);
			}
		}

		private void AddConcreteToProjectConcreteList(Concrete concrete)
		{
			// Concrete copies carry name, description and type; there is no length.
			Concrete tmpconcrete = new Concrete(concrete.Name, concrete.Description, concrete.Type);
			projectConcrete.Add(tmpconcrete);

		}

		private void RemoveConcreteFromProjectConcreteList(Concrete concrete)
		{
			string name = "";
			int n = projectConcrete.Count;
			for (int i=0; i<n; i++)
			{
				name = ((Concrete)projectConcrete[i]).Name;
				if (concrete.Name.Equals(name))
				{
					projectConcrete.RemoveAt(i);
					i = n;
				}
			}
		}

		private void AddConcreteToAvailableConcreteList(Concrete concrete)
		{
			Concrete tmpconcrete = new Concrete(concrete.Name, concrete.Description, concrete.Type);
			availableConcrete.Add(tmpconcrete);

		}

		private void RemoveConcreteFromAvailableConcreteList(Concrete concrete)
		{
			// Removes the first concrete entry with a matching name and stops, as the bolt version
			// does.
			string co = "";
			int n = availableConcrete.Count;
			for (int i=0; i<n; i++)
			{
				co = ((Concrete)availableConcrete[i]).Name;
				if (concrete.Name.Equals(co))
				{
					availableConcrete.RemoveAt(i);
					i = n;
				}
			}
		}

		private void RemoveProjectConcreteFromAvailableConcreteList()
		{
			Concrete concrete = null;
			int n = projectConcrete.Count;
			for (int i=0; i<n; i++)
			{
				concrete = (Concrete)projectConcrete[i];
				RemoveConcreteFromAvailableConcreteList(concrete);
			}
		}

		private void rbtnBolt_Click(object sender, EventArgs e)
		{
			// Refreshes both views from the bolt lists and calls ShowDefineNewSecuringEquipment
			// with false, the opposite of btnDefineNew_Click.
			DisplayAvailableSecuringEquipment4Project(availableBolts);
			DisplaySelectedSecuringEquipment4Project(projectBolts);
			ShowDefineNewSecuringEquipment(false);
		}

		private void rbtnConcrete_Click(object sender, EventArgs e)
		{
			// Same refresh as rbtnBolt_Click, using the concrete lists.
			DisplayAvailableSecuringEquipment4Project(availableConcrete);
			DisplaySelectedSecuringEquipment4Project(projectConcrete);
			ShowDefineNewSecuringEquipment(false);
		}

		#endregion securing


		#region Definition of securing

		private	void btnDefineNew_Click (object sender, EventArgs e)
		{
			ShowDefineNewSecuringEquipment(true);
		}

 		#endregion Definition of securing

	}
}
