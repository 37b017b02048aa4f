/*
 * Asks the user whether to work with coordinates or chainage for the project held by the given
 * ProjectForm, and shows that project's id and name. Each choice button opens the matching form
 * with the same ProjectForm, then disposes this dialog. Cancel instead clears the ProjectForm's
 * saveproject flag, asks it to show the project again, and closes. The coordinates button and its
 * label start disabled and hidden.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TunnDocGeology
{
	/// <summary>
	/// This Form lets the user choose whether to work with
	/// coordinates or chainage in the current project.
	/// </summary>
	public class CoordinateChainageMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button coordinatesButton;
		private System.Windows.Forms.Button chainageButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Label currentProjectLabel;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Label cordinatesLabel;
		private System.Windows.Forms.Label chainageLabel;
		private ProjectForm projectForm;

		#region Constructors for the CoordinateChainageMessage

		/// <summary>
		/// The constructor
		/// </summary>
		/// <param name="projectForm"></param>
		public CoordinateChainageMessage(ProjectForm projectForm)
		{
			InitializeComponent();
			this.projectForm = projectForm;
			// This must run after InitializeComponent, which creates the label and sets the text
			// prefix that this appends to.
			currentProjectLabel.Text = currentProjectLabel.Text 
				+ " " + projectForm.currentProject.ProjectId + ", " + projectForm.currentProject.Name;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoordinateChainageMessage));
            this.messageLabel = new System.Windows.Forms.Label();
            this.coordinatesButton = new System.Windows.Forms.Button();
            this.chainageButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.currentProjectLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.cordinatesLabel = new System.Windows.Forms.Label();
            this.chainageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.messageLabel.Location = new System.Drawing.Point(8, 56);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(224, 16);
            this.messageLabel.Text = "Choose what you want to work with.";
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // coordinatesButton
            // 
            this.coordinatesButton.Enabled = false;
            this.coordinatesButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.coordinatesButton.Location = new System.Drawing.Point(8, 88);
            this.coordinatesButton.Name = "coordinatesButton";
            this.coordinatesButton.Size = new System.Drawing.Size(88, 20);
            this.coordinatesButton.TabIndex = 6;
            this.coordinatesButton.Text = "Coordinates";
            this.coordinatesButton.Visible = false;
            this.coordinatesButton.Click += new System.EventHandler(this.coordinatesButton_Click);
            // 
            // chainageButton
            // 
            this.chainageButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chainageButton.Location = new System.Drawing.Point(8, 120);
            this.chainageButton.Name = "chainageButton";
            this.chainageButton.Size = new System.Drawing.Size(90, 20);
            this.chainageButton.TabIndex = 5;
            this.chainageButton.Text = "Chainage";
            this.chainageButton.Click += new System.EventHandler(this.chainageButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cancelButton.Location = new System.Drawing.Point(8, 152);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 20);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // currentProjectLabel
            // 
            this.currentProjectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.currentProjectLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.currentProjectLabel.Location = new System.Drawing.Point(8, 16);
            this.currentProjectLabel.Name = "currentProjectLabel";
            this.currentProjectLabel.Size = new System.Drawing.Size(208, 32);
            this.currentProjectLabel.Text = "The project you work with is ";
            this.currentProjectLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // infoLabel
            // 
            this.infoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.infoLabel.ForeColor = System.Drawing.Color.Blue;
            this.infoLabel.Location = new System.Drawing.Point(0, 200);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(232, 32);
            this.infoLabel.Text = "Press a button and wait. It can take some seconds.";
            this.infoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cordinatesLabel
            // 
            this.cordinatesLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cordinatesLabel.Location = new System.Drawing.Point(104, 88);
            this.cordinatesLabel.Name = "cordinatesLabel";
            this.cordinatesLabel.Size = new System.Drawing.Size(144, 16);
            this.cordinatesLabel.Text = "(Typically surface mapping) ";
            this.cordinatesLabel.Visible = false;
            // 
            // chainageLabel
            // 
            this.chainageLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chainageLabel.Location = new System.Drawing.Point(104, 120);
            this.chainageLabel.Name = "chainageLabel";
            this.chainageLabel.Size = new System.Drawing.Size(144, 16);
            this.chainageLabel.Text = "(Typically in a tunnel) ";
            // 
            // CoordinateChainageMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(242, 256);
            this.ControlBox = false;
            this.Controls.Add(this.chainageLabel);
            this.Controls.Add(this.cordinatesLabel);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.currentProjectLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.chainageButton);
            this.Controls.Add(this.coordinatesButton);
            this.Controls.Add(this.messageLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CoordinateChainageMessage";
            this.Text = "Message";
            this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Private Methods

		private void coordinatesButton_Click(object sender, System.EventArgs e)
		{
			CoordinatesForm coordinatesForm = new CoordinatesForm(projectForm);
			coordinatesForm.Show();
			// The new form gets the same ProjectForm, so this dialog can be disposed once that
			// form is shown.
			this.Dispose();
		}

		private void chainageButton_Click(object sender, System.EventArgs e)
		{
			ChainageForm chainageForm = new ChainageForm(projectForm);
			chainageForm.Show();
			this.Dispose();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// The flag is cleared before showProject is called, so that call sees it as false.
			projectForm.saveproject = false;
			projectForm.showProject();
			this.Close();
		}

		#endregion
	}
}
