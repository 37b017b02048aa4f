/*
 * Drives two parts of the main form: the panel for defining new bolt or concrete securing
 * equipment, and the paired global and project rock-colour lists. The define panel is opened and
 * closed by ShowDefineNewSecuringEquipment. The type combo is filled in the same order as the type
 * indices, so its SelectedIndex is used directly as the bolt or concrete type. The rock lists
 * share globalRockColor, projectRockColor and globalRockColorDefaultAnt. Moving entries between
 * the lists changes these collections and the count, and both list views are then redrawn from
 * them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using RingHjem;

namespace TunnDoc_Manager
{
	/// <summary>
	/// Summary description for Main.
	/// </summary>
	public partial class Main : System.Windows.Forms.Form
	{
        private static int TAB_PROJECTMANAGEMENT_PROJECT = 0;
        private static int TAB_PROJECTMANAGEMENT_TUNNELS = 1;
        private static int TAB_PROJECTMANAGEMENT_ROCK = 2;
        private static int TAB_PROJECTMANAGEMENT_SECURING = 3;
        private static int TAB_PROJECTMANAGEMENT_EXPORT = 4;

        /// <summary>
        /// A true mode shows the input fields, hides the Define New button and locks the type radio
        /// buttons, so the type cannot change while the combo is filled for it. A false mode
        /// reverses all of this.
        /// </summary>
        private void ShowDefineNewSecuringEquipment(bool mode)
		{
			txtSecuringEquipmentName.Visible = mode;
			txtSecuringEquipmentDescription.Visible = mode;
			txtSecuringEquipmentV1.Visible = mode;
			cmbSequringEcuipmentV2.Visible = mode;
			lblSecuringEquipmentName.Visible = mode;
			lblSecuringEquipmentDescription.Visible = mode;
			lblSecuringEquipmentV1.Visible = mode;
			lblSecuringEquipmentV2.Visible = mode;
			btnAddNewSecuringEquipment.Visible = mode;
			btnCancelNewSecuringEquipment.Visible = mode;
			btnClearNewSecuringEquipment.Visible = mode;
			btnDefineNew.Visible = !mode;

			rbtnBolt.Enabled = !mode;
			rbtnConcrete.Enabled = !mode;
			rbtnNet.Enabled = !mode;
			rbtnBand.Enabled = !mode;

			if (mode ==true)
			{
				cmbSequringEcuipmentV2.Items.Clear();
				if (rbtnBolt.Checked == true)
				{
					lblSecuringEquipmentV1.Text = "Length (m)";
					lblSecuringEquipmentV2.Text = "Bolt type";
					string s1 = "";
                    // A placeholder bolt is built only to read the catalogue of bolt types. The
                    // combo index i therefore equals the type index later passed to the Bolt
                    // constructor.
                    TunnDocSecuringMethods.Bolt b = new TunnDocSecuringMethods.Bolt("", "", 0);
					for (int i = 0; i < b.NoOfBoltTypesAvailable; i++)
					{
						s1 = b.BoltTypeDescription(i) + " " + b.BoltType(i);
						cmbSequringEcuipmentV2.Items.Add(s1);
					}
				}
				if (rbtnConcrete.Checked == true)
				{
					// Concrete has no length, so the V1 field is hidden again right after the
					// shared visibility setting above.
					lblSecuringEquipmentV1.Visible = false;
					txtSecuringEquipmentV1.Visible = false;
					lblSecuringEquipmentV2.Text = "Concrete type";
					string s1 = "";
                    TunnDocSecuringMethods.Concrete b = new TunnDocSecuringMethods.Concrete("", "", 0);
					for (int i = 0; i < b.NoOfConcreteTypesAvailable; i++)
					{
						s1 = b.ConcreteTypeDescription(i) + " " + b.ConcreteType(i);
						cmbSequringEcuipmentV2.Items.Add(s1);
					}
				}
				cmbSequringEcuipmentV2.Text = "";
			}
		}

		private void ClearDefineNewEquipment()
		{
			txtSecuringEquipmentName.Text = "";
			txtSecuringEquipmentDescription.Text = "";
			txtSecuringEquipmentV1.Text = "";
			cmbSequringEcuipmentV2.Text = "";
		}

		private void btnAddNewSecuringEquipment_Click(object sender, System.EventArgs e)
		{
			string name = txtSecuringEquipmentName.Text;
			string description = txtSecuringEquipmentDescription.Text;
			if (name.Length == 0)
			{
				MessageBox.Show("Name is missing");
				return;
			}
			if (description.Length == 0)
			{
				MessageBox.Show("Description is missing");
				return;
			}
			double len = 0;
			try
			{
				// If the text does not parse, including an empty field, the exception is swallowed
				// and the length stays 0.
				len = Convert.ToDouble(txtSecuringEquipmentV1.Text);
			}
			catch
			{
			}
			int sel = cmbSequringEcuipmentV2.SelectedIndex;
			// If neither Bolt nor Concrete is checked, nothing is added, but the panel is still
			// cleared and closed below.
			if (rbtnBolt.Checked == true)
			{
				if (sel < 0)
				{
					MessageBox.Show("Bolt type not selected");
					return;
				}
				TunnDocSecuringMethods.Bolt b = new TunnDocSecuringMethods.Bolt("", "", 0);
				// The type code is appended to the description. For example, "Rock bolt" with
				// combo index 2 becomes "Rock bolt " plus BoltType(2).
				description = description + " " + b.BoltType(sel);

				TunnDocSecuringMethods.Bolt b1 = new TunnDocSecuringMethods.Bolt(name, description, sel);
				b1.Length = len;
				AddBoltToAvailableBoltList(b1);
				DisplayAvailableSecuringEquipment4Project(availableBolts);
				DisplaySelectedSecuringEquipment4Project(projectBolts);
			}
			if (rbtnConcrete.Checked == true)
			{
				if (sel < 0)
				{
					MessageBox.Show("Concrete type not selected");
					return;
				}
                TunnDocSecuringMethods.Concrete con = new TunnDocSecuringMethods.Concrete(name,description, sel);
				description = description + " " + con.ConcreteType(sel);
				// The concrete is built with the plain description, so Description is overwritten
				// here with the version that carries the type code.
				con.Description = description;
				AddConcreteToAvailableConcreteList(con);
				DisplayAvailableSecuringEquipment4Project(availableConcrete);
				DisplaySelectedSecuringEquipment4Project(projectConcrete);
			}
			ClearDefineNewEquipment();
			ShowDefineNewSecuringEquipment(false);
		}

		private void btnClearNewSecuringEquipment_Click(object sender, System.EventArgs e)
		{
			ClearDefineNewEquipment();
		}

		private void btnCancelNewSecuringEquipment_Click(object sender, System.EventArgs e)
		{
			ClearDefineNewEquipment();
			ShowDefineNewSecuringEquipment(false);
		}

		private void ReadGlobalLists()
		{
			FileIO io = new FileIO();
            globalRockColor = io.ReadGlobalRockColorList(appPath);
            // Both fields refer to whatever object the read returns. Nothing here duplicates it.
            globalRockColorOriginal = globalRockColor;
            globalRockColorDefaultAnt = io.GlobalRockColorDefaultAnt;
		}

		private void WriteGlobalLists()
		{
            FileIO io = new FileIO();
            io.WriteGlobalRockColorList(globalRockColor, globalRockColorDefaultAnt, appPath);
       }

		private void DefinerGlobalLists()
		{
			if (norsk == true) 
			{
				globalRockColor.Add("Mørk");
				globalRockColor.Add("Medium");
				globalRockColor.Add("Lys");
				globalRockColor.Add("Hvitaktig");
				globalRockColor.Add("Gråaktig");
				globalRockColor.Add("Svart");
				globalRockColor.Add("Rødlig");
				globalRockColor.Add("Grønnlig");
				globalRockColor.Add("Brunaktig");
				globalRockColor.Add("Blålig");
				globalRockColor.Add("Lyserød");
			}
			else 
			{
				globalRockColor.Add("Dark");
				globalRockColor.Add("Medium");
				globalRockColor.Add("Light");
				globalRockColor.Add("Whitish");
				globalRockColor.Add("Greyish");
				globalRockColor.Add("Blackish");
				globalRockColor.Add("Reddish");
				globalRockColor.Add("Greenish");
				globalRockColor.Add("Brownish");
				globalRockColor.Add("Bluish");
				globalRockColor.Add("Pinkish");
			}
            // Records how many entries are built in. DisplayGlobalRockColorList and
            // cmdAddToProjectRockList both measure positions against this count.
            globalRockColorDefaultAnt = globalRockColor.Count;
		}

		private void DisplayRockColorLists()
		{
			DisplayGlobalRockColorList();
			DisplayProjectRockColorList();
		}

		private void DisplayProjectRockColorList()
		{
			string s = "";
			lstProjectRockList.Clear();
			System.Collections.IEnumerator aE = projectRockColor.GetEnumerator();
			aE.Reset();
			while(aE.MoveNext())
			{
				s = (string)aE.Current;
				lstProjectRockList.Items.Add(s);
			}
		}

		private void DisplayGlobalRockColorList()
		{
			int ind = 0;
			// Entries at index antLimit or later, which are the last globalRockColorDefaultAnt
			// entries, are drawn red. For example, 15 entries with a count of 11 gives antLimit 4,
			// so indices 4 to 14 turn red.
			int antLimit = globalRockColor.Count - globalRockColorDefaultAnt;
			string s = "";
			lstGlobalRockList.Clear();
			System.Collections.IEnumerator aE = globalRockColor.GetEnumerator();
			aE.Reset();
			while(aE.MoveNext())
			{
				s = (string)aE.Current;
				lstGlobalRockList.Items.Add(s);
				if (ind >= antLimit)
				{
					lstGlobalRockList.Items[ind].ForeColor = System.Drawing.Color.Red;
				}
				ind += 1;
			}
		}

		private void DisplayRockList()
		{
			lstProjectRockList.Clear();
			lstGlobalRockList.Clear();
			// Both views are always emptied, but they are refilled only when the rock-colour
			// category is chosen.
			if (rbtnRockColor.Checked == true) 
			{
				DisplayRockColorLists();
			}
		}

		private void cmdAddToProjectRockList_Click(object sender, System.EventArgs e)
		{
			int sel_ind1 = 0;
			string s1 = "";
			System.Collections.IEnumerator aE = null;
			ListView.SelectedIndexCollection coll = lstGlobalRockList.SelectedIndices;
            if (coll.Count == 0) return;
			int sel_ind = coll[0];
			if (rbtnRockColor.Checked == true) 
			{
				// An entry moves only when its index is greater than globalRockColorDefaultAnt.
				// With a count of 11, index 12 gives sel_ind1 = 1 and moves, while index 11 or
				// lower does nothing. Each move lowers the count by one.
				sel_ind1 = sel_ind - globalRockColorDefaultAnt;
				aE = lstGlobalRockList.Items.GetEnumerator();
			}
			aE.Reset();
			aE.MoveNext();
			s1 = lstGlobalRockList.Items[sel_ind].Text;
			if ((sel_ind1 > 0) && (rbtnRockColor.Checked == true))
			{
				projectRockColor.Insert(0, s1);
				globalRockColor.RemoveAt(sel_ind);
				globalRockColorDefaultAnt--;
				DisplayRockColorLists();
			}
		}

		private void cmdAddNew2RockProjectList_Click(object sender, System.EventArgs e)
		{
			// The button has two states. "New" reveals the text box and turns the delete button
			// into Cancel. "Add" inserts the text at the top of the project list and returns both
			// buttons to normal.
			if (txtNewRockItem.Visible == true)
			{
				string s = txtNewRockItem.Text;
				if (s.Length > 0)
				{
					if (rbtnRockColor.Checked == true) 
					{
						projectRockColor.Insert(0, s);
						DisplayProjectRockColorList();
					}
					cmdAddNew2RockProjectList.Text = "New";
					cmdDeleteFromRockProjectList.Text = "Delete";
					txtNewRockItem.Visible = false;
				}
				// With empty text the box is cleared but stays open, so the button remains in its
				// Add state.
				txtNewRockItem.Text = "";
			}
			else
			{
				cmdAddNew2RockProjectList.Text = "Add";
				cmdDeleteFromRockProjectList.Text = "Cancel";
				txtNewRockItem.Visible = true;
			}
		}

		private void txtNewRockItem_TextChanged(object sender, System.EventArgs e)
		{
			string s = txtNewRockItem.Text;
			// Redrawing first removes any earlier highlight. FindItemWithText then marks the first
			// project entry whose text begins with the typed text.
			DisplayRockList();
			if (s.Length > 0) 
			{
				ListViewItem l = lstProjectRockList.FindItemWithText(s);
				if (l != null)
				{
					int n = l.Index;
					lstProjectRockList.Items[n].BackColor = Color.LightBlue;
				}
			}
		}

		private void rbtnRockColor_Click(object sender, System.EventArgs e)
		{
			DisplayRockColorLists();
		}

		private void cmdDeleteFromRockProjectList_Click(object sender, System.EventArgs e)
		{
			// While a new entry is being typed, this button acts as Cancel and only leaves edit
			// mode. Otherwise it deletes the selected project entry.
			if (txtNewRockItem.Visible == true)
			{
				txtNewRockItem.Visible = false;
				txtNewRockItem.Text = "";
				cmdAddNew2RockProjectList.Text = "New";
				cmdDeleteFromRockProjectList.Text = "Delete";
			}
			else
			{
				if (RemoveActiveElementFromProjectRockList() == true)
				{
					DisplayProjectRockColorList();
				}
			}
		}

		private bool RemoveActiveElementFromProjectRockList()
		{
			int i = GetActiveElementIndexFromProjectRockList();
			if (i > -1)
			{
			    projectRockColor.RemoveAt(i);
			    return true;
			}
			else
			{
			    return false;
			}
		}

		/// <summary>
		/// Returns the first selected index, or -1 when nothing is selected, because the list has
		/// MultiSelect-style index collections.
		/// </summary>
		private int GetActiveElementIndexFromProjectRockList()
		{
			ListView.SelectedIndexCollection coll = lstProjectRockList.SelectedIndices;
			if (coll.Count > 0) 
			{
				return coll[0];
			}
			return -1;
		}

		private void cmdRemoveFromProjectRockList_Click(object sender, System.EventArgs e)
		{
			string s = "";
			int l = GetActiveElementIndexFromProjectRockList();
			if (l == -1) return;
			if (rbtnRockColor.Checked == true) 
			{
				// The entry goes back to the top of the global list and is then removed from the
				// project list. After that, both views are redrawn.
				s = lstProjectRockList.FocusedItem.Text;
				globalRockColor.Insert(0, s);
				RemoveActiveElementFromProjectRockList();
				DisplayRockColorLists();
			}
		}
	}
}
