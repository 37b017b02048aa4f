/*
 * Shows a list of entries and returns which row the user picked. Each entry is a
 * semicolon-separated string, split into the columns Disk, Computername, Domain and Date. Clicking
 * a row stores its index in selection. OK copies that index into the Main instance's selection
 * field and closes the form; Cancel writes -1 there instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TunnDoc_Manager
{
	/// <summary>
	/// Summary description for DisableOtherRegistration.
	/// </summary>
	public class DisableOtherRegistration : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblList;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.ListView listList;

		string[] list;
		/// <summary>
		/// Holds -1 until a row is clicked, and keeps the last clicked row even after the highlight
		/// is cleared. That means OK can report a row that no longer looks selected.
		/// </summary>
		int selection;
		Main tdm;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblList = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.listList = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// lblList
			// 
			this.lblList.AutoSize = true;
			this.lblList.Location = new System.Drawing.Point(84, 28);
			this.lblList.Name = "lblList";
			this.lblList.Size = new System.Drawing.Size(247, 13);
			this.lblList.TabIndex = 1;
			this.lblList.Text = "Select the registration to disable from the list below:";
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(223, 219);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(82, 24);
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(334, 220);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(83, 22);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// listList
			// 
			this.listList.FullRowSelect = true;
			this.listList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listList.Location = new System.Drawing.Point(87, 54);
			this.listList.MultiSelect = false;
			this.listList.Name = "listList";
			this.listList.Size = new System.Drawing.Size(500, 134);
			this.listList.TabIndex = 4;
			this.listList.UseCompatibleStateImageBehavior = false;
			this.listList.SelectedIndexChanged += new System.EventHandler(this.listList_SelectedIndexChanged);
			// 
			// DisableOtherRegistration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(691, 290);
			this.Controls.Add(this.listList);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.lblList);
			this.Name = "DisableOtherRegistration";
			this.Text = "DisableOtherRegistration";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public DisableOtherRegistration(string[] list, Main tdm)
		{
			InitializeComponent();
			this.list = list;
			this.tdm = tdm;
			listList.Items.Clear();
			selection = -1;
			listList.MultiSelect = false;
			listList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listList.FullRowSelect = true;
			listList.View = View.Details;
			listList.Columns.Add("Disk",100);
			listList.Columns.Add("Computername",150);
			listList.Columns.Add("Domain",150);
			listList.Columns.Add("Date",100);
			int i;
			string[] s1;
			char[] ch = new char[1] {';'};
			for (i = 0; i < list.Length; i++) 
			{
				// Each field fills one column in order, so "A;B;C;D" gives four cells; any fields
				// past the fourth have no column to show in.
				s1 = list[i].Split(ch);
				listList.Items.Add(new ListViewItem(s1));
			}
			// With no entries the list is disabled, so selection stays -1 and OK behaves like
			// Cancel.
			if (list.Length == 0) listList.Enabled = false;
		}
	

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			tdm.selection = selection;
			this.Close();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			tdm.selection = -1;
			this.Close();
		}

		private void listList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listList.SelectedIndices.Count > 0)
				selection = listList.SelectedIndices[0];
		}
	}
}
