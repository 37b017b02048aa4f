/*
 * Lists the stored projects on a handheld-sized form and lets the user create, update, delete or
 * open one. The constructor loads the project list from the work folder. The Show tab lists the
 * projects, and the Project tab edits the fields of currentProject. Each tab change switches which
 * toolbar buttons are visible. Tapping a list row reads that project from disk, makes sure its
 * geometry file exists and opens StartEditMessage, which acts back on this form through public
 * fields such as currentProject, pages and saveproject.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using TunnDoc;

namespace TunnDocGeology
{
	public class ProjectForm : Form
	{
		/// <summary>
		/// The project being edited or opened, shared with the dialogs given this form; null means
		/// none is chosen.
		/// </summary>
		public Project currentProject;
		public ProjectList projectList;
		private ImageList imageList;
		private TabPage projectPage;
		private TabPage showPage;
		private Label projectIdLabel;
		private Label locationLabel;
		public TextBox projectIdTextBox;
		private TextBox projectNameTextBox;
		private TextBox locationTextBox;
		private ToolBar toolBar;
		private ToolBarButton saveButton;
		private ToolBarButton deleteButton;
		private ToolBarButton updateButton;
		public TabControl pages;
		private ListView listView;
		private ColumnHeader projectIdColumn;
		private ColumnHeader projectNameColumn;
		private ColumnHeader locationColumn;
		private Label initializingLabel;
		private ToolBarButton clearFormButton;
		private ToolBarButton startButton;
		private ToolBarButton exitButton;
		private zPath workdirpath= new zPath();
        /// <summary>
        /// Root folder of project data; each project keeps its files in a subfolder named by its
        /// ID.
        /// </summary>
        public string workdir = "";
		private Label projectNameLabel;
		private string appdir = "";
		private string device = "";
		private Lisenskontroll lisens;
		/// <summary>
		/// Tab indices follow the order the pages are added in InitializeComponent: showPage is 0
		/// (the default of showPageIndex) and projectPage is 1.
		/// </summary>
		public int projectPageIndex = 1;
		public int showPageIndex;
		public XmlGeometry xmlg;
		/// <summary>
		/// Set false whenever a project is opened or the start dialog is cancelled; SaveProject
		/// writes to disk only while it is true.
		/// </summary>
		public bool saveproject;
		/// <summary>
		/// When set, the next GotFocus deletes the current project's geometry.td and clears the
		/// flag.
		/// </summary>
		public bool deletebinarygeometryfile;
		public bool norsk;

		public ProjectForm()
		{
			InitializeComponent();
			// The handheld shows the toolbar below the form; on the desktop it takes the top of
			// the form, so the pages go below it.
			pages.Top = toolBar.Height;
			ClientSize = new Size(ClientSize.Width, Math.Max(ClientSize.Height, pages.Bottom));
			
			projectList = new ProjectList();
            lisens=new Lisenskontroll();

            appdir = workdirpath.GetApplicationdir;
            workdir = workdirpath.GetWorkdir;
            if (Directory.Exists(workdir)==false) Directory.CreateDirectory(workdir);

            device = lisens.GetDevice();

            //-----initializes stored info
            FileIO fileIO = new FileIO();
			
			projectList = fileIO.CreateProjectList(workdir);
			// With no stored projects the Project tab is selected at once, and its change handler
			// shows Save, Delete and Clear so a first project can be entered; otherwise the Show
			// tab stays selected and only the list is filled.
			if (projectList.firstProject==null)
			{
				pages.SelectedIndex=projectPageIndex;
			}
			else
			{
				updateButton.Visible=false;
		        saveButton.Visible=false;
		        deleteButton.Visible=false;
				showProject();
			}
		}
		
		static void Main()
		{
			ProjectForm projectForm=new ProjectForm();
			// One-click activation makes a single tap on a row raise ItemActivate, which opens the
			// project.
			projectForm.listView.Activation=ItemActivation.OneClick;
			
			Application.Run(projectForm);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectForm));
			this.imageList = new System.Windows.Forms.ImageList();
			this.toolBar = new System.Windows.Forms.ToolBar();
            this.exitButton = new System.Windows.Forms.ToolBarButton();
			this.saveButton = new System.Windows.Forms.ToolBarButton();
            this.updateButton = new System.Windows.Forms.ToolBarButton();
			this.deleteButton = new System.Windows.Forms.ToolBarButton();
			this.clearFormButton = new System.Windows.Forms.ToolBarButton();
			this.startButton = new System.Windows.Forms.ToolBarButton();
			this.pages = new System.Windows.Forms.TabControl();
			this.showPage = new System.Windows.Forms.TabPage();
			this.listView = new System.Windows.Forms.ListView();
			this.projectPage = new System.Windows.Forms.TabPage();
			this.initializingLabel = new System.Windows.Forms.Label();
			this.locationTextBox = new System.Windows.Forms.TextBox();
			this.projectNameTextBox = new System.Windows.Forms.TextBox();
			this.projectIdTextBox = new System.Windows.Forms.TextBox();
			this.locationLabel = new System.Windows.Forms.Label();
			this.projectNameLabel = new System.Windows.Forms.Label();
			this.projectIdLabel = new System.Windows.Forms.Label();
			this.projectIdColumn = new System.Windows.Forms.ColumnHeader();
			this.projectNameColumn = new System.Windows.Forms.ColumnHeader();
			this.locationColumn = new System.Windows.Forms.ColumnHeader();
			this.pages.SuspendLayout();
			this.showPage.SuspendLayout();
			this.projectPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.Images.Clear();
			this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
			this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
			// 
			// toolBar
			// 
			this.toolBar.Buttons.Add(this.exitButton);
			this.toolBar.Buttons.Add(this.saveButton);
			this.toolBar.Buttons.Add(this.updateButton);
			this.toolBar.Buttons.Add(this.deleteButton);
			this.toolBar.Buttons.Add(this.clearFormButton);
			this.toolBar.Buttons.Add(this.startButton);
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Name = "toolBar";
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// exitButton
			// 
            this.exitButton.ImageIndex = 5;
			// 
			// saveButton
			// 
			this.saveButton.ImageIndex = 0;
			// 
			// updateButton
			// 
			this.updateButton.ImageIndex = 1;
			this.updateButton.Visible = false;
			// 
			// deleteButton
			// 
			this.deleteButton.ImageIndex = 2;
			// 
			// clearFormButton
			// 
			this.clearFormButton.ImageIndex = 3;
			this.clearFormButton.Visible = false;
			// 
			// startButton
			// 
			this.startButton.ImageIndex = 4;
			// 
			// pages
			// 
			this.pages.Controls.Add(this.showPage);
			this.pages.Controls.Add(this.projectPage);
			this.pages.Location = new System.Drawing.Point(0, 0);
			this.pages.Name = "pages";
			this.pages.SelectedIndex = 0;
			this.pages.Size = new System.Drawing.Size(240, 272);
			this.pages.TabIndex = 0;
			this.pages.SelectedIndexChanged += new System.EventHandler(this.page_SelectedIndexChanged);
			// 
			// showPage
			// 
			this.showPage.BackColor = System.Drawing.Color.PowderBlue;
            this.showPage.Controls.Add(this.listView);
			this.showPage.Location = new System.Drawing.Point(0, 0);
			this.showPage.Name = "showPage";
			this.showPage.Size = new System.Drawing.Size(240, 249);
			this.showPage.Text = "Show";
			// 
			// listView
			// 
			this.listView.Location = new System.Drawing.Point(16, 16);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(208, 200);
			this.listView.TabIndex = 0;
			this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
			// 
			// projectPage
			// 
			this.projectPage.BackColor = System.Drawing.Color.PowderBlue;
			this.projectPage.Controls.Add(this.initializingLabel);
			this.projectPage.Controls.Add(this.locationTextBox);
			this.projectPage.Controls.Add(this.projectNameTextBox);
			this.projectPage.Controls.Add(this.projectIdTextBox);
			this.projectPage.Controls.Add(this.locationLabel);
			this.projectPage.Controls.Add(this.projectNameLabel);
			this.projectPage.Controls.Add(this.projectIdLabel);
			this.projectPage.Location = new System.Drawing.Point(0, 0);
			this.projectPage.Name = "projectPage";
			this.projectPage.Size = new System.Drawing.Size(232, 246);
			this.projectPage.Text = "Project";
			// 
			// initializingLabel
			// 
			this.initializingLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.initializingLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.initializingLabel.Location = new System.Drawing.Point(24, 24);
			this.initializingLabel.Name = "initializingLabel";
			this.initializingLabel.Size = new System.Drawing.Size(192, 16);
			this.initializingLabel.Text = "Initializing/new project";
			this.initializingLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// locationTextBox
			// 
			this.locationTextBox.BackColor = System.Drawing.Color.White;
			this.locationTextBox.Location = new System.Drawing.Point(96, 120);
			this.locationTextBox.Name = "locationTextBox";
			this.locationTextBox.Size = new System.Drawing.Size(128, 21);
			this.locationTextBox.TabIndex = 1;
			this.locationTextBox.TextChanged += new System.EventHandler(this.locationTextBox_TextChanged);
			// 
			// projectNameTextBox
			// 
			this.projectNameTextBox.Location = new System.Drawing.Point(96, 88);
			this.projectNameTextBox.Name = "projectNameTextBox";
			this.projectNameTextBox.Size = new System.Drawing.Size(128, 21);
			this.projectNameTextBox.TabIndex = 2;
			this.projectNameTextBox.TextChanged += new System.EventHandler(this.projectNameTextBox_TextChanged);
			// 
			// projectIdTextBox
			// 
			this.projectIdTextBox.BackColor = System.Drawing.Color.White;
			this.projectIdTextBox.Location = new System.Drawing.Point(96, 56);
			this.projectIdTextBox.Name = "projectIdTextBox";
			this.projectIdTextBox.Size = new System.Drawing.Size(128, 21);
			this.projectIdTextBox.TabIndex = 3;
			this.projectIdTextBox.TextChanged += new System.EventHandler(this.projectIdTextBox_TextChanged);
			// 
			// locationLabel
			// 
			this.locationLabel.ForeColor = System.Drawing.Color.Red;
			this.locationLabel.Location = new System.Drawing.Point(8, 120);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(56, 20);
			this.locationLabel.Text = "Location";
			// 
			// projectNameLabel
			// 
			this.projectNameLabel.ForeColor = System.Drawing.Color.Red;
			this.projectNameLabel.Location = new System.Drawing.Point(8, 88);
			this.projectNameLabel.Name = "projectNameLabel";
			this.projectNameLabel.Size = new System.Drawing.Size(88, 20);
			this.projectNameLabel.Text = "Project Name";
			// 
			// projectIdLabel
			// 
			this.projectIdLabel.ForeColor = System.Drawing.Color.Red;
			this.projectIdLabel.Location = new System.Drawing.Point(8, 64);
			this.projectIdLabel.Name = "projectIdLabel";
			this.projectIdLabel.Size = new System.Drawing.Size(64, 20);
			this.projectIdLabel.Text = "Project ID";
			// 
			// projectIdColumn
			// 
			this.projectIdColumn.Text = "Project Id";
			this.projectIdColumn.Width = 70;
			// 
			// projectNameColumn
			// 
			this.projectNameColumn.Text = "Name";
			this.projectNameColumn.Width = 100;
			// 
			// locationColumn
			// 
			this.locationColumn.Text = "Location";
			this.locationColumn.Width = 100;
			// 
			// ProjectForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.pages);
			this.Controls.Add(this.toolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "ProjectForm";
			this.Text = "ProjectForm";
			this.Deactivate += new System.EventHandler(this.ProjectForm_Deactivate);
			this.GotFocus += new System.EventHandler(this.ProjectForm_GotFocus);
			this.pages.ResumeLayout(false);
			this.showPage.ResumeLayout(false);
			this.projectPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		//--------------------------------------------------------------------------------------
		//program methods:



		private bool areProjectFieldsEmpty()
		{
			// Checks name, then location, and stops at the first empty one, turning it turquoise
			// and focusing it; the TextChanged handlers turn it white again. The project ID is not
			// checked here.
			if (projectNameTextBox.Text=="")
			{
				MessageBox.Show("Project's name missing.","Error",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
				projectNameTextBox.BackColor=Color.MediumTurquoise;
				projectNameTextBox.Focus();
				return true;
			}
			if (locationTextBox.Text=="")
			{
				MessageBox.Show("Project's location missing.","Error",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
				locationTextBox.BackColor=Color.MediumTurquoise;
				locationTextBox.Focus();
				return true;
			}
			return false;

		}

		private void emptyProject()
		{
			
			// Makes the ID editable again so a new project can be typed; the Project tab locks it
			// whenever a current project is shown.
			projectIdTextBox.Text="";
			projectIdTextBox.ReadOnly=false;
			projectNameTextBox.Text="";
			locationTextBox.Text="";
			currentProject=null;
		}

		private void saveProject()
		{
			try
			{
				string projectIdText = projectIdTextBox.Text; 
				// A FormatException raised anywhere in this try, such as while the Project is
				// built from the ID text, is reported as a non-numeric ID.
				if (areProjectFieldsEmpty()) return;
				FileIO fileIO = new FileIO();

				Project newProject=new Project(projectIdText,projectNameTextBox.Text,locationTextBox.Text,1,fileIO.FileVersion);
 
				// If the list accepts the new project, it becomes current and the Show tab
				// refreshes the list. If not, the typed name and location go to currentProject
				// through updateProject, which does nothing when no project is current.
				if (projectList.insertProject(newProject)==true)
				{					
					currentProject=newProject;
					pages.SelectedIndex=showPageIndex;
				}
				else updateProject();
			}
			catch (FormatException)
			{
				MessageBox.Show("Project ID must be a number.",  "Error",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
				projectIdTextBox.BackColor=Color.MediumTurquoise;
				projectIdTextBox.Focus();
			}
		}

		private void deleteProject()
		{
			if (currentProject!=null)
			{
				// Both dialogs default to Cancel. Cancelling either one returns before the tab is
				// switched, while the no-project path still ends on the Show tab.
				if (MessageBox.Show("You are about to delete project nr."+currentProject.ProjectId+". Do you want to continue?",
					"Info",MessageBoxButtons.OKCancel,MessageBoxIcon.None,MessageBoxDefaultButton.Button2)==DialogResult.Cancel) return;
				if (currentProject.tunnelList.firstTunnel!=null || currentProject.coordinatesList.firstCoordinates!=null)
				{
					if (MessageBox.Show("Project has tunnels or coordinatess.\n do you really want to delete it?","Info",
						MessageBoxButtons.OKCancel,MessageBoxIcon.None,MessageBoxDefaultButton.Button2)==DialogResult.Cancel) return;
				}
				projectList.deleteProject(currentProject);
				emptyProject();
				currentProject=null;
			}
			else MessageBox.Show("You must choose a project first.","Error",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
			pages.SelectedIndex=showPageIndex;
		}

		private void updateProject()
		{
			// Only name and location are copied; the ID of an existing project is not changed
			// here.
			if (currentProject==null) return;
			if (MessageBox.Show("You are about to update project nr."+currentProject.ProjectId+". Do you want to continue?",
				"Info",MessageBoxButtons.OKCancel,MessageBoxIcon.None,MessageBoxDefaultButton.Button2)==DialogResult.Cancel) return;
			
			currentProject.Name=projectNameTextBox.Text;
			currentProject.Location=locationTextBox.Text;
			pages.SelectedIndex=showPageIndex;
		}

		//--------------------------------------------------------------------------------------
		//events:

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (exitButton==e.Button)
			{
				Close();
			}
			else if (saveButton==e.Button)
			{
				saveProject();
			}

            else if (updateButton==e.Button)
			{
				updateProject();
			}
			else if (clearFormButton==e.Button)
			{
				emptyProject();
			}
			else if (startButton==e.Button)
			{
				if (currentProject!=null)
				{
					StartEditMessage startEditMessage = new StartEditMessage(this);
					startEditMessage.Show();
				}
				else MessageBox.Show("Please choose a project first.","Info",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
			}
			else /*deleteButton*/
			{
				deleteProject();
			}
		}

		public void showProject()
		{
			// Clear drops the columns as well as the items, so the three headers are added again
			// on each call.
			listView.Clear();
			listView.Columns.Add(projectIdColumn);
			listView.Columns.Add(projectNameColumn);
			listView.Columns.Add(locationColumn);
			listView.FullRowSelect = true;
			listView.Location=new System.Drawing.Point(8,8);
			listView.Size=new System.Drawing.Size(216,224);
			
			listView.View=View.Details;
			string[,] arr=projectList.showProjects();
			for (int a=0;a<arr.GetLength(0);a++)
			{
				string col1="";
				string col2="";
				string col3="";
				// The first column goes to the item text, the second to a subitem and every later
				// column to col3, so with more than three the last one wins and with fewer the
				// rest stay empty. A row {"7","Main","North"} becomes item "7" with subitems
				// "Main" and "North".
				for (int b=0;b<arr.GetLength(1);b++)
				{
					if (b==0) col1=arr[a,b];
					else if (b==1) col2=arr[a,b];
					else col3=arr[a,b];
				}
				ListViewItem itm = new ListViewItem(col1);
				
				itm.SubItems.Add(col2);
				itm.SubItems.Add(col3);
				listView.Items.Add(itm);
			}
		}
		
		private void page_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (pages.SelectedIndex==showPageIndex)
			{
				showProject();
				exitButton.Visible=true;
				startButton.Visible=true;
			    saveButton.Visible=false;
			    updateButton.Visible=false;
			    deleteButton.Visible=false;
			    clearFormButton.Visible=false;
			}
			else if (pages.SelectedIndex==projectPageIndex)
			{
				if (currentProject!=null)
				{
					projectIdTextBox.Text=currentProject.ProjectId.ToString();
					projectIdTextBox.ReadOnly=true;
					projectNameTextBox.Text=currentProject.Name;
				    locationTextBox.Text=currentProject.Location;
				}
			    exitButton.Visible=false;
				startButton.Visible=false;
			    saveButton.Visible=true;
                updateButton.Visible=false;
			    deleteButton.Visible=true;
			    clearFormButton.Visible=true;
			}
		}

		private void ProjectForm_Deactivate(object sender, EventArgs e)
		{
			
		}

		private void projectIdTextBox_TextChanged(object sender, EventArgs e)
		{
			projectIdTextBox.BackColor=Color.White;
		}

		private void projectNameTextBox_TextChanged(object sender, EventArgs e)
		{
			projectNameTextBox.BackColor=Color.White;
		}

		private void locationTextBox_TextChanged(object sender, EventArgs e)
		{
			locationTextBox.BackColor=Color.White;
		}

		private void listView_ItemActivate(object sender, EventArgs e)
		{
			if (listView.SelectedIndices.Count>0)
			{
				// Only the first selected row is used. The walk counts projects from firstProject,
				// so it relies on showProjects listing rows in the same order as the linked list.
				int selectedIndex=listView.SelectedIndices[0];
				Project thisProject=projectList.firstProject;
				int counter=0;
				while (thisProject!=null)
				{
					if (counter==selectedIndex)
					{
						FileIO fileIO = new FileIO();
						// The project is read in full from disk, and license info is stored in its
						// folder before the geometry is set up.
						currentProject=fileIO.ReadProject(thisProject,workdir);
						string projectdir = Path.Combine(workdir, currentProject.ProjectId.ToString());
						StoreInfo(projectdir);
						// Without geometry.td, a geometry is built from the project's tunnels and
						// written into the folder; otherwise the geometry list held by this FileIO
						// instance is taken.
						if (!File.Exists(Path.Combine(projectdir,"geometry.td")))
						{
							xmlg = new XmlGeometry(true,this.currentProject.tunnelList,this.currentProject.ProjectId,projectdir);
							fileIO.WriteGeometry(xmlg.tunnelGeometryListTunnels,projectdir);
						}
						else
						{
							xmlg = new XmlGeometry();
							xmlg.tunnelGeometryListTunnels = fileIO.tunnelGeometryListTunnels;
						}
						
						saveproject = false;
						StartEditMessage startEditMessage = new StartEditMessage(this);
						
						startEditMessage.Show();
						

					}
					counter++;
					thisProject=thisProject.nextProject;
				}
			}
		}

		private void ProjectForm_GotFocus(object sender, System.EventArgs e)
		{
			if(listView.SelectedIndices.Count>0)
			{
				listView.Items[listView.SelectedIndices[0]].Selected=false;
			}

			// Requires currentProject to be set whenever the flag is true, since its ID names the
			// folder.
			if (deletebinarygeometryfile)
			{
				string projectInformationDir = System.IO.Path.Combine(workdir,currentProject.ProjectId.ToString());
				projectInformationDir=Path.Combine(projectInformationDir,"geometry.td");
				if (File.Exists(projectInformationDir)) File.Delete(projectInformationDir);
				deletebinarygeometryfile = false;
			}
		}

		
		
        private void SaveProject()
        {
            // Writes the whole project list to the work folder and the current project into its
            // own subfolder, and only while saveproject is set.
            if (currentProject != null && saveproject)
            {
                FileIO fileIO = new FileIO();
                string projectInformationDir = Path.Combine(workdir, currentProject.ProjectId.ToString());
                fileIO.WriteProjectList(this.projectList, workdir);
                fileIO.WriteProject(this.currentProject, projectInformationDir);
            }
        }
		private void StoreInfo(string projectdir)
		{
			lisens.StoreLicenseInfo(appdir,projectdir);
		}
	}
}
