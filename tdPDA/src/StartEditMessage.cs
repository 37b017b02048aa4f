/*
 * Asks how to work with the project just chosen on a ProjectForm, whose currentProject is named in
 * the heading. Recording opens CoordinateChainageMessage for the same form. Edit moves the form to
 * its Project tab with the ID locked. Cancel clears the form's saveproject flag and refreshes its
 * list. Each choice closes this dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TunnDocGeology
{
	public class StartEditMessage : Form
	{
		private Label currentProjectLabel;
		private Label messageLabel;
		private Button editProjectButton;
		private Button cancelButton;
		private Button recordingButton;
		private ProjectForm projectForm;

		public StartEditMessage(ProjectForm projectForm)
		{
			InitializeComponent();

			this.projectForm=projectForm;
			// currentProject must be non-null here; ProjectForm sets or checks it before opening
			// this dialog.
			currentProjectLabel.Text=currentProjectLabel.Text+" "+projectForm.currentProject.ProjectId+", "+projectForm.currentProject.Name;
		}


		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.currentProjectLabel = new System.Windows.Forms.Label();
			this.messageLabel = new System.Windows.Forms.Label();
			this.recordingButton = new System.Windows.Forms.Button();
			this.editProjectButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// currentProjectLabel
			// 
			this.currentProjectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.currentProjectLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.currentProjectLabel.Location = new System.Drawing.Point(8, 8);
			this.currentProjectLabel.Name = "currentProjectLabel";
			this.currentProjectLabel.Size = new System.Drawing.Size(224, 40);
			this.currentProjectLabel.Text = "The project you chosed  to work with is";
			this.currentProjectLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// messageLabel
			// 
			this.messageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.messageLabel.Location = new System.Drawing.Point(8, 56);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(224, 56);
			this.messageLabel.Text = 
			    "Do you want to start recording data for this project or edit the project to make changes in it?";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// recordingButton
			// 
			this.recordingButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.recordingButton.Location = new System.Drawing.Point(8, 120);
			this.recordingButton.Name = "recordingButton";
			this.recordingButton.Size = new System.Drawing.Size(96, 24);
			this.recordingButton.TabIndex = 2;
			this.recordingButton.Text = "Recording";
			this.recordingButton.Click += new System.EventHandler(this.recordingButton_Click);
			// 
			// editProjectButton
			// 
			this.editProjectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.editProjectButton.Location = new System.Drawing.Point(128, 120);
			this.editProjectButton.Name = "editProjectButton";
			this.editProjectButton.Size = new System.Drawing.Size(96, 24);
			this.editProjectButton.TabIndex = 1;
			this.editProjectButton.Text = "Edit proj. info";
			this.editProjectButton.Click += new System.EventHandler(this.editProjectButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.cancelButton.Location = new System.Drawing.Point(64, 160);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(96, 24);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// StartEditMessage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(234, 256);
			this.ControlBox = false;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.editProjectButton);
			this.Controls.Add(this.recordingButton);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.currentProjectLabel);
			this.Name = "StartEditMessage";
			this.Text = "Message";
			this.ResumeLayout(false);

		}

		private void recordingButton_Click(object sender, EventArgs e)
		{
            CoordinateChainageMessage coordinateChainageMessage = new CoordinateChainageMessage(projectForm);
			coordinateChainageMessage.Show();
			Close();
		}

		private void editProjectButton_Click(object sender, EventArgs e)
		{
			// Selecting the project tab fills the fields from currentProject.
			projectForm.pages.SelectedIndex=projectForm.projectPageIndex;
			projectForm.projectIdTextBox.ReadOnly=true;
			Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			projectForm.saveproject = false;
			projectForm.showProject();
			Close();
		}
	}
}
