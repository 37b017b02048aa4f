/*
 * Fills the rock-description combo boxes with fixed Norwegian or English choices, lets the user
 * push their own entries onto the top of one box and pop them off again, copies the chosen values
 * into an observation, segment or chainage record, computes an RQD figure from joint spacings, and
 * writes the axis labels of the drawing panel. The Restore methods set the base item counts that
 * undoButton_Click tests against, so a list and its threshold must change together. The radio
 * buttons pick which combo box add and undo act on, and jointSetComboBox both shows the spacing
 * boxes and picks the RQD formula. formMessageBox is true only while a modal message box is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TunnDoc;

namespace TunnDocGeology
{
	public partial class ChainageForm: System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the rock type list from scratch, so any entries added by addButton_Click are
		/// lost. Both languages give exactly 60 items: the asterisk row plus 59 entries, the
		/// section heading rows included, which is the count undoButton_Click uses for this box.
		/// </summary>
		private void RestoreOriginalRockTypeValues()
		{
			typeComboBox.Items.Clear();
			typeComboBox.Items.Add("**************************************");
			// The language flag is read each time the list is rebuilt, so the list follows the
			// project's current language setting.
			if (projectForm.norsk)
			{
				typeComboBox.Items.Add(".........Løsmasser..............");
				typeComboBox.Items.Add("Fylling");
				typeComboBox.Items.Add("Blokker");
				typeComboBox.Items.Add("Grus");
				typeComboBox.Items.Add("Sand");
				typeComboBox.Items.Add("Silt");
				typeComboBox.Items.Add("Leire");
				typeComboBox.Items.Add("Torv");
				typeComboBox.Items.Add("Siltig sand");
				typeComboBox.Items.Add("....Sedimentære bergarter.........");
				typeComboBox.Items.Add("Alunskifer");
				typeComboBox.Items.Add("Arkose");
				typeComboBox.Items.Add("Brekksje");
				typeComboBox.Items.Add("Kritt");
				typeComboBox.Items.Add("Konglomerat");
				typeComboBox.Items.Add("Dolomitt");
				typeComboBox.Items.Add("Gråvakke");
				typeComboBox.Items.Add("Gips");
				typeComboBox.Items.Add("Kalkstein");
				typeComboBox.Items.Add("Marmor");
				typeComboBox.Items.Add("Leirstein");
				typeComboBox.Items.Add("Vulkansk aske");
				typeComboBox.Items.Add("Steinsalt");
				typeComboBox.Items.Add("Sandstein");
				typeComboBox.Items.Add("Skifer");
				typeComboBox.Items.Add("Siltstein");
				typeComboBox.Items.Add(".....Metamorfe bergarter.......");
				typeComboBox.Items.Add("Amfibolitt");
				typeComboBox.Items.Add("Arkositt");
				typeComboBox.Items.Add("Gneis");
				typeComboBox.Items.Add("Grønnskifer");
				typeComboBox.Items.Add("Grønnstein");
				typeComboBox.Items.Add("Marmor");
				typeComboBox.Items.Add("Glimmerskifer");
				typeComboBox.Items.Add("Migmatitt");
				typeComboBox.Items.Add("Granulitt");
				typeComboBox.Items.Add("Fylitt");
				typeComboBox.Items.Add("Kvartsitt");
				typeComboBox.Items.Add("Serpentinitt");
				typeComboBox.Items.Add("Kleberstein");
				typeComboBox.Items.Add("Talk");			
				typeComboBox.Items.Add("....Vulkanske bergarter......");
				typeComboBox.Items.Add("Andesitt");
				typeComboBox.Items.Add("Anortositt");
				typeComboBox.Items.Add("Basalt");
				typeComboBox.Items.Add("Dasitt");
				typeComboBox.Items.Add("Dioritt");
				typeComboBox.Items.Add("Doleritt");
				typeComboBox.Items.Add("Dunitt");
				typeComboBox.Items.Add("Gabbro");
				typeComboBox.Items.Add("Granitt");
				typeComboBox.Items.Add("Granodioritt");
				typeComboBox.Items.Add("Lava");
				typeComboBox.Items.Add("Monzonitt");
				typeComboBox.Items.Add("Perioditt");
				typeComboBox.Items.Add("Ryolitt");
				typeComboBox.Items.Add("Syenitt");
				typeComboBox.Items.Add("Tuff");
				typeComboBox.Items.Add("Ultrabasisk lava");
			}
			else
			{
				// The English branch must keep the same number of rows as the Norwegian one,
				// because the undo threshold does not depend on the language.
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
			}	
		}

		/// <summary>
		/// Gives 11 items in either language (asterisk row plus 10 structures); undoButton_Click
		/// only removes items while the count is above 11.
		/// </summary>
		private void RestoreOriginalRockStructureValues()
		{
			structureComboBox.Items.Clear();
			structureComboBox.Items.Add("********************");
			if (projectForm.norsk)
			{
				structureComboBox.Items.Add("Sedimentert,lagdelt");
				structureComboBox.Items.Add("Skifrig");
				structureComboBox.Items.Add("Foliert");
				structureComboBox.Items.Add("Homogen");
				structureComboBox.Items.Add("Stripet");
				structureComboBox.Items.Add("Året");
				structureComboBox.Items.Add("Båndet");
				structureComboBox.Items.Add("Lagdelt");
				structureComboBox.Items.Add("Foldet");
				structureComboBox.Items.Add("Porøs");
			}
			else
			{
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
			}
		}

		/// <summary>
		/// Gives 12 items in either language (asterisk row plus 11 colours), matching the undo
		/// threshold of 12.
		/// </summary>
		private void RestoreOriginalRockColorValues()
		{
			colorComboBox.Items.Clear();
			colorComboBox.Items.Add("************");
			if (projectForm.norsk)
			{
				colorComboBox.Items.Add("Mørk");
				colorComboBox.Items.Add("Medium");
				colorComboBox.Items.Add("Lys");
				colorComboBox.Items.Add("Hvitaktig");
				colorComboBox.Items.Add("Gråaktig");
				colorComboBox.Items.Add("Svart");
				colorComboBox.Items.Add("Rødlig");
				colorComboBox.Items.Add("Grønnlig");
				colorComboBox.Items.Add("Brunaktig");
				colorComboBox.Items.Add("Blålig");
				colorComboBox.Items.Add("Lyserød");
			}
			else
			{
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
			}
		}

		/// <summary>
		/// Gives 6 items (asterisk row plus 5 grain sizes), matching the undo threshold of 6.
		/// </summary>
		private void RestoreOriginalGrainSizeValues()
		{
			grainSizeComboBox.Items.Clear();
			grainSizeComboBox.Items.Add("*************************");
			if (projectForm.norsk)
			{
				grainSizeComboBox.Items.Add("Veldig finkornig");
				grainSizeComboBox.Items.Add("Finkornig");
				grainSizeComboBox.Items.Add("Medium kornet");
				grainSizeComboBox.Items.Add("Grovkornet");
				grainSizeComboBox.Items.Add("Veldig grovkornet");
			}
			else
			{
				grainSizeComboBox.Items.Add("Very fine grained");
				grainSizeComboBox.Items.Add("Fine grained");
				grainSizeComboBox.Items.Add("Medium Grained");
				grainSizeComboBox.Items.Add("Coarse grained");
				grainSizeComboBox.Items.Add("Very coarse grained");
			}
		}

		/// <summary>
		/// Gives 9 items (asterisk row plus 8 strength classes), matching the undo threshold of 9.
		/// </summary>
		private void RestoreOriginalRockStrengthValues()
		{
			strengthComboBox.Items.Clear();
			strengthComboBox.Items.Add("**********************");
			if (projectForm.norsk)
			{
				strengthComboBox.Items.Add("Løsmasse");
				strengthComboBox.Items.Add("Ekstremt svak");
				strengthComboBox.Items.Add("Veldig svak");
				strengthComboBox.Items.Add("Svak");
				strengthComboBox.Items.Add("Moderat sterk");
				strengthComboBox.Items.Add("Sterk");
				strengthComboBox.Items.Add("Veldig sterk");
				strengthComboBox.Items.Add("Ekstremt sterk");
			}
			else
			{
				strengthComboBox.Items.Add("Soil");
				strengthComboBox.Items.Add("Extremely weak");
				strengthComboBox.Items.Add("Very weak");
				strengthComboBox.Items.Add("Weak");
				strengthComboBox.Items.Add("Moderately strong");
				strengthComboBox.Items.Add("Strong");
				strengthComboBox.Items.Add("Very strong");
				strengthComboBox.Items.Add("Extremely strong");
			}
		}

		/// <summary>
		/// Gives 6 items (asterisk row plus 5 weathering degrees), matching the undo threshold of
		/// 6.
		/// </summary>
		private void RestoreOriginalWeatheringDegreeValues()
		{
			watheringDegreeComboBox.Items.Clear();
			watheringDegreeComboBox.Items.Add("******************************");
			if (projectForm.norsk)
			{
				watheringDegreeComboBox.Items.Add("Friskt");
				watheringDegreeComboBox.Items.Add("Noe forvitret");
				watheringDegreeComboBox.Items.Add("Moderat forvitret");
				watheringDegreeComboBox.Items.Add("Meget forvitret");
				watheringDegreeComboBox.Items.Add("Totalt forvitret");
			}
			else
			{
				watheringDegreeComboBox.Items.Add("Fresh");
				watheringDegreeComboBox.Items.Add("Slightly decomposed");
				watheringDegreeComboBox.Items.Add("Moderately decomposed");
				watheringDegreeComboBox.Items.Add("Highly decomposed");
				watheringDegreeComboBox.Items.Add("Completely decomposed");
			}
		}

		/// <summary>
		/// Pushes the notes text onto the top of the combo box chosen by the radio buttons. The
		/// radio buttons are tested in a fixed order, so if several were checked the first in this
		/// chain would win.
		/// </summary>
		private void addButton_Click(object sender, System.EventArgs e)
		{
			// An empty notes field is rejected before any box is touched, so no blank items are
			// ever inserted.
			if(rockNotesTextBox.Text=="")
			{
				formMessageBox=true;
				MessageBox.Show("Notes field empty.","Error",
					MessageBoxButtons.OK, MessageBoxIcon.None , MessageBoxDefaultButton.Button1);
				formMessageBox=false;
				return;
			}

			if (typeRadioButton.Checked) 
			{
				// Inserting at index 0 keeps the newest custom entry on top, which is the item
				// undoButton_Click removes; the notes box is cleared only after a successful
				// insert.
				typeComboBox.Items.Insert(0,rockNotesTextBox.Text);
				rockNotesTextBox.Text="";
			}
			else if (strengthRadioButton.Checked)
			{		
				strengthComboBox.Items.Insert(0,rockNotesTextBox.Text);
				rockNotesTextBox.Text="";
			}
			else if (structureRadioButton.Checked) 
			{
				structureComboBox.Items.Insert(0,rockNotesTextBox.Text);
				rockNotesTextBox.Text="";
			}
			else if (colorRadioButton.Checked) 
			{
				colorComboBox.Items.Insert(0,rockNotesTextBox.Text);
				rockNotesTextBox.Text="";
			}
			else if (weatheringRadioButton.Checked) 
			{
				watheringDegreeComboBox.Items.Insert(0,rockNotesTextBox.Text);
				rockNotesTextBox.Text="";
			}
			else if (grainSizeRadioButton.Checked) 
			{
				grainSizeComboBox.Items.Insert(0,rockNotesTextBox.Text);
				rockNotesTextBox.Text="";
			}
			else		
			{
				formMessageBox=true;
				MessageBox.Show("Choose one of the comboboxes, please.","Error",
					MessageBoxButtons.OK, MessageBoxIcon.None , MessageBoxDefaultButton.Button1);
				formMessageBox=false;
			}
		}

		/// <summary>
		/// Removes the top item of the chosen box, but only while the box holds more than its
		/// Restore count. For example, after two adds the type box has 62 items; two undos bring it
		/// back to 60 and a third does nothing, so built-in choices can't be removed here.
		/// </summary>
		private void undoButton_Click(object sender, System.EventArgs e)
		{
			if (typeRadioButton.Checked) 
			{
				if (typeComboBox.Items.Count>60)
				{
					typeComboBox.Items.RemoveAt(0);
				}
			}
			else if (strengthRadioButton.Checked) 
			{
				if (strengthComboBox.Items.Count>9)
				{
					strengthComboBox.Items.RemoveAt(0);
				}
			}
			else if (structureRadioButton.Checked) 
			{
				if (structureComboBox.Items.Count>11)
				{
					structureComboBox.Items.RemoveAt(0);
				}
			}
			else if (colorRadioButton.Checked) 
			{
				if (colorComboBox.Items.Count>12)
				{
					colorComboBox.Items.RemoveAt(0);
				}
			}
			else if (weatheringRadioButton.Checked) 
			{
				if (watheringDegreeComboBox.Items.Count>6)
				{
					watheringDegreeComboBox.Items.RemoveAt(0);
				}
			}
			else if (grainSizeRadioButton.Checked) 
			{
				if (grainSizeComboBox.Items.Count>6)
				{
					grainSizeComboBox.Items.RemoveAt(0);
				}
			}
			else		
			{
				formMessageBox=true;
				MessageBox.Show("Choose one of the comboboxes, please.","Error",
					MessageBoxButtons.OK, MessageBoxIcon.None , MessageBoxDefaultButton.Button1);
				formMessageBox=false;
			}
		}

		private void y3Label_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Copies the seven combo box and notes values into a record. Targets are checked in order:
		/// the current observation when observationCheckBox is checked, then the current segment
		/// when editinfo is set, then the current chainage. Returns true only when the target's
		/// seven fields held no text at all before the copy; a target that already had text gets an
		/// "updated" message and false, and so do the segment branch and every error path.
		/// </summary>
		private bool saveRockValues()
		{
			int len=0;
			if(observationCheckBox.Checked)
			{
				if(currentObservation==null){ return false; }
				// Summed length of the seven existing fields, taken before they are overwritten;
				// each field is read for its Length, so all seven must already hold a string. Zero
				// means this is the first time values are stored.
				len = currentObservation.RockColor.Length+currentObservation.RockStructure.Length+currentObservation.RockType.Length+
					currentObservation.Strength.Length+currentObservation.WeatheringDegree.Length+currentObservation.Notes.Length+
					currentObservation.GrainSize.Length;			
				currentObservation.RockColor=colorComboBox.Text;
				currentObservation.RockStructure=structureComboBox.Text;
				currentObservation.RockType=typeComboBox.Text;
				currentObservation.Strength=strengthComboBox.Text;
				currentObservation.WeatheringDegree=watheringDegreeComboBox.Text;
				currentObservation.Notes=rockNotesTextBox.Text;
				currentObservation.GrainSize=grainSizeComboBox.Text;
				// The new values are stored before this test, so they are kept whether the method
				// returns true or false.
				if (len>0)		
				{
					formMessageBox=true;
					MessageBox.Show("Rock values updated.","Info",
						MessageBoxButtons.OK, MessageBoxIcon.None , MessageBoxDefaultButton.Button1);
					formMessageBox=false;
					return false;
				}
				return true;
			}
			else if (editinfo)
			{
                // The segment branch stores the values without checking what was there, shows no
                // message and always returns false.
                currentSegment.SegmentInfo.RockColor = colorComboBox.Text;
                currentSegment.SegmentInfo.RockStructure = structureComboBox.Text;
                currentSegment.SegmentInfo.RockType = typeComboBox.Text;
                currentSegment.SegmentInfo.Strength = strengthComboBox.Text;
                currentSegment.SegmentInfo.WeatheringDegree = watheringDegreeComboBox.Text;
                currentSegment.SegmentInfo.Notes = rockNotesTextBox.Text;
                currentSegment.SegmentInfo.GrainSize = grainSizeComboBox.Text;
				return false;
			}
			if (currentTunnel==null)
			{
				formMessageBox=true;
				MessageBox.Show("No tunnel selected or defined.","Error",
					MessageBoxButtons.OK, MessageBoxIcon.None , MessageBoxDefaultButton.Button1);
				formMessageBox=false;
				return false;
			}			
			if (currentChainage==null) 
			{
				formMessageBox=true;
				MessageBox.Show("No chianage selected.","Error",
					MessageBoxButtons.OK,MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox=false;
				return false;
			}
			// Same first-save test as the observation branch, applied to the chainage.
			len = currentChainage.RockColor.Length+currentChainage.RockStructure.Length+currentChainage.RockType.Length+currentChainage.Strength.Length+
				  currentChainage.WeatheringDegree.Length+currentChainage.Notes.Length+
				  currentChainage.GrainSize.Length;
			currentChainage.RockColor=colorComboBox.Text;
			currentChainage.RockStructure=structureComboBox.Text;
			currentChainage.RockType=typeComboBox.Text;
			currentChainage.Strength=strengthComboBox.Text;
			currentChainage.WeatheringDegree=watheringDegreeComboBox.Text;
			currentChainage.Notes=rockNotesTextBox.Text;
			currentChainage.GrainSize=grainSizeComboBox.Text;
			// The label shows the chainage range, such as "Chainage: (100-150)" for From 100 and
			// To 150.
			rockLabel.Text="Chainage: ("+currentChainage.FromChainage+"-"+currentChainage.ToChainage+")";
			if (len>0) 
			{
				formMessageBox=true;
				MessageBox.Show("Rock values updated.","Info",
					MessageBoxButtons.OK, MessageBoxIcon.None , MessageBoxDefaultButton.Button1);
				formMessageBox=false;
				return false;
			}
			return true;			
		}

		/// <summary>
		/// Shows the spacing boxes and labels for as many joint sets as are selected: index 0 shows
		/// set 1, index 3 shows sets 1 to 4, and -1 hides all four. RQD reads the same boxes for
		/// the same index, so the two must stay in step; an index above 3 leaves visibility
		/// unchanged.
		/// </summary>
		private void jointSetComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (jointSetComboBox.SelectedIndex==-1) 
			{
				spacing1ComboBox.Visible=false;
				spacing1Label.Visible=false;
				spacing2ComboBox.Visible=false;
				spacing2Label.Visible=false;
				spacing3ComboBox.Visible=false;
				spacing3Label.Visible=false;
				spacing4ComboBox.Visible=false;
				spacing4Label.Visible=false;
			}
			if (jointSetComboBox.SelectedIndex==0) 
			{
				spacing1ComboBox.Visible=true;
				spacing1Label.Visible=true;
				spacing2ComboBox.Visible=false;
				spacing2Label.Visible=false;
				spacing3ComboBox.Visible=false;
				spacing3Label.Visible=false;
				spacing4ComboBox.Visible=false;
				spacing4Label.Visible=false;
			}
			if (jointSetComboBox.SelectedIndex==1) 
			{
				spacing1ComboBox.Visible=true;
				spacing1Label.Visible=true;
				spacing2ComboBox.Visible=true;
				spacing2Label.Visible=true;
				spacing3ComboBox.Visible=false;
				spacing3Label.Visible=false;
				spacing4ComboBox.Visible=false;
				spacing4Label.Visible=false;
			}
			if (jointSetComboBox.SelectedIndex==2) 
			{
				spacing1ComboBox.Visible=true;
				spacing1Label.Visible=true;
				spacing2ComboBox.Visible=true;
				spacing2Label.Visible=true;
				spacing3ComboBox.Visible=true;
				spacing3Label.Visible=true;
				spacing4ComboBox.Visible=false;
				spacing4Label.Visible=false;
			}
			if (jointSetComboBox.SelectedIndex==3) 
			{
				spacing1ComboBox.Visible=true;
				spacing1Label.Visible=true;
				spacing2ComboBox.Visible=true;
				spacing2Label.Visible=true;
				spacing3ComboBox.Visible=true;
				spacing3Label.Visible=true;
				spacing4ComboBox.Visible=true;
				spacing4Label.Visible=true;
			}			
		}

		/// <summary>
		/// Only switches the tab page to the RQD calculator; the calculation itself is run from
		/// calculateRQDBbutton_Click.
		/// </summary>
		private void calculateButton_Click(object sender, System.EventArgs e)
		{
			pages.SelectedIndex=rqdCalculatorPageIndex;		
		}

		/// <summary>
		/// Computes RQD as 115.5 − 3.3 × Jv, with Jv the sum of 1/spacing over the visible joint
		/// sets plus one fifth of the random joint count. Example: two sets at spacings 0.1 and 0.2
		/// with 5 random joints gives Jv = 10 + 5 + 1 = 16, RQD = 115.5 − 52.8 = 62.7, returned as
		/// "62". Returns "" after a message when no joint set count is chosen or any needed box
		/// doesn't parse.
		/// </summary>
		public string RQD()
		{
			double sum=0;
			if (jointSetComboBox.SelectedIndex==-1) 
			{
				formMessageBox=true;
				MessageBox.Show("Choose number of joint sets, please.","Error",
					MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
				formMessageBox=false;
				return "";
			}
			try 
			{
				// double.Parse reads the current culture, so an empty or non-numeric box throws
				// and lands in the catch below; any parse failure aborts the whole calculation.
				double randJ=double.Parse(randomJointComboBox.Text);
				if (jointSetComboBox.SelectedIndex==0) 
				{
					sum=1/(double.Parse(spacing1ComboBox.Text))+randJ/5;				
				}
				if (jointSetComboBox.SelectedIndex==1) 
				{
					sum=1/(double.Parse(spacing1ComboBox.Text))
						+1/(double.Parse(spacing2ComboBox.Text))+randJ/5;		
				}
				if (jointSetComboBox.SelectedIndex==2) 
				{
					sum=1/(double.Parse(spacing1ComboBox.Text))
						+1/(double.Parse(spacing2ComboBox.Text))
						+1/(double.Parse(spacing3ComboBox.Text))+randJ/5;				
				}
				if (jointSetComboBox.SelectedIndex==3) 
				{
					sum=1/(double.Parse(spacing1ComboBox.Text))
						+1/(double.Parse(spacing2ComboBox.Text))
						+1/(double.Parse(spacing3ComboBox.Text))
						+1/(double.Parse(spacing4ComboBox.Text))+randJ/5;				
				}
				// The double is turned into a string with the current culture, so the decimal mark
				// may be either '.' or ','.
				string rqd=115.5-3.3*sum+"";
				// The page goes back to the values page only on success; on an error the user
				// stays on the calculator page to fix the inputs.
				pages.SelectedIndex=valuesPageIndex;
				// Cutting at the first decimal mark drops the fraction without rounding, e.g.
				// "62.7" becomes "62" and "-3.5" becomes "-3".
				int separator=rqd.IndexOfAny(new char[]{'.',','});
				return separator>=0 ? rqd.Substring(0,separator) : rqd;
			} 
			catch 
			{
				formMessageBox=true;
				MessageBox.Show("Choose value in all menu boxes, please.","Error",
					MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
				formMessageBox=false;
			}
			return "";
		}

		/// <summary>
		/// Writes the result straight into the RQD box, so a failed calculation clears that box to
		/// "".
		/// </summary>
		private void calculateRQDBbutton_Click(object sender, System.EventArgs e)
		{
			rqdTextBox.Text=RQD();
		}

		/// <summary>
		/// Resets the axis labels: y labels show "-" and x labels are emptied, matching the
		/// trailing "-" that drawingLabels appends to each y value.
		/// </summary>
		private void clearDrawingLabels()
		{
			y1Label.Text="-";
			y2Label.Text="-";
			y3Label.Text="-";
			y1bLabel.Text="-";
			y2bLabel.Text="-";
			y3bLabel.Text="-";
			x1Label.Text="";
			x2Label.Text="";
			x3Label.Text="";
		}

		/// <summary>
		/// Labels the drawing axes from the current tunnel's drawing coordinates. Invalidate is
		/// called first so the panel repaints even when the method returns early.
		/// </summary>
		private void drawingLabels(ScrollChainage scrollChainage)
		{
			drawPanel.Invalidate();
			if(currentTunnel==null){ return; }

			if (currentTunnel.Drawing==null) 
			{
				formMessageBox=true;
				MessageBox.Show("drawing==null","Info",
					MessageBoxButtons.OK,MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox=false;
				return;
			}
			
			// A descending chainage reverses the label order (y1 gets coordinate 3, x1 gets
			// coordinate 3) and moves the red colour from y1 to y3, so the red label stays on the
			// same coordinate in both directions.
			if (scrollChainage.isDescending) 
			{
				y1Label.Text=currentTunnel.Drawing.YCoordinate3+"-";
				y2Label.Text=currentTunnel.Drawing.YCoordinate2+"-";
				y3Label.Text=currentTunnel.Drawing.YCoordinate1+"-";
				y3Label.ForeColor=System.Drawing.Color.Red;
				y1Label.ForeColor=System.Drawing.Color.Black;
				// When zoomed, the y labels show the zoom window instead of the drawing values:
				// with start 100 and end 300 the middle label is (100 + 300) / 2 = 200, and in
				// descending order y1 shows 300 and y3 shows 100.
				if (drawzoom)
				{
					y1Label.Text=geometry.zoomData.endChainage+"-";
					y2Label.Text=1*(geometry.zoomData.startChainage+geometry.zoomData.endChainage)/2d+"-";
					y3Label.Text=geometry.zoomData.startChainage+"-";
				}
				x1Label.Text=currentTunnel.Drawing.XCoordinate3;
				x2Label.Text=currentTunnel.Drawing.XCoordinate2;
				x3Label.Text=currentTunnel.Drawing.XCoordinate1;
			}
			else 
			{
				y1Label.Text=currentTunnel.Drawing.YCoordinate1+"-";
				y2Label.Text=currentTunnel.Drawing.YCoordinate2+"-";
				y3Label.Text=currentTunnel.Drawing.YCoordinate3+"-";
				y1Label.ForeColor=System.Drawing.Color.Red;
				y3Label.ForeColor=System.Drawing.Color.Black;
				// Ascending zoom puts the start chainage on y1 and the end chainage on y3, the
				// reverse of the descending case.
				if (drawzoom)
				{
					y1Label.Text=geometry.zoomData.startChainage+"-";
					y2Label.Text=1*(geometry.zoomData.startChainage+geometry.zoomData.endChainage)/2d+"-";
					y3Label.Text=geometry.zoomData.endChainage+"-";
				}
				x1Label.Text=currentTunnel.Drawing.XCoordinate1;
				x2Label.Text=currentTunnel.Drawing.XCoordinate2;
				x3Label.Text=currentTunnel.Drawing.XCoordinate3;
			}
		}

		/// <summary>
		/// Same labelling as the ScrollChainage overload, but the coordinates come from the
		/// observation's own drawing while the direction is taken from currentChainage, so
		/// currentChainage must be set before this is called.
		/// </summary>
		private void drawingLabels(Observation position)
		{
			drawPanel.Invalidate();
			if(position==null){ return; }
			if (position.Drawing==null) 
			{
				formMessageBox=true;
				MessageBox.Show("drawing==null","Info",
					MessageBoxButtons.OK,MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				formMessageBox=false;
				return;
			}			
			// Descending order reverses the y and x labels and moves the red colour to y3, as in
			// the tunnel overload.
			if (currentChainage.isDescending)
			{
				y1Label.Text=position.Drawing.YCoordinate3+"-";
				y2Label.Text=position.Drawing.YCoordinate2+"-";
				y3Label.Text=position.Drawing.YCoordinate1+"-";
				y3Label.ForeColor=System.Drawing.Color.Red;
				y1Label.ForeColor=System.Drawing.Color.Black;
				if (drawzoom)
				{
					y1Label.Text=geometry.zoomData.endChainage+"-";
					y2Label.Text=1*(geometry.zoomData.startChainage+geometry.zoomData.endChainage)/2d+"-";
					y3Label.Text=geometry.zoomData.startChainage+"-";
				}
				x1Label.Text=position.Drawing.XCoordinate3;
				x2Label.Text=position.Drawing.XCoordinate2;
				x3Label.Text=position.Drawing.XCoordinate1;
			}
			else
			{
				y1Label.Text=position.Drawing.YCoordinate1+"-";
				y2Label.Text=position.Drawing.YCoordinate2+"-";
				y3Label.Text=position.Drawing.YCoordinate3+"-";
				y1Label.ForeColor=System.Drawing.Color.Red;
				y3Label.ForeColor=System.Drawing.Color.Black;
				// When zoomed, the y labels show the zoom start, midpoint and end in chainage
				// order, as in the tunnel overload.
				if (drawzoom)
				{
					y1Label.Text=geometry.zoomData.startChainage+"-";
					y2Label.Text=1*(geometry.zoomData.startChainage+geometry.zoomData.endChainage)/2d+"-";
					y3Label.Text=geometry.zoomData.endChainage+"-";
				}
				x1Label.Text=position.Drawing.XCoordinate1;
				x2Label.Text=position.Drawing.XCoordinate2;
				x3Label.Text=position.Drawing.XCoordinate3;
			}
		}
	}
}
