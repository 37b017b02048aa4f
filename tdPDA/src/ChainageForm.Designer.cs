namespace TunnDocGeology
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class ChainageForm : System.Windows.Forms.Form
	{
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChainageForm));
			this.pages = new System.Windows.Forms.TabControl();
			this.showTunnelsPage = new System.Windows.Forms.TabPage();
			this.tunnelListLabel = new System.Windows.Forms.Label();
			this.projectIdLabel = new System.Windows.Forms.Label();
			this.tunnelListView = new System.Windows.Forms.ListView();
			this.tunnelColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.tunnelDetailsPage = new System.Windows.Forms.TabPage();
			this.moreTunnelDetailsLabel = new System.Windows.Forms.Label();
			this.tunnelDetailsListView = new System.Windows.Forms.ListView();
			this.regChainageColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.tunnelDetailsTextBox = new System.Windows.Forms.TextBox();
			this.chainageDetailsPage = new System.Windows.Forms.TabPage();
			this.observationListView = new System.Windows.Forms.ListView();
			this.observationColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.obsLabel = new System.Windows.Forms.Label();
			this.chainageDetailsTextBox = new System.Windows.Forms.TextBox();
			this.tunnelPage = new System.Windows.Forms.TabPage();
			this.cmbTunnelUsage = new System.Windows.Forms.ComboBox();
			this.txtTunnelEndChainage = new System.Windows.Forms.TextBox();
			this.lblTunnelEndChainage = new System.Windows.Forms.Label();
			this.lblTunnelStartChainage = new System.Windows.Forms.Label();
			this.txtTunnelStartChainage = new System.Windows.Forms.TextBox();
			this.roofWidthTextBox = new System.Windows.Forms.TextBox();
			this.leftWallLabel = new System.Windows.Forms.Label();
			this.leftWallTextBox = new System.Windows.Forms.TextBox();
			this.roofWidthLabel = new System.Windows.Forms.Label();
			this.rightWallTextBox = new System.Windows.Forms.TextBox();
			this.heightTextBox = new System.Windows.Forms.TextBox();
			this.rightWallLabel = new System.Windows.Forms.Label();
			this.heightLabel = new System.Windows.Forms.Label();
			this.tunnelDescriptionTextBox = new System.Windows.Forms.TextBox();
			this.tunnelDescriptionLabel = new System.Windows.Forms.Label();
			this.lengthTextBox = new System.Windows.Forms.TextBox();
			this.lengthLabel = new System.Windows.Forms.Label();
			this.parentProjectIdTextBox = new System.Windows.Forms.TextBox();
			this.parentChainageTextBox = new System.Windows.Forms.TextBox();
			this.parentTextBox = new System.Windows.Forms.TextBox();
			this.parentChainageLabel = new System.Windows.Forms.Label();
			this.parentLabel = new System.Windows.Forms.Label();
			this.tunnelTextBox = new System.Windows.Forms.TextBox();
			this.projectIdTextBox = new System.Windows.Forms.TextBox();
			this.TunnelLabel = new System.Windows.Forms.Label();
			this.drawingPage = new System.Windows.Forms.TabPage();
			this.chkChangeDirection = new System.Windows.Forms.CheckBox();
			this.btnNextChainage = new System.Windows.Forms.Button();
			this.btnPreviousChainage = new System.Windows.Forms.Button();
			this.drawPanel = new System.Windows.Forms.Panel();
			this.lblDrawingStatus = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.commentCheckBox = new System.Windows.Forms.CheckBox();
			this.strikeTextBox = new System.Windows.Forms.TextBox();
			this.strikeLabel = new System.Windows.Forms.Label();
			this.dipLabel = new System.Windows.Forms.Label();
			this.undoDrawButton = new System.Windows.Forms.Button();
			this.x3Label = new System.Windows.Forms.Label();
			this.x2Label = new System.Windows.Forms.Label();
			this.x1Label = new System.Windows.Forms.Label();
			this.y1bLabel = new System.Windows.Forms.Label();
			this.y2bLabel = new System.Windows.Forms.Label();
			this.y3bLabel = new System.Windows.Forms.Label();
			this.deleteButton = new System.Windows.Forms.Button();
			this.thicknessComboBox = new System.Windows.Forms.ComboBox();
			this.lineTypeComboBox = new System.Windows.Forms.ComboBox();
			this.y3Label = new System.Windows.Forms.Label();
			this.y1Label = new System.Windows.Forms.Label();
			this.y2Label = new System.Windows.Forms.Label();
			this.dipTextBox = new System.Windows.Forms.TextBox();
			this.newCheckBox = new System.Windows.Forms.CheckBox();
			this.commentTextBox = new System.Windows.Forms.TextBox();
			this.chainagePage = new System.Windows.Forms.TabPage();
			this.maxEndYLabel = new System.Windows.Forms.Label();
			this.maxStartYLabel = new System.Windows.Forms.Label();
			this.maxEndXLabel = new System.Windows.Forms.Label();
			this.maxStartXLabel = new System.Windows.Forms.Label();
			this.maxValueLabel = new System.Windows.Forms.Label();
			this.endYTextBox = new System.Windows.Forms.TextBox();
			this.startYTextBox = new System.Windows.Forms.TextBox();
			this.startYLabel = new System.Windows.Forms.Label();
			this.wayCheckBox = new System.Windows.Forms.CheckBox();
			this.positionComboBox = new System.Windows.Forms.ComboBox();
			this.positionLabel = new System.Windows.Forms.Label();
			this.observationCheckBox = new System.Windows.Forms.CheckBox();
			this.employeeLabel = new System.Windows.Forms.Label();
			this.employeeTextBox = new System.Windows.Forms.TextBox();
			this.chainageLabel = new System.Windows.Forms.Label();
			this.chainageDescriptionTextBox = new System.Windows.Forms.TextBox();
			this.chainageDescriptionLabel = new System.Windows.Forms.Label();
			this.toChainageTextBox = new System.Windows.Forms.TextBox();
			this.toChainageLabel = new System.Windows.Forms.Label();
			this.fromChainageTextBox = new System.Windows.Forms.TextBox();
			this.fromChainageLabel = new System.Windows.Forms.Label();
			this.valuesPage = new System.Windows.Forms.TabPage();
			this.calculateButton = new System.Windows.Forms.Button();
			this.srfChoiseComboBox = new System.Windows.Forms.ComboBox();
			this.jwChoiseComboBox = new System.Windows.Forms.ComboBox();
			this.jaChoiseComboBox = new System.Windows.Forms.ComboBox();
			this.valuesHeaderLabel = new System.Windows.Forms.Label();
			this.valuesLabel = new System.Windows.Forms.Label();
			this.jwTextBox = new System.Windows.Forms.TextBox();
			this.jrTextBox = new System.Windows.Forms.TextBox();
			this.jnTextBox = new System.Windows.Forms.TextBox();
			this.rqdLabel = new System.Windows.Forms.Label();
			this.rqdTextBox = new System.Windows.Forms.TextBox();
			this.jaTextBox = new System.Windows.Forms.TextBox();
			this.srfTextBox = new System.Windows.Forms.TextBox();
			this.rqdComboBox = new System.Windows.Forms.ComboBox();
			this.qLabel = new System.Windows.Forms.Label();
			this.srfComboBox = new System.Windows.Forms.ComboBox();
			this.srfLabel = new System.Windows.Forms.Label();
			this.jwComboBox = new System.Windows.Forms.ComboBox();
			this.jwLabel = new System.Windows.Forms.Label();
			this.jaComboBox = new System.Windows.Forms.ComboBox();
			this.jaLabel = new System.Windows.Forms.Label();
			this.jrComboBox = new System.Windows.Forms.ComboBox();
			this.jrLabel = new System.Windows.Forms.Label();
			this.jnComboBox = new System.Windows.Forms.ComboBox();
			this.jnLabel = new System.Windows.Forms.Label();
			this.rockTabPage = new System.Windows.Forms.TabPage();
			this.undoButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.weatheringRadioButton = new System.Windows.Forms.RadioButton();
			this.grainSizeRadioButton = new System.Windows.Forms.RadioButton();
			this.strengthRadioButton = new System.Windows.Forms.RadioButton();
			this.colorRadioButton = new System.Windows.Forms.RadioButton();
			this.structureRadioButton = new System.Windows.Forms.RadioButton();
			this.typeRadioButton = new System.Windows.Forms.RadioButton();
			this.rockLabel = new System.Windows.Forms.Label();
			this.rockNotesTextBox = new System.Windows.Forms.TextBox();
			this.watheringDegreeComboBox = new System.Windows.Forms.ComboBox();
			this.watheringDegreeLabel = new System.Windows.Forms.Label();
			this.strengthComboBox = new System.Windows.Forms.ComboBox();
			this.strengthLabel = new System.Windows.Forms.Label();
			this.grainSizeComboBox = new System.Windows.Forms.ComboBox();
			this.sizeLabel = new System.Windows.Forms.Label();
			this.colorComboBox = new System.Windows.Forms.ComboBox();
			this.colorLabel = new System.Windows.Forms.Label();
			this.typeComboBox = new System.Windows.Forms.ComboBox();
			this.rockStructureLabe = new System.Windows.Forms.Label();
			this.structureComboBox = new System.Windows.Forms.ComboBox();
			this.rockTypeLabel = new System.Windows.Forms.Label();
			this.rockNotesLabel = new System.Windows.Forms.Label();
			this.photoPage = new System.Windows.Forms.TabPage();
			this.photoLabel = new System.Windows.Forms.Label();
			this.photoNameTextBox = new System.Windows.Forms.TextBox();
			this.photoNameLabel = new System.Windows.Forms.Label();
			this.rqdCalculatorPage = new System.Windows.Forms.TabPage();
			this.spacing4ComboBox = new System.Windows.Forms.ComboBox();
			this.spacing3ComboBox = new System.Windows.Forms.ComboBox();
			this.spacing2ComboBox = new System.Windows.Forms.ComboBox();
			this.spacing1ComboBox = new System.Windows.Forms.ComboBox();
			this.randomJointComboBox = new System.Windows.Forms.ComboBox();
			this.jointSetComboBox = new System.Windows.Forms.ComboBox();
			this.calculateRQDBbutton = new System.Windows.Forms.Button();
			this.spacing4Label = new System.Windows.Forms.Label();
			this.spacing3Label = new System.Windows.Forms.Label();
			this.spacing2Label = new System.Windows.Forms.Label();
			this.spacing1Label = new System.Windows.Forms.Label();
			this.randomJointLabel = new System.Windows.Forms.Label();
			this.jointSetLabel = new System.Windows.Forms.Label();
			this.observationPage = new System.Windows.Forms.TabPage();
			this.obsTextBox = new System.Windows.Forms.TextBox();
			this.obsColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.exitButton = new System.Windows.Forms.ToolBarButton();
			this.saveTunnelsButton = new System.Windows.Forms.ToolBarButton();
			this.drawButton = new System.Windows.Forms.ToolBarButton();
			this.toolButton = new System.Windows.Forms.ToolBarButton();
			this.selectButton = new System.Windows.Forms.ToolBarButton();
			this.saveButton = new System.Windows.Forms.ToolBarButton();
			this.updateButton = new System.Windows.Forms.ToolBarButton();
			this.eraseButton = new System.Windows.Forms.ToolBarButton();
			this.lastButton = new System.Windows.Forms.ToolBarButton();
			this.clearFormButton = new System.Windows.Forms.ToolBarButton();
			this.newButton = new System.Windows.Forms.ToolBarButton();
			this.undoButton1 = new System.Windows.Forms.ToolBarButton();
			this.noteButton = new System.Windows.Forms.ToolBarButton();
			this.infoButton = new System.Windows.Forms.ToolBarButton();
			this.gridButton = new System.Windows.Forms.ToolBarButton();
			this.linetoolButton = new System.Windows.Forms.ToolBarButton();
			this.linetoolextendButton = new System.Windows.Forms.ToolBarButton();
			this.linetoolcutButton = new System.Windows.Forms.ToolBarButton();
			this.linetoolmovepointButton = new System.Windows.Forms.ToolBarButton();
			this.zoomButton = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.pages.SuspendLayout();
			this.showTunnelsPage.SuspendLayout();
			this.tunnelDetailsPage.SuspendLayout();
			this.chainageDetailsPage.SuspendLayout();
			this.tunnelPage.SuspendLayout();
			this.drawingPage.SuspendLayout();
			this.chainagePage.SuspendLayout();
			this.valuesPage.SuspendLayout();
			this.rockTabPage.SuspendLayout();
			this.photoPage.SuspendLayout();
			this.rqdCalculatorPage.SuspendLayout();
			this.observationPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// pages
			// 
			this.pages.Controls.Add(this.showTunnelsPage);
			this.pages.Controls.Add(this.tunnelDetailsPage);
			this.pages.Controls.Add(this.chainageDetailsPage);
			this.pages.Controls.Add(this.tunnelPage);
			this.pages.Controls.Add(this.drawingPage);
			this.pages.Controls.Add(this.chainagePage);
			this.pages.Controls.Add(this.valuesPage);
			this.pages.Controls.Add(this.rockTabPage);
			this.pages.Controls.Add(this.photoPage);
			this.pages.Controls.Add(this.rqdCalculatorPage);
			this.pages.Controls.Add(this.observationPage);
			this.pages.Location = new System.Drawing.Point(0, 0);
			this.pages.Name = "pages";
			this.pages.SelectedIndex = 0;
			this.pages.Size = new System.Drawing.Size(258, 272);
			this.pages.TabIndex = 0;
			this.pages.SelectedIndexChanged += new System.EventHandler(this.pages_SelectedIndexChanged);
			// 
			// showTunnelsPage
			// 
			this.showTunnelsPage.BackColor = System.Drawing.Color.PowderBlue;
			this.showTunnelsPage.Controls.Add(this.tunnelListLabel);
			this.showTunnelsPage.Controls.Add(this.projectIdLabel);
			this.showTunnelsPage.Controls.Add(this.tunnelListView);
			this.showTunnelsPage.Location = new System.Drawing.Point(0, 0);
			this.showTunnelsPage.Name = "showTunnelsPage";
			this.showTunnelsPage.Size = new System.Drawing.Size(258, 249);
			this.showTunnelsPage.Text = "Show tunnel";
			// 
			// tunnelListLabel
			// 
			this.tunnelListLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tunnelListLabel.Location = new System.Drawing.Point(8, 40);
			this.tunnelListLabel.Name = "tunnelListLabel";
			this.tunnelListLabel.Size = new System.Drawing.Size(112, 20);
			this.tunnelListLabel.Text = "Click to see details: ";
			// 
			// projectIdLabel
			// 
			this.projectIdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.projectIdLabel.Location = new System.Drawing.Point(8, 8);
			this.projectIdLabel.Name = "projectIdLabel";
			this.projectIdLabel.Size = new System.Drawing.Size(232, 24);
			this.projectIdLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tunnelListView
			// 
			this.tunnelListView.Columns.Add(this.tunnelColumnHeader);
			this.tunnelListView.Location = new System.Drawing.Point(8, 64);
			this.tunnelListView.Name = "tunnelListView";
			this.tunnelListView.Size = new System.Drawing.Size(216, 176);
			this.tunnelListView.TabIndex = 2;
			this.tunnelListView.SelectedIndexChanged += new System.EventHandler(this.tunnelListView_SelectedIndexChanged);
			// 
			// tunnelColumnHeader
			// 
			this.tunnelColumnHeader.Text = "Tunnels";
			this.tunnelColumnHeader.Width = 205;
			// 
			// tunnelDetailsPage
			// 
			this.tunnelDetailsPage.BackColor = System.Drawing.Color.PowderBlue;
			this.tunnelDetailsPage.Controls.Add(this.moreTunnelDetailsLabel);
			this.tunnelDetailsPage.Controls.Add(this.tunnelDetailsListView);
			this.tunnelDetailsPage.Controls.Add(this.tunnelDetailsTextBox);
			this.tunnelDetailsPage.Location = new System.Drawing.Point(0, 0);
			this.tunnelDetailsPage.Name = "tunnelDetailsPage";
			this.tunnelDetailsPage.Size = new System.Drawing.Size(250, 246);
			this.tunnelDetailsPage.Text = "Tunnel Details";
			// 
			// moreTunnelDetailsLabel
			// 
			this.moreTunnelDetailsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.moreTunnelDetailsLabel.Location = new System.Drawing.Point(8, 104);
			this.moreTunnelDetailsLabel.Name = "moreTunnelDetailsLabel";
			this.moreTunnelDetailsLabel.Size = new System.Drawing.Size(120, 16);
			this.moreTunnelDetailsLabel.Text = "Click for more details:";
			// 
			// tunnelDetailsListView
			// 
			this.tunnelDetailsListView.Columns.Add(this.regChainageColumnHeader);
			this.tunnelDetailsListView.Location = new System.Drawing.Point(8, 120);
			this.tunnelDetailsListView.Name = "tunnelDetailsListView";
			this.tunnelDetailsListView.Size = new System.Drawing.Size(224, 128);
			this.tunnelDetailsListView.TabIndex = 1;
			this.tunnelDetailsListView.SelectedIndexChanged += new System.EventHandler(this.tunnelDetailsListView_SelectedIndexChanged);
			// 
			// regChainageColumnHeader
			// 
			this.regChainageColumnHeader.Text = "Chainage";
			this.regChainageColumnHeader.Width = 205;
			// 
			// tunnelDetailsTextBox
			// 
			this.tunnelDetailsTextBox.Location = new System.Drawing.Point(8, 8);
			this.tunnelDetailsTextBox.Multiline = true;
			this.tunnelDetailsTextBox.Name = "tunnelDetailsTextBox";
			this.tunnelDetailsTextBox.ReadOnly = true;
			this.tunnelDetailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tunnelDetailsTextBox.Size = new System.Drawing.Size(216, 80);
			this.tunnelDetailsTextBox.TabIndex = 2;
			this.tunnelDetailsTextBox.Text = "None tunnel chosen";
			// 
			// chainageDetailsPage
			// 
			this.chainageDetailsPage.BackColor = System.Drawing.Color.PowderBlue;
			this.chainageDetailsPage.Controls.Add(this.observationListView);
			this.chainageDetailsPage.Controls.Add(this.obsLabel);
			this.chainageDetailsPage.Controls.Add(this.chainageDetailsTextBox);
			this.chainageDetailsPage.Location = new System.Drawing.Point(0, 0);
			this.chainageDetailsPage.Name = "chainageDetailsPage";
			this.chainageDetailsPage.Size = new System.Drawing.Size(250, 246);
			this.chainageDetailsPage.Text = "Chainage Details";
			// 
			// observationListView
			// 
			this.observationListView.Columns.Add(this.observationColumnHeader);
			this.observationListView.Location = new System.Drawing.Point(8, 144);
			this.observationListView.Name = "observationListView";
			this.observationListView.Size = new System.Drawing.Size(216, 88);
			this.observationListView.TabIndex = 0;
			this.observationListView.SelectedIndexChanged += new System.EventHandler(this.observationListView_SelectedIndexChanged);
			// 
			// observationColumnHeader
			// 
			this.observationColumnHeader.Text = "";
			this.observationColumnHeader.Width = 220;
			// 
			// obsLabel
			// 
			this.obsLabel.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
			this.obsLabel.Location = new System.Drawing.Point(8, 128);
			this.obsLabel.Name = "obsLabel";
			this.obsLabel.Size = new System.Drawing.Size(216, 16);
			this.obsLabel.Text = "List of  observation:";
			// 
			// chainageDetailsTextBox
			// 
			this.chainageDetailsTextBox.Location = new System.Drawing.Point(8, 8);
			this.chainageDetailsTextBox.Multiline = true;
			this.chainageDetailsTextBox.Name = "chainageDetailsTextBox";
			this.chainageDetailsTextBox.ReadOnly = true;
			this.chainageDetailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.chainageDetailsTextBox.Size = new System.Drawing.Size(216, 112);
			this.chainageDetailsTextBox.TabIndex = 2;
			this.chainageDetailsTextBox.Text = "None chainage chosen";
			// 
			// tunnelPage
			// 
			this.tunnelPage.BackColor = System.Drawing.Color.PowderBlue;
			this.tunnelPage.Controls.Add(this.cmbTunnelUsage);
			this.tunnelPage.Controls.Add(this.txtTunnelEndChainage);
			this.tunnelPage.Controls.Add(this.lblTunnelEndChainage);
			this.tunnelPage.Controls.Add(this.lblTunnelStartChainage);
			this.tunnelPage.Controls.Add(this.txtTunnelStartChainage);
			this.tunnelPage.Controls.Add(this.roofWidthTextBox);
			this.tunnelPage.Controls.Add(this.leftWallLabel);
			this.tunnelPage.Controls.Add(this.leftWallTextBox);
			this.tunnelPage.Controls.Add(this.roofWidthLabel);
			this.tunnelPage.Controls.Add(this.rightWallTextBox);
			this.tunnelPage.Controls.Add(this.heightTextBox);
			this.tunnelPage.Controls.Add(this.rightWallLabel);
			this.tunnelPage.Controls.Add(this.heightLabel);
			this.tunnelPage.Controls.Add(this.tunnelDescriptionTextBox);
			this.tunnelPage.Controls.Add(this.tunnelDescriptionLabel);
			this.tunnelPage.Controls.Add(this.lengthTextBox);
			this.tunnelPage.Controls.Add(this.lengthLabel);
			this.tunnelPage.Controls.Add(this.parentProjectIdTextBox);
			this.tunnelPage.Controls.Add(this.parentChainageTextBox);
			this.tunnelPage.Controls.Add(this.parentTextBox);
			this.tunnelPage.Controls.Add(this.parentChainageLabel);
			this.tunnelPage.Controls.Add(this.parentLabel);
			this.tunnelPage.Controls.Add(this.tunnelTextBox);
			this.tunnelPage.Controls.Add(this.projectIdTextBox);
			this.tunnelPage.Controls.Add(this.TunnelLabel);
			this.tunnelPage.Location = new System.Drawing.Point(0, 0);
			this.tunnelPage.Name = "tunnelPage";
			this.tunnelPage.Size = new System.Drawing.Size(250, 246);
			this.tunnelPage.Text = "Tunnel";
			// 
			// cmbTunnelUsage
			// 
			this.cmbTunnelUsage.Location = new System.Drawing.Point(112, 192);
			this.cmbTunnelUsage.Name = "cmbTunnelUsage";
			this.cmbTunnelUsage.Size = new System.Drawing.Size(104, 22);
			this.cmbTunnelUsage.TabIndex = 0;
			this.cmbTunnelUsage.LostFocus += new System.EventHandler(this.cmbTunnelUsage_LostFocus);
			this.cmbTunnelUsage.SelectedIndexChanged += new System.EventHandler(this.cmbTunnelUsage_SelectedIndexChanged);
			this.cmbTunnelUsage.GotFocus += new System.EventHandler(this.cmbTunnelUsage_GotFocus);
			// 
			// txtTunnelEndChainage
			// 
			this.txtTunnelEndChainage.Location = new System.Drawing.Point(112, 168);
			this.txtTunnelEndChainage.Name = "txtTunnelEndChainage";
			this.txtTunnelEndChainage.Size = new System.Drawing.Size(104, 21);
			this.txtTunnelEndChainage.TabIndex = 1;
			this.txtTunnelEndChainage.TextChanged += new System.EventHandler(this.txtTunnelEndChainage_TextChanged);
			// 
			// lblTunnelEndChainage
			// 
			this.lblTunnelEndChainage.ForeColor = System.Drawing.Color.Red;
			this.lblTunnelEndChainage.Location = new System.Drawing.Point(8, 168);
			this.lblTunnelEndChainage.Name = "lblTunnelEndChainage";
			this.lblTunnelEndChainage.Size = new System.Drawing.Size(96, 16);
			this.lblTunnelEndChainage.Text = "End chainage";
			// 
			// lblTunnelStartChainage
			// 
			this.lblTunnelStartChainage.ForeColor = System.Drawing.Color.Red;
			this.lblTunnelStartChainage.Location = new System.Drawing.Point(8, 144);
			this.lblTunnelStartChainage.Name = "lblTunnelStartChainage";
			this.lblTunnelStartChainage.Size = new System.Drawing.Size(96, 16);
			this.lblTunnelStartChainage.Text = "Start chainage";
			// 
			// txtTunnelStartChainage
			// 
			this.txtTunnelStartChainage.Location = new System.Drawing.Point(112, 144);
			this.txtTunnelStartChainage.Name = "txtTunnelStartChainage";
			this.txtTunnelStartChainage.Size = new System.Drawing.Size(104, 21);
			this.txtTunnelStartChainage.TabIndex = 4;
			this.txtTunnelStartChainage.TextChanged += new System.EventHandler(this.txtTunnelStartChainage_TextChanged);
			// 
			// roofWidthTextBox
			// 
			this.roofWidthTextBox.Location = new System.Drawing.Point(112, 120);
			this.roofWidthTextBox.Name = "roofWidthTextBox";
			this.roofWidthTextBox.Size = new System.Drawing.Size(104, 21);
			this.roofWidthTextBox.TabIndex = 5;
			this.roofWidthTextBox.TextChanged += new System.EventHandler(this.roofWidthTextBox_TextChanged);
			// 
			// leftWallLabel
			// 
			this.leftWallLabel.ForeColor = System.Drawing.Color.Red;
			this.leftWallLabel.Location = new System.Drawing.Point(8, 96);
			this.leftWallLabel.Name = "leftWallLabel";
			this.leftWallLabel.Size = new System.Drawing.Size(96, 20);
			this.leftWallLabel.Text = "Wall Height";
			// 
			// leftWallTextBox
			// 
			this.leftWallTextBox.Location = new System.Drawing.Point(112, 96);
			this.leftWallTextBox.Name = "leftWallTextBox";
			this.leftWallTextBox.Size = new System.Drawing.Size(104, 21);
			this.leftWallTextBox.TabIndex = 7;
			this.leftWallTextBox.TextChanged += new System.EventHandler(this.leftWallTextBox_TextChanged);
			// 
			// roofWidthLabel
			// 
			this.roofWidthLabel.ForeColor = System.Drawing.Color.Red;
			this.roofWidthLabel.Location = new System.Drawing.Point(8, 120);
			this.roofWidthLabel.Name = "roofWidthLabel";
			this.roofWidthLabel.Size = new System.Drawing.Size(80, 20);
			this.roofWidthLabel.Text = "Roof Width";
			// 
			// rightWallTextBox
			// 
			this.rightWallTextBox.Location = new System.Drawing.Point(144, 120);
			this.rightWallTextBox.Name = "rightWallTextBox";
			this.rightWallTextBox.Size = new System.Drawing.Size(104, 21);
			this.rightWallTextBox.TabIndex = 9;
			this.rightWallTextBox.Visible = false;
			this.rightWallTextBox.TextChanged += new System.EventHandler(this.rightWallTextBox_TextChanged);
			// 
			// heightTextBox
			// 
			this.heightTextBox.Location = new System.Drawing.Point(112, 72);
			this.heightTextBox.Name = "heightTextBox";
			this.heightTextBox.Size = new System.Drawing.Size(104, 21);
			this.heightTextBox.TabIndex = 10;
			this.heightTextBox.TextChanged += new System.EventHandler(this.heightTextBox_TextChanged);
			// 
			// rightWallLabel
			// 
			this.rightWallLabel.ForeColor = System.Drawing.Color.Red;
			this.rightWallLabel.Location = new System.Drawing.Point(40, 120);
			this.rightWallLabel.Name = "rightWallLabel";
			this.rightWallLabel.Size = new System.Drawing.Size(104, 20);
			this.rightWallLabel.Text = "Right Wall Height";
			this.rightWallLabel.Visible = false;
			// 
			// heightLabel
			// 
			this.heightLabel.ForeColor = System.Drawing.Color.Red;
			this.heightLabel.Location = new System.Drawing.Point(8, 72);
			this.heightLabel.Name = "heightLabel";
			this.heightLabel.Size = new System.Drawing.Size(88, 20);
			this.heightLabel.Text = "Tunnel Height";
			// 
			// tunnelDescriptionTextBox
			// 
			this.tunnelDescriptionTextBox.Location = new System.Drawing.Point(112, 192);
			this.tunnelDescriptionTextBox.Name = "tunnelDescriptionTextBox";
			this.tunnelDescriptionTextBox.Size = new System.Drawing.Size(104, 21);
			this.tunnelDescriptionTextBox.TabIndex = 13;
			// 
			// tunnelDescriptionLabel
			// 
			this.tunnelDescriptionLabel.ForeColor = System.Drawing.Color.Red;
			this.tunnelDescriptionLabel.Location = new System.Drawing.Point(8, 192);
			this.tunnelDescriptionLabel.Name = "tunnelDescriptionLabel";
			this.tunnelDescriptionLabel.Size = new System.Drawing.Size(80, 20);
			this.tunnelDescriptionLabel.Text = "Tunnel usage";
			// 
			// lengthTextBox
			// 
			this.lengthTextBox.Location = new System.Drawing.Point(168, 216);
			this.lengthTextBox.Name = "lengthTextBox";
			this.lengthTextBox.Size = new System.Drawing.Size(48, 21);
			this.lengthTextBox.TabIndex = 15;
			this.lengthTextBox.Visible = false;
			this.lengthTextBox.TextChanged += new System.EventHandler(this.lengthTextBox_TextChanged);
			// 
			// lengthLabel
			// 
			this.lengthLabel.Location = new System.Drawing.Point(8, 216);
			this.lengthLabel.Name = "lengthLabel";
			this.lengthLabel.Size = new System.Drawing.Size(112, 20);
			this.lengthLabel.Text = "Mapping Interval";
			this.lengthLabel.Visible = false;
			// 
			// parentProjectIdTextBox
			// 
			this.parentProjectIdTextBox.Location = new System.Drawing.Point(112, 24);
			this.parentProjectIdTextBox.Name = "parentProjectIdTextBox";
			this.parentProjectIdTextBox.ReadOnly = true;
			this.parentProjectIdTextBox.Size = new System.Drawing.Size(56, 21);
			this.parentProjectIdTextBox.TabIndex = 17;
			// 
			// parentChainageTextBox
			// 
			this.parentChainageTextBox.Location = new System.Drawing.Point(112, 48);
			this.parentChainageTextBox.Name = "parentChainageTextBox";
			this.parentChainageTextBox.Size = new System.Drawing.Size(104, 21);
			this.parentChainageTextBox.TabIndex = 18;
			// 
			// parentTextBox
			// 
			this.parentTextBox.Location = new System.Drawing.Point(176, 24);
			this.parentTextBox.Name = "parentTextBox";
			this.parentTextBox.Size = new System.Drawing.Size(40, 21);
			this.parentTextBox.TabIndex = 19;
			// 
			// parentChainageLabel
			// 
			this.parentChainageLabel.Location = new System.Drawing.Point(8, 48);
			this.parentChainageLabel.Name = "parentChainageLabel";
			this.parentChainageLabel.Size = new System.Drawing.Size(96, 20);
			this.parentChainageLabel.Text = "Parent Chainage";
			// 
			// parentLabel
			// 
			this.parentLabel.Location = new System.Drawing.Point(8, 24);
			this.parentLabel.Name = "parentLabel";
			this.parentLabel.Size = new System.Drawing.Size(96, 20);
			this.parentLabel.Text = "Parent Tunnel ";
			// 
			// tunnelTextBox
			// 
			this.tunnelTextBox.Location = new System.Drawing.Point(176, 0);
			this.tunnelTextBox.Name = "tunnelTextBox";
			this.tunnelTextBox.Size = new System.Drawing.Size(40, 21);
			this.tunnelTextBox.TabIndex = 22;
			this.tunnelTextBox.TextChanged += new System.EventHandler(this.tunnelTextBox_TextChanged);
			// 
			// projectIdTextBox
			// 
			this.projectIdTextBox.Location = new System.Drawing.Point(112, 0);
			this.projectIdTextBox.Name = "projectIdTextBox";
			this.projectIdTextBox.ReadOnly = true;
			this.projectIdTextBox.Size = new System.Drawing.Size(56, 21);
			this.projectIdTextBox.TabIndex = 23;
			// 
			// TunnelLabel
			// 
			this.TunnelLabel.ForeColor = System.Drawing.Color.Red;
			this.TunnelLabel.Location = new System.Drawing.Point(8, 0);
			this.TunnelLabel.Name = "TunnelLabel";
			this.TunnelLabel.Size = new System.Drawing.Size(88, 20);
			this.TunnelLabel.Text = "Tunnel ID";
			// 
			// drawingPage
			// 
			this.drawingPage.BackColor = System.Drawing.Color.PowderBlue;
			this.drawingPage.Controls.Add(this.chkChangeDirection);
			this.drawingPage.Controls.Add(this.btnNextChainage);
			this.drawingPage.Controls.Add(this.btnPreviousChainage);
			this.drawingPage.Controls.Add(this.drawPanel);
			this.drawingPage.Controls.Add(this.lblDrawingStatus);
			this.drawingPage.Controls.Add(this.okButton);
			this.drawingPage.Controls.Add(this.commentCheckBox);
			this.drawingPage.Controls.Add(this.strikeTextBox);
			this.drawingPage.Controls.Add(this.strikeLabel);
			this.drawingPage.Controls.Add(this.dipLabel);
			this.drawingPage.Controls.Add(this.undoDrawButton);
			this.drawingPage.Controls.Add(this.x3Label);
			this.drawingPage.Controls.Add(this.x2Label);
			this.drawingPage.Controls.Add(this.x1Label);
			this.drawingPage.Controls.Add(this.y1bLabel);
			this.drawingPage.Controls.Add(this.y2bLabel);
			this.drawingPage.Controls.Add(this.y3bLabel);
			this.drawingPage.Controls.Add(this.deleteButton);
			this.drawingPage.Controls.Add(this.thicknessComboBox);
			this.drawingPage.Controls.Add(this.lineTypeComboBox);
			this.drawingPage.Controls.Add(this.y3Label);
			this.drawingPage.Controls.Add(this.y1Label);
			this.drawingPage.Controls.Add(this.y2Label);
			this.drawingPage.Controls.Add(this.dipTextBox);
			this.drawingPage.Controls.Add(this.newCheckBox);
			this.drawingPage.Controls.Add(this.commentTextBox);
			this.drawingPage.Location = new System.Drawing.Point(0, 0);
			this.drawingPage.Name = "drawingPage";
			this.drawingPage.Size = new System.Drawing.Size(250, 246);
			this.drawingPage.Text = "Drawing";
			// 
			// chkChangeDirection
			// 
			this.chkChangeDirection.Location = new System.Drawing.Point(0, 104);
			this.chkChangeDirection.Name = "chkChangeDirection";
			this.chkChangeDirection.Size = new System.Drawing.Size(39, 16);
			this.chkChangeDirection.TabIndex = 0;
			this.chkChangeDirection.Text = "Flip";
			this.chkChangeDirection.CheckStateChanged += new System.EventHandler(this.chkChangeDirection_CheckStateChanged);
			// 
			// btnNextChainage
			// 
			this.btnNextChainage.Location = new System.Drawing.Point(24, 48);
			this.btnNextChainage.Name = "btnNextChainage";
			this.btnNextChainage.Size = new System.Drawing.Size(16, 24);
			this.btnNextChainage.TabIndex = 1;
			this.btnNextChainage.Text = "^";
			this.btnNextChainage.Click += new System.EventHandler(this.btnNextChainage_Click);
			// 
			// btnPreviousChainage
			// 
			this.btnPreviousChainage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			this.btnPreviousChainage.Location = new System.Drawing.Point(24, 200);
			this.btnPreviousChainage.Name = "btnPreviousChainage";
			this.btnPreviousChainage.Size = new System.Drawing.Size(16, 24);
			this.btnPreviousChainage.TabIndex = 2;
			this.btnPreviousChainage.Text = "v";
			this.btnPreviousChainage.Click += new System.EventHandler(this.btnPreviousChainage_Click);
			// 
			// drawPanel
			// 
			this.drawPanel.BackColor = System.Drawing.Color.Gainsboro;
			this.drawPanel.Location = new System.Drawing.Point(40, 40);
			this.drawPanel.Name = "drawPanel";
			this.drawPanel.Size = new System.Drawing.Size(192, 192);
			this.drawPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.drawPanel_Paint);
			this.drawPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseMove);
			this.drawPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseDown);
			this.drawPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseUp);
			// 
			// lblDrawingStatus
			// 
			this.lblDrawingStatus.Location = new System.Drawing.Point(96, 27);
			this.lblDrawingStatus.Name = "lblDrawingStatus";
			this.lblDrawingStatus.Size = new System.Drawing.Size(88, 16);
			this.lblDrawingStatus.Text = "new registration";
			this.lblDrawingStatus.Visible = false;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(160, 168);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 20);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "ok";
			this.okButton.Visible = false;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// commentCheckBox
			// 
			this.commentCheckBox.Location = new System.Drawing.Point(0, 168);
			this.commentCheckBox.Name = "commentCheckBox";
			this.commentCheckBox.Size = new System.Drawing.Size(72, 16);
			this.commentCheckBox.TabIndex = 6;
			this.commentCheckBox.Text = "comment";
			this.commentCheckBox.Visible = false;
			this.commentCheckBox.CheckStateChanged += new System.EventHandler(this.commentCheckBox_CheckStateChanged);
			// 
			// strikeTextBox
			// 
			this.strikeTextBox.Location = new System.Drawing.Point(208, 7);
			this.strikeTextBox.Name = "strikeTextBox";
			this.strikeTextBox.Size = new System.Drawing.Size(32, 21);
			this.strikeTextBox.TabIndex = 7;
			this.strikeTextBox.TextChanged += new System.EventHandler(this.strikeTextBox_TextChanged);
			this.strikeTextBox.LostFocus += new System.EventHandler(this.strikeTextBox_LostFocus);
			// 
			// strikeLabel
			// 
			this.strikeLabel.Location = new System.Drawing.Point(176, 8);
			this.strikeLabel.Name = "strikeLabel";
			this.strikeLabel.Size = new System.Drawing.Size(40, 20);
			this.strikeLabel.Text = "Strike";
			// 
			// dipLabel
			// 
			this.dipLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
			this.dipLabel.Location = new System.Drawing.Point(128, 8);
			this.dipLabel.Name = "dipLabel";
			this.dipLabel.Size = new System.Drawing.Size(24, 20);
			this.dipLabel.Text = "Dip";
			// 
			// undoDrawButton
			// 
			this.undoDrawButton.Location = new System.Drawing.Point(144, 40);
			this.undoDrawButton.Name = "undoDrawButton";
			this.undoDrawButton.Size = new System.Drawing.Size(40, 20);
			this.undoDrawButton.TabIndex = 10;
			this.undoDrawButton.Text = "undo";
			this.undoDrawButton.Visible = false;
			this.undoDrawButton.Click += new System.EventHandler(this.undoDrawButton_Click);
			// 
			// x3Label
			// 
			this.x3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
			this.x3Label.Location = new System.Drawing.Point(184, 232);
			this.x3Label.Name = "x3Label";
			this.x3Label.Size = new System.Drawing.Size(48, 16);
			this.x3Label.Text = "r. wall";
			this.x3Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// x2Label
			// 
			this.x2Label.Location = new System.Drawing.Point(112, 232);
			this.x2Label.Name = "x2Label";
			this.x2Label.Size = new System.Drawing.Size(40, 20);
			this.x2Label.Text = "roof";
			this.x2Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// x1Label
			// 
			this.x1Label.Location = new System.Drawing.Point(40, 232);
			this.x1Label.Name = "x1Label";
			this.x1Label.Size = new System.Drawing.Size(48, 20);
			this.x1Label.Text = "l. wall";
			// 
			// y1bLabel
			// 
			this.y1bLabel.Location = new System.Drawing.Point(232, 224);
			this.y1bLabel.Name = "y1bLabel";
			this.y1bLabel.Size = new System.Drawing.Size(8, 20);
			this.y1bLabel.Text = "-";
			// 
			// y2bLabel
			// 
			this.y2bLabel.Location = new System.Drawing.Point(232, 128);
			this.y2bLabel.Name = "y2bLabel";
			this.y2bLabel.Size = new System.Drawing.Size(8, 20);
			this.y2bLabel.Text = "-";
			// 
			// y3bLabel
			// 
			this.y3bLabel.Location = new System.Drawing.Point(232, 35);
			this.y3bLabel.Name = "y3bLabel";
			this.y3bLabel.Size = new System.Drawing.Size(8, 20);
			this.y3bLabel.Text = "-";
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(192, 40);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(40, 20);
			this.deleteButton.TabIndex = 17;
			this.deleteButton.Text = "clear";
			this.deleteButton.Visible = false;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// thicknessComboBox
			// 
			this.thicknessComboBox.Location = new System.Drawing.Point(72, 7);
			this.thicknessComboBox.Name = "thicknessComboBox";
			this.thicknessComboBox.Size = new System.Drawing.Size(56, 22);
			this.thicknessComboBox.TabIndex = 18;
			// 
			// lineTypeComboBox
			// 
			this.lineTypeComboBox.Location = new System.Drawing.Point(0, 7);
			this.lineTypeComboBox.Name = "lineTypeComboBox";
			this.lineTypeComboBox.Size = new System.Drawing.Size(72, 22);
			this.lineTypeComboBox.TabIndex = 19;
			this.lineTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.lineTypeComboBox_SelectedIndexChanged);
			// 
			// y3Label
			// 
			this.y3Label.Location = new System.Drawing.Point(0, 35);
			this.y3Label.Name = "y3Label";
			this.y3Label.Size = new System.Drawing.Size(40, 20);
			this.y3Label.Text = "-";
			this.y3Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// y1Label
			// 
			this.y1Label.Location = new System.Drawing.Point(0, 224);
			this.y1Label.Name = "y1Label";
			this.y1Label.Size = new System.Drawing.Size(40, 20);
			this.y1Label.Text = "-";
			this.y1Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// y2Label
			// 
			this.y2Label.Location = new System.Drawing.Point(0, 128);
			this.y2Label.Name = "y2Label";
			this.y2Label.Size = new System.Drawing.Size(40, 20);
			this.y2Label.Text = "-";
			this.y2Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// dipTextBox
			// 
			this.dipTextBox.Location = new System.Drawing.Point(152, 7);
			this.dipTextBox.Name = "dipTextBox";
			this.dipTextBox.Size = new System.Drawing.Size(24, 21);
			this.dipTextBox.TabIndex = 23;
			this.dipTextBox.TextChanged += new System.EventHandler(this.dipTextBox_TextChanged);
			this.dipTextBox.LostFocus += new System.EventHandler(this.dipTextBox_LostFocus);
			// 
			// newCheckBox
			// 
			this.newCheckBox.Location = new System.Drawing.Point(0, 184);
			this.newCheckBox.Name = "newCheckBox";
			this.newCheckBox.Size = new System.Drawing.Size(56, 20);
			this.newCheckBox.TabIndex = 24;
			this.newCheckBox.Text = "new";
			this.newCheckBox.Visible = false;
			// 
			// commentTextBox
			// 
			this.commentTextBox.Location = new System.Drawing.Point(8, 8);
			this.commentTextBox.Multiline = true;
			this.commentTextBox.Name = "commentTextBox";
			this.commentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.commentTextBox.Size = new System.Drawing.Size(232, 152);
			this.commentTextBox.TabIndex = 25;
			this.commentTextBox.Visible = false;
			// 
			// chainagePage
			// 
			this.chainagePage.BackColor = System.Drawing.Color.PowderBlue;
			this.chainagePage.Controls.Add(this.maxEndYLabel);
			this.chainagePage.Controls.Add(this.maxStartYLabel);
			this.chainagePage.Controls.Add(this.maxEndXLabel);
			this.chainagePage.Controls.Add(this.maxStartXLabel);
			this.chainagePage.Controls.Add(this.maxValueLabel);
			this.chainagePage.Controls.Add(this.endYTextBox);
			this.chainagePage.Controls.Add(this.startYTextBox);
			this.chainagePage.Controls.Add(this.startYLabel);
			this.chainagePage.Controls.Add(this.wayCheckBox);
			this.chainagePage.Controls.Add(this.positionComboBox);
			this.chainagePage.Controls.Add(this.positionLabel);
			this.chainagePage.Controls.Add(this.observationCheckBox);
			this.chainagePage.Controls.Add(this.employeeLabel);
			this.chainagePage.Controls.Add(this.employeeTextBox);
			this.chainagePage.Controls.Add(this.chainageLabel);
			this.chainagePage.Controls.Add(this.chainageDescriptionTextBox);
			this.chainagePage.Controls.Add(this.chainageDescriptionLabel);
			this.chainagePage.Controls.Add(this.toChainageTextBox);
			this.chainagePage.Controls.Add(this.toChainageLabel);
			this.chainagePage.Controls.Add(this.fromChainageTextBox);
			this.chainagePage.Controls.Add(this.fromChainageLabel);
			this.chainagePage.Location = new System.Drawing.Point(0, 0);
			this.chainagePage.Name = "chainagePage";
			this.chainagePage.Size = new System.Drawing.Size(250, 246);
			this.chainagePage.Text = "Chainage";
			// 
			// maxEndYLabel
			// 
			this.maxEndYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.maxEndYLabel.ForeColor = System.Drawing.Color.Navy;
			this.maxEndYLabel.Location = new System.Drawing.Point(184, 168);
			this.maxEndYLabel.Name = "maxEndYLabel";
			this.maxEndYLabel.Size = new System.Drawing.Size(64, 20);
			this.maxEndYLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.maxEndYLabel.Visible = false;
			// 
			// maxStartYLabel
			// 
			this.maxStartYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.maxStartYLabel.ForeColor = System.Drawing.Color.Navy;
			this.maxStartYLabel.Location = new System.Drawing.Point(184, 144);
			this.maxStartYLabel.Name = "maxStartYLabel";
			this.maxStartYLabel.Size = new System.Drawing.Size(64, 20);
			this.maxStartYLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.maxStartYLabel.Visible = false;
			// 
			// maxEndXLabel
			// 
			this.maxEndXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.maxEndXLabel.ForeColor = System.Drawing.Color.Navy;
			this.maxEndXLabel.Location = new System.Drawing.Point(184, 120);
			this.maxEndXLabel.Name = "maxEndXLabel";
			this.maxEndXLabel.Size = new System.Drawing.Size(64, 20);
			this.maxEndXLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.maxEndXLabel.Visible = false;
			// 
			// maxStartXLabel
			// 
			this.maxStartXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.maxStartXLabel.ForeColor = System.Drawing.Color.Navy;
			this.maxStartXLabel.Location = new System.Drawing.Point(184, 96);
			this.maxStartXLabel.Name = "maxStartXLabel";
			this.maxStartXLabel.Size = new System.Drawing.Size(64, 20);
			this.maxStartXLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.maxStartXLabel.Visible = false;
			// 
			// maxValueLabel
			// 
			this.maxValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.maxValueLabel.ForeColor = System.Drawing.Color.Navy;
			this.maxValueLabel.Location = new System.Drawing.Point(184, 72);
			this.maxValueLabel.Name = "maxValueLabel";
			this.maxValueLabel.Size = new System.Drawing.Size(64, 20);
			this.maxValueLabel.Text = "Max/Min";
			this.maxValueLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.maxValueLabel.Visible = false;
			// 
			// endYTextBox
			// 
			this.endYTextBox.Location = new System.Drawing.Point(112, 168);
			this.endYTextBox.Name = "endYTextBox";
			this.endYTextBox.Size = new System.Drawing.Size(72, 21);
			this.endYTextBox.TabIndex = 5;
			this.endYTextBox.Visible = false;
			this.endYTextBox.TextChanged += new System.EventHandler(this.endYTextBox_TextChanged);
			// 
			// startYTextBox
			// 
			this.startYTextBox.Location = new System.Drawing.Point(112, 144);
			this.startYTextBox.Name = "startYTextBox";
			this.startYTextBox.Size = new System.Drawing.Size(72, 21);
			this.startYTextBox.TabIndex = 6;
			this.startYTextBox.Visible = false;
			this.startYTextBox.TextChanged += new System.EventHandler(this.startYTextBox_TextChanged);
			// 
			// startYLabel
			// 
			this.startYLabel.ForeColor = System.Drawing.Color.Red;
			this.startYLabel.Location = new System.Drawing.Point(8, 144);
			this.startYLabel.Name = "startYLabel";
			this.startYLabel.Size = new System.Drawing.Size(120, 20);
			this.startYLabel.Text = "Start Y Coordinate";
			this.startYLabel.Visible = false;
			// 
			// wayCheckBox
			// 
			this.wayCheckBox.Location = new System.Drawing.Point(110, 24);
			this.wayCheckBox.Name = "wayCheckBox";
			this.wayCheckBox.Size = new System.Drawing.Size(132, 20);
			this.wayCheckBox.TabIndex = 8;
			this.wayCheckBox.Text = "Descending chainage";
			// 
			// positionComboBox
			// 
			this.positionComboBox.Items.Add("Right wall");
			this.positionComboBox.Items.Add("Left wall");
			this.positionComboBox.Items.Add("Roof");
			this.positionComboBox.Location = new System.Drawing.Point(112, 72);
			this.positionComboBox.Name = "positionComboBox";
			this.positionComboBox.Size = new System.Drawing.Size(72, 22);
			this.positionComboBox.TabIndex = 9;
			this.positionComboBox.Visible = false;
			this.positionComboBox.SelectedIndexChanged += new System.EventHandler(this.positionComboBox_SelectedIndexChanged);
			// 
			// positionLabel
			// 
			this.positionLabel.ForeColor = System.Drawing.Color.Red;
			this.positionLabel.Location = new System.Drawing.Point(8, 72);
			this.positionLabel.Name = "positionLabel";
			this.positionLabel.Size = new System.Drawing.Size(88, 20);
			this.positionLabel.Text = "Position";
			this.positionLabel.Visible = false;
			// 
			// observationCheckBox
			// 
			this.observationCheckBox.Location = new System.Drawing.Point(16, 24);
			this.observationCheckBox.Name = "observationCheckBox";
			this.observationCheckBox.Size = new System.Drawing.Size(88, 20);
			this.observationCheckBox.TabIndex = 11;
			this.observationCheckBox.Text = "Observation";
			this.observationCheckBox.Visible = false;
			this.observationCheckBox.CheckStateChanged += new System.EventHandler(this.observationCheckBox_CheckStateChanged);
			// 
			// employeeLabel
			// 
			this.employeeLabel.ForeColor = System.Drawing.Color.Red;
			this.employeeLabel.Location = new System.Drawing.Point(8, 48);
			this.employeeLabel.Name = "employeeLabel";
			this.employeeLabel.Size = new System.Drawing.Size(96, 20);
			this.employeeLabel.Text = "Mapped by";
			// 
			// employeeTextBox
			// 
			this.employeeTextBox.Location = new System.Drawing.Point(112, 48);
			this.employeeTextBox.Name = "employeeTextBox";
			this.employeeTextBox.Size = new System.Drawing.Size(128, 21);
			this.employeeTextBox.TabIndex = 13;
			this.employeeTextBox.TextChanged += new System.EventHandler(this.employeeTextBox_TextChanged);
			// 
			// chainageLabel
			// 
			this.chainageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.chainageLabel.Location = new System.Drawing.Point(8, 8);
			this.chainageLabel.Name = "chainageLabel";
			this.chainageLabel.Size = new System.Drawing.Size(240, 24);
			this.chainageLabel.Text = "Chainage belongs to tunnel : ";
			this.chainageLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// chainageDescriptionTextBox
			// 
			this.chainageDescriptionTextBox.Location = new System.Drawing.Point(112, 144);
			this.chainageDescriptionTextBox.Multiline = true;
			this.chainageDescriptionTextBox.Name = "chainageDescriptionTextBox";
			this.chainageDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.chainageDescriptionTextBox.Size = new System.Drawing.Size(128, 40);
			this.chainageDescriptionTextBox.TabIndex = 15;
			// 
			// chainageDescriptionLabel
			// 
			this.chainageDescriptionLabel.Location = new System.Drawing.Point(8, 168);
			this.chainageDescriptionLabel.Name = "chainageDescriptionLabel";
			this.chainageDescriptionLabel.Size = new System.Drawing.Size(128, 20);
			this.chainageDescriptionLabel.Text = "Description";
			// 
			// toChainageTextBox
			// 
			this.toChainageTextBox.Location = new System.Drawing.Point(112, 120);
			this.toChainageTextBox.Name = "toChainageTextBox";
			this.toChainageTextBox.Size = new System.Drawing.Size(72, 21);
			this.toChainageTextBox.TabIndex = 17;
			this.toChainageTextBox.TextChanged += new System.EventHandler(this.toChainageTextBox_TextChanged);
			// 
			// toChainageLabel
			// 
			this.toChainageLabel.ForeColor = System.Drawing.Color.Red;
			this.toChainageLabel.Location = new System.Drawing.Point(8, 120);
			this.toChainageLabel.Name = "toChainageLabel";
			this.toChainageLabel.Size = new System.Drawing.Size(128, 20);
			this.toChainageLabel.Text = "To Chainage";
			// 
			// fromChainageTextBox
			// 
			this.fromChainageTextBox.Location = new System.Drawing.Point(112, 96);
			this.fromChainageTextBox.Name = "fromChainageTextBox";
			this.fromChainageTextBox.Size = new System.Drawing.Size(72, 21);
			this.fromChainageTextBox.TabIndex = 19;
			this.fromChainageTextBox.TextChanged += new System.EventHandler(this.fromChainageTextBox_TextChanged);
			// 
			// fromChainageLabel
			// 
			this.fromChainageLabel.ForeColor = System.Drawing.Color.Red;
			this.fromChainageLabel.Location = new System.Drawing.Point(8, 96);
			this.fromChainageLabel.Name = "fromChainageLabel";
			this.fromChainageLabel.Size = new System.Drawing.Size(128, 20);
			this.fromChainageLabel.Text = "From Chainage";
			// 
			// valuesPage
			// 
			this.valuesPage.BackColor = System.Drawing.Color.PowderBlue;
			this.valuesPage.Controls.Add(this.calculateButton);
			this.valuesPage.Controls.Add(this.srfChoiseComboBox);
			this.valuesPage.Controls.Add(this.jwChoiseComboBox);
			this.valuesPage.Controls.Add(this.jaChoiseComboBox);
			this.valuesPage.Controls.Add(this.valuesHeaderLabel);
			this.valuesPage.Controls.Add(this.valuesLabel);
			this.valuesPage.Controls.Add(this.jwTextBox);
			this.valuesPage.Controls.Add(this.jrTextBox);
			this.valuesPage.Controls.Add(this.jnTextBox);
			this.valuesPage.Controls.Add(this.rqdLabel);
			this.valuesPage.Controls.Add(this.rqdTextBox);
			this.valuesPage.Controls.Add(this.jaTextBox);
			this.valuesPage.Controls.Add(this.srfTextBox);
			this.valuesPage.Controls.Add(this.rqdComboBox);
			this.valuesPage.Controls.Add(this.qLabel);
			this.valuesPage.Controls.Add(this.srfComboBox);
			this.valuesPage.Controls.Add(this.srfLabel);
			this.valuesPage.Controls.Add(this.jwComboBox);
			this.valuesPage.Controls.Add(this.jwLabel);
			this.valuesPage.Controls.Add(this.jaComboBox);
			this.valuesPage.Controls.Add(this.jaLabel);
			this.valuesPage.Controls.Add(this.jrComboBox);
			this.valuesPage.Controls.Add(this.jrLabel);
			this.valuesPage.Controls.Add(this.jnComboBox);
			this.valuesPage.Controls.Add(this.jnLabel);
			this.valuesPage.Location = new System.Drawing.Point(0, 0);
			this.valuesPage.Name = "valuesPage";
			this.valuesPage.Size = new System.Drawing.Size(250, 246);
			this.valuesPage.Text = "Q-data";
			// 
			// calculateButton
			// 
			this.calculateButton.Location = new System.Drawing.Point(160, 24);
			this.calculateButton.Name = "calculateButton";
			this.calculateButton.Size = new System.Drawing.Size(40, 20);
			this.calculateButton.TabIndex = 0;
			this.calculateButton.Text = "calc.";
			this.calculateButton.Click += new System.EventHandler(this.calculateButton_Click);
			// 
			// srfChoiseComboBox
			// 
			this.srfChoiseComboBox.Location = new System.Drawing.Point(152, 144);
			this.srfChoiseComboBox.Name = "srfChoiseComboBox";
			this.srfChoiseComboBox.Size = new System.Drawing.Size(48, 22);
			this.srfChoiseComboBox.TabIndex = 1;
			this.srfChoiseComboBox.SelectedIndexChanged += new System.EventHandler(this.srfChoiseComboBox_SelectedIndexChanged);
			// 
			// jwChoiseComboBox
			// 
			this.jwChoiseComboBox.Location = new System.Drawing.Point(152, 120);
			this.jwChoiseComboBox.Name = "jwChoiseComboBox";
			this.jwChoiseComboBox.Size = new System.Drawing.Size(48, 22);
			this.jwChoiseComboBox.TabIndex = 2;
			this.jwChoiseComboBox.SelectedIndexChanged += new System.EventHandler(this.jwChoiseComboBox_SelectedIndexChanged);
			// 
			// jaChoiseComboBox
			// 
			this.jaChoiseComboBox.Location = new System.Drawing.Point(152, 96);
			this.jaChoiseComboBox.Name = "jaChoiseComboBox";
			this.jaChoiseComboBox.Size = new System.Drawing.Size(48, 22);
			this.jaChoiseComboBox.TabIndex = 3;
			this.jaChoiseComboBox.SelectedIndexChanged += new System.EventHandler(this.jaChoiseComboBox_SelectedIndexChanged);
			// 
			// valuesHeaderLabel
			// 
			this.valuesHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.valuesHeaderLabel.Location = new System.Drawing.Point(8, 0);
			this.valuesHeaderLabel.Name = "valuesHeaderLabel";
			this.valuesHeaderLabel.Size = new System.Drawing.Size(232, 20);
			this.valuesHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// valuesLabel
			// 
			this.valuesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			this.valuesLabel.Location = new System.Drawing.Point(0, 200);
			this.valuesLabel.Name = "valuesLabel";
			this.valuesLabel.Size = new System.Drawing.Size(232, 32);
			this.valuesLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// jwTextBox
			// 
			this.jwTextBox.Location = new System.Drawing.Point(208, 120);
			this.jwTextBox.Name = "jwTextBox";
			this.jwTextBox.Size = new System.Drawing.Size(32, 21);
			this.jwTextBox.TabIndex = 6;
			this.jwTextBox.TextChanged += new System.EventHandler(this.jwTextBox_TextChanged);
			// 
			// jrTextBox
			// 
			this.jrTextBox.Location = new System.Drawing.Point(208, 72);
			this.jrTextBox.Name = "jrTextBox";
			this.jrTextBox.ReadOnly = true;
			this.jrTextBox.Size = new System.Drawing.Size(32, 21);
			this.jrTextBox.TabIndex = 7;
			this.jrTextBox.TextChanged += new System.EventHandler(this.jrTextBox_TextChanged);
			// 
			// jnTextBox
			// 
			this.jnTextBox.Location = new System.Drawing.Point(208, 48);
			this.jnTextBox.Name = "jnTextBox";
			this.jnTextBox.ReadOnly = true;
			this.jnTextBox.Size = new System.Drawing.Size(32, 21);
			this.jnTextBox.TabIndex = 8;
			this.jnTextBox.TextChanged += new System.EventHandler(this.jnTextBox_TextChanged);
			// 
			// rqdLabel
			// 
			this.rqdLabel.ForeColor = System.Drawing.Color.Red;
			this.rqdLabel.Location = new System.Drawing.Point(0, 32);
			this.rqdLabel.Name = "rqdLabel";
			this.rqdLabel.Size = new System.Drawing.Size(32, 20);
			this.rqdLabel.Text = "RQD";
			// 
			// rqdTextBox
			// 
			this.rqdTextBox.Location = new System.Drawing.Point(200, 24);
			this.rqdTextBox.Name = "rqdTextBox";
			this.rqdTextBox.Size = new System.Drawing.Size(40, 21);
			this.rqdTextBox.TabIndex = 10;
			this.rqdTextBox.TextChanged += new System.EventHandler(this.rqdTextBox_TextChanged);
			// 
			// jaTextBox
			// 
			this.jaTextBox.Location = new System.Drawing.Point(208, 96);
			this.jaTextBox.Name = "jaTextBox";
			this.jaTextBox.Size = new System.Drawing.Size(32, 21);
			this.jaTextBox.TabIndex = 11;
			this.jaTextBox.TextChanged += new System.EventHandler(this.jaTextBox_TextChanged);
			// 
			// srfTextBox
			// 
			this.srfTextBox.Location = new System.Drawing.Point(208, 144);
			this.srfTextBox.Name = "srfTextBox";
			this.srfTextBox.Size = new System.Drawing.Size(32, 21);
			this.srfTextBox.TabIndex = 12;
			this.srfTextBox.TextChanged += new System.EventHandler(this.srfTextBox_TextChanged);
			// 
			// rqdComboBox
			// 
			this.rqdComboBox.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular);
			this.rqdComboBox.Items.Add("Meget sterkt oppsprukket:  10-25");
			this.rqdComboBox.Items.Add("Sterkt oppsprukket:            25-50");
			this.rqdComboBox.Items.Add("Moderat oppsprukket:         50-75");
			this.rqdComboBox.Items.Add("Lite oppsprukket:                75-90");
			this.rqdComboBox.Items.Add("Meget lite oppsprukket:       90-100");
			this.rqdComboBox.Location = new System.Drawing.Point(32, 24);
			this.rqdComboBox.Name = "rqdComboBox";
			this.rqdComboBox.Size = new System.Drawing.Size(120, 20);
			this.rqdComboBox.TabIndex = 13;
			this.rqdComboBox.LostFocus += new System.EventHandler(this.rqdComboBox_LostFocus);
			this.rqdComboBox.SelectedIndexChanged += new System.EventHandler(this.rqdComboBox_SelectedIndexChanged);
			this.rqdComboBox.GotFocus += new System.EventHandler(this.rqdComboBox_GotFocus);
			// 
			// qLabel
			// 
			this.qLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.qLabel.Location = new System.Drawing.Point(8, 168);
			this.qLabel.Name = "qLabel";
			this.qLabel.Size = new System.Drawing.Size(216, 20);
			this.qLabel.Text = "Q value is not ready";
			this.qLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// srfComboBox
			// 
			this.srfComboBox.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular);
			this.srfComboBox.Items.Add("10 Hyppige svakhetssoner");
			this.srfComboBox.Items.Add("5 Enkle svakhetssoner, anleggsdybde < 50");
			this.srfComboBox.Items.Add("2,5 Enkle svakhetssoner, anleggsdybde > 50");
			this.srfComboBox.Items.Add("7,5 Hyppige svakhetssoner uten leirfyllinger");
			this.srfComboBox.Items.Add("5 Enkle svakhetssoner uten leirfyllinger, anleggsdybde < 50");
			this.srfComboBox.Items.Add("2,5 Enkle svakhetssoner uten leirfyllinger, anleggsdybde > 50");
			this.srfComboBox.Items.Add("5 Ukonsolidert, sterkt oppsprukket");
			this.srfComboBox.Items.Add("2,5 Kompetente bergarter, lave spenninger");
			this.srfComboBox.Items.Add("1 Kompetente bergarter, middels høye spenninger");
			this.srfComboBox.Items.Add("Kompetente bergarter, høye spenninger");
			this.srfComboBox.Items.Add("Kompetente bergarter, moderat avskalling");
			this.srfComboBox.Items.Add("Kompetente bergarter, avskalling og bergslag");
			this.srfComboBox.Items.Add("Kompetente bergarter, intens bergslag");
			this.srfComboBox.Items.Add("Moderat tyteberg");
			this.srfComboBox.Items.Add("Intenst tyteberg");
			this.srfComboBox.Items.Add("Moderat svellende");
			this.srfComboBox.Items.Add("Intenst svellende");
			this.srfComboBox.Location = new System.Drawing.Point(32, 144);
			this.srfComboBox.Name = "srfComboBox";
			this.srfComboBox.Size = new System.Drawing.Size(120, 20);
			this.srfComboBox.TabIndex = 15;
			this.srfComboBox.LostFocus += new System.EventHandler(this.srfComboBox_LostFocus);
			this.srfComboBox.SelectedIndexChanged += new System.EventHandler(this.srfComboBox_SelectedIndexChanged);
			this.srfComboBox.GotFocus += new System.EventHandler(this.srfComboBox_GotFocus);
			// 
			// srfLabel
			// 
			this.srfLabel.ForeColor = System.Drawing.Color.Red;
			this.srfLabel.Location = new System.Drawing.Point(0, 152);
			this.srfLabel.Name = "srfLabel";
			this.srfLabel.Size = new System.Drawing.Size(32, 20);
			this.srfLabel.Text = "SRF";
			// 
			// jwComboBox
			// 
			this.jwComboBox.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular);
			this.jwComboBox.Items.Add("1 Tørre bergrom eller minimal innlekkasje");
			this.jwComboBox.Items.Add("0,66 Middels innlekasje");
			this.jwComboBox.Items.Add("0,5 Stor innlekasje, sprekker uten fylling");
			this.jwComboBox.Items.Add("0,3 Stor innlekasje, fylte sprekker");
			this.jwComboBox.Items.Add("Meget stor innlekasje");
			this.jwComboBox.Location = new System.Drawing.Point(32, 120);
			this.jwComboBox.Name = "jwComboBox";
			this.jwComboBox.Size = new System.Drawing.Size(120, 20);
			this.jwComboBox.TabIndex = 17;
			this.jwComboBox.LostFocus += new System.EventHandler(this.jwComboBox_LostFocus);
			this.jwComboBox.SelectedIndexChanged += new System.EventHandler(this.jwComboBox_SelectedIndexChanged);
			this.jwComboBox.GotFocus += new System.EventHandler(this.jwComboBox_GotFocus);
			// 
			// jwLabel
			// 
			this.jwLabel.ForeColor = System.Drawing.Color.Red;
			this.jwLabel.Location = new System.Drawing.Point(0, 128);
			this.jwLabel.Name = "jwLabel";
			this.jwLabel.Size = new System.Drawing.Size(32, 24);
			this.jwLabel.Text = "Jw";
			// 
			// jaComboBox
			// 
			this.jaComboBox.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular);
			this.jaComboBox.Items.Add("0,75 Sammenvokste sprekker med hard uoppløselig, impermeabel fylling, bergkontakt");
			this.jaComboBox.Items.Add("1 Uomvandlede sprekkeflater, bergkontakt");
			this.jaComboBox.Items.Add("2 Svakt omvandlede sprekkeflater, uoppbløtelig mineralbelegg, bergkontakt");
			this.jaComboBox.Items.Add("3 Siltig eller sandig sprekkemateriale, bergkontakt");
			this.jaComboBox.Items.Add("4 Oppbløtelig leire eller leirbelegg med lav friksjon, bergkontakt");
			this.jaComboBox.Items.Add("4 Sandige partikler, leirfritt, oppknust sprekkemateriale. Noe bergkontakt");
			this.jaComboBox.Items.Add("8 Middels eller lav overkonsolidering, oppbløtelig sprekkefylling av leirmateriale. Ingen bergkontakt");
			this.jaComboBox.Items.Add("6 Sterkt overkonsolidert uoppbløtelig leirfylling. Noe bergkontakt");
			this.jaComboBox.Items.Add("Harde kohesive materialer. Ingen bergkontakt");
			this.jaComboBox.Items.Add("8 Myke kohesive materialer. Noe bergkontakt");
			this.jaComboBox.Items.Add("12 Myke kohesive materialer. Ingen bergkontakt");
			this.jaComboBox.Items.Add("Svellende leirmaterialer. Noe bergkontakt");
			this.jaComboBox.Items.Add("Svellende leirmaterialer. Ingen bergkontakt");
			this.jaComboBox.Location = new System.Drawing.Point(32, 96);
			this.jaComboBox.Name = "jaComboBox";
			this.jaComboBox.Size = new System.Drawing.Size(120, 20);
			this.jaComboBox.TabIndex = 19;
			this.jaComboBox.LostFocus += new System.EventHandler(this.jaComboBox_LostFocus);
			this.jaComboBox.SelectedIndexChanged += new System.EventHandler(this.jaComboBox_SelectedIndexChanged);
			this.jaComboBox.GotFocus += new System.EventHandler(this.jaComboBox_GotFocus);
			// 
			// jaLabel
			// 
			this.jaLabel.ForeColor = System.Drawing.Color.Red;
			this.jaLabel.Location = new System.Drawing.Point(0, 104);
			this.jaLabel.Name = "jaLabel";
			this.jaLabel.Size = new System.Drawing.Size(32, 20);
			this.jaLabel.Text = "Ja";
			// 
			// jrComboBox
			// 
			this.jrComboBox.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular);
			this.jrComboBox.Items.Add("4 Diskontinuerlige");
			this.jrComboBox.Items.Add("3 Ru eller irregulære, bølgete");
			this.jrComboBox.Items.Add("2 Glatte bølgete");
			this.jrComboBox.Items.Add("1,5 Glidespeil bølgete");
			this.jrComboBox.Items.Add("1,5 Ru eller irregulære, plane");
			this.jrComboBox.Items.Add("1,0 Glatte, plane");
			this.jrComboBox.Items.Add("0,5 Glidespeil, plane");
			this.jrComboBox.Items.Add("1,0 Leirfylling");
			this.jrComboBox.Items.Add("1,0 Sandfylling");
			this.jrComboBox.Location = new System.Drawing.Point(32, 72);
			this.jrComboBox.Name = "jrComboBox";
			this.jrComboBox.Size = new System.Drawing.Size(120, 20);
			this.jrComboBox.TabIndex = 21;
			this.jrComboBox.LostFocus += new System.EventHandler(this.jrComboBox_LostFocus);
			this.jrComboBox.SelectedIndexChanged += new System.EventHandler(this.jrComboBox_SelectedIndexChanged);
			this.jrComboBox.GotFocus += new System.EventHandler(this.jrComboBox_GotFocus);
			// 
			// jrLabel
			// 
			this.jrLabel.ForeColor = System.Drawing.Color.Red;
			this.jrLabel.Location = new System.Drawing.Point(0, 80);
			this.jrLabel.Name = "jrLabel";
			this.jrLabel.Size = new System.Drawing.Size(32, 20);
			this.jrLabel.Text = "Jr";
			// 
			// jnComboBox
			// 
			this.jnComboBox.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular);
			this.jnComboBox.Items.Add("0,5 Ingen");
			this.jnComboBox.Items.Add("0,75 Tilfeldig");
			this.jnComboBox.Items.Add("1 Tilfeldig");
			this.jnComboBox.Items.Add("2 Ett");
			this.jnComboBox.Items.Add("3 Ett + tilfeldig");
			this.jnComboBox.Items.Add("4 To");
			this.jnComboBox.Items.Add("6 To + tilfeldig");
			this.jnComboBox.Items.Add("9 Tre");
			this.jnComboBox.Items.Add("12 Tre + tilfeldig");
			this.jnComboBox.Items.Add("15 Sterkt oppsprukket");
			this.jnComboBox.Items.Add("20 Nærmest som jordmateriale");
			this.jnComboBox.Location = new System.Drawing.Point(32, 48);
			this.jnComboBox.Name = "jnComboBox";
			this.jnComboBox.Size = new System.Drawing.Size(120, 20);
			this.jnComboBox.TabIndex = 23;
			this.jnComboBox.LostFocus += new System.EventHandler(this.jnComboBox_LostFocus);
			this.jnComboBox.SelectedIndexChanged += new System.EventHandler(this.jnComboBox_SelectedIndexChanged);
			this.jnComboBox.GotFocus += new System.EventHandler(this.jnComboBox_GotFocus);
			// 
			// jnLabel
			// 
			this.jnLabel.ForeColor = System.Drawing.Color.Red;
			this.jnLabel.Location = new System.Drawing.Point(0, 56);
			this.jnLabel.Name = "jnLabel";
			this.jnLabel.Size = new System.Drawing.Size(32, 20);
			this.jnLabel.Text = "Jn";
			// 
			// rockTabPage
			// 
			this.rockTabPage.BackColor = System.Drawing.Color.PowderBlue;
			this.rockTabPage.Controls.Add(this.undoButton);
			this.rockTabPage.Controls.Add(this.addButton);
			this.rockTabPage.Controls.Add(this.weatheringRadioButton);
			this.rockTabPage.Controls.Add(this.grainSizeRadioButton);
			this.rockTabPage.Controls.Add(this.strengthRadioButton);
			this.rockTabPage.Controls.Add(this.colorRadioButton);
			this.rockTabPage.Controls.Add(this.structureRadioButton);
			this.rockTabPage.Controls.Add(this.typeRadioButton);
			this.rockTabPage.Controls.Add(this.rockLabel);
			this.rockTabPage.Controls.Add(this.rockNotesTextBox);
			this.rockTabPage.Controls.Add(this.watheringDegreeComboBox);
			this.rockTabPage.Controls.Add(this.watheringDegreeLabel);
			this.rockTabPage.Controls.Add(this.strengthComboBox);
			this.rockTabPage.Controls.Add(this.strengthLabel);
			this.rockTabPage.Controls.Add(this.grainSizeComboBox);
			this.rockTabPage.Controls.Add(this.sizeLabel);
			this.rockTabPage.Controls.Add(this.colorComboBox);
			this.rockTabPage.Controls.Add(this.colorLabel);
			this.rockTabPage.Controls.Add(this.typeComboBox);
			this.rockTabPage.Controls.Add(this.rockStructureLabe);
			this.rockTabPage.Controls.Add(this.structureComboBox);
			this.rockTabPage.Controls.Add(this.rockTypeLabel);
			this.rockTabPage.Controls.Add(this.rockNotesLabel);
			this.rockTabPage.Location = new System.Drawing.Point(0, 0);
			this.rockTabPage.Name = "rockTabPage";
			this.rockTabPage.Size = new System.Drawing.Size(250, 246);
			this.rockTabPage.Text = "Rock";
			// 
			// undoButton
			// 
			this.undoButton.Location = new System.Drawing.Point(128, 216);
			this.undoButton.Name = "undoButton";
			this.undoButton.Size = new System.Drawing.Size(48, 20);
			this.undoButton.TabIndex = 0;
			this.undoButton.Text = "undo";
			this.undoButton.Click += new System.EventHandler(this.undoButton_Click);
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(56, 216);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(48, 20);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// weatheringRadioButton
			// 
			this.weatheringRadioButton.Location = new System.Drawing.Point(88, 192);
			this.weatheringRadioButton.Name = "weatheringRadioButton";
			this.weatheringRadioButton.Size = new System.Drawing.Size(16, 20);
			this.weatheringRadioButton.TabIndex = 2;
			// 
			// grainSizeRadioButton
			// 
			this.grainSizeRadioButton.Location = new System.Drawing.Point(88, 168);
			this.grainSizeRadioButton.Name = "grainSizeRadioButton";
			this.grainSizeRadioButton.Size = new System.Drawing.Size(16, 20);
			this.grainSizeRadioButton.TabIndex = 3;
			// 
			// strengthRadioButton
			// 
			this.strengthRadioButton.Location = new System.Drawing.Point(88, 144);
			this.strengthRadioButton.Name = "strengthRadioButton";
			this.strengthRadioButton.Size = new System.Drawing.Size(16, 20);
			this.strengthRadioButton.TabIndex = 4;
			// 
			// colorRadioButton
			// 
			this.colorRadioButton.Location = new System.Drawing.Point(88, 120);
			this.colorRadioButton.Name = "colorRadioButton";
			this.colorRadioButton.Size = new System.Drawing.Size(16, 20);
			this.colorRadioButton.TabIndex = 5;
			// 
			// structureRadioButton
			// 
			this.structureRadioButton.Location = new System.Drawing.Point(88, 96);
			this.structureRadioButton.Name = "structureRadioButton";
			this.structureRadioButton.Size = new System.Drawing.Size(16, 20);
			this.structureRadioButton.TabIndex = 6;
			// 
			// typeRadioButton
			// 
			this.typeRadioButton.Location = new System.Drawing.Point(88, 72);
			this.typeRadioButton.Name = "typeRadioButton";
			this.typeRadioButton.Size = new System.Drawing.Size(16, 20);
			this.typeRadioButton.TabIndex = 7;
			// 
			// rockLabel
			// 
			this.rockLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.rockLabel.Location = new System.Drawing.Point(8, 8);
			this.rockLabel.Name = "rockLabel";
			this.rockLabel.Size = new System.Drawing.Size(240, 14);
			// 
			// rockNotesTextBox
			// 
			this.rockNotesTextBox.Location = new System.Drawing.Point(64, 24);
			this.rockNotesTextBox.Multiline = true;
			this.rockNotesTextBox.Name = "rockNotesTextBox";
			this.rockNotesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.rockNotesTextBox.Size = new System.Drawing.Size(168, 40);
			this.rockNotesTextBox.TabIndex = 9;
			// 
			// watheringDegreeComboBox
			// 
			this.watheringDegreeComboBox.Items.Add("******************************");
			this.watheringDegreeComboBox.Items.Add("Friskt");
			this.watheringDegreeComboBox.Items.Add("Noe forvitret");
			this.watheringDegreeComboBox.Items.Add("Moderat forvitret");
			this.watheringDegreeComboBox.Items.Add("Meget forvitret");
			this.watheringDegreeComboBox.Items.Add("Totalt forvitret");
			this.watheringDegreeComboBox.Location = new System.Drawing.Point(104, 192);
			this.watheringDegreeComboBox.Name = "watheringDegreeComboBox";
			this.watheringDegreeComboBox.Size = new System.Drawing.Size(128, 22);
			this.watheringDegreeComboBox.TabIndex = 10;
			this.watheringDegreeComboBox.SelectedIndexChanged += new System.EventHandler(this.watheringDegreeComboBox_SelectedIndexChanged);
			// 
			// watheringDegreeLabel
			// 
			this.watheringDegreeLabel.Location = new System.Drawing.Point(8, 192);
			this.watheringDegreeLabel.Name = "watheringDegreeLabel";
			this.watheringDegreeLabel.Size = new System.Drawing.Size(88, 32);
			this.watheringDegreeLabel.Text = "Weathering Degree";
			// 
			// strengthComboBox
			// 
			this.strengthComboBox.Items.Add("**********************");
			this.strengthComboBox.Items.Add("Løsmasse");
			this.strengthComboBox.Items.Add("Ekstremt svak");
			this.strengthComboBox.Items.Add("Veldig svak");
			this.strengthComboBox.Items.Add("Svak");
			this.strengthComboBox.Items.Add("Moderat sterk");
			this.strengthComboBox.Items.Add("Sterk");
			this.strengthComboBox.Items.Add("Veldig sterk");
			this.strengthComboBox.Items.Add("Ekstremt sterk");
			this.strengthComboBox.Location = new System.Drawing.Point(104, 144);
			this.strengthComboBox.Name = "strengthComboBox";
			this.strengthComboBox.Size = new System.Drawing.Size(128, 22);
			this.strengthComboBox.TabIndex = 12;
			this.strengthComboBox.SelectedIndexChanged += new System.EventHandler(this.strengthComboBox_SelectedIndexChanged);
			// 
			// strengthLabel
			// 
			this.strengthLabel.Location = new System.Drawing.Point(8, 144);
			this.strengthLabel.Name = "strengthLabel";
			this.strengthLabel.Size = new System.Drawing.Size(64, 20);
			this.strengthLabel.Text = "Strength";
			// 
			// grainSizeComboBox
			// 
			this.grainSizeComboBox.Items.Add("*************************");
			this.grainSizeComboBox.Items.Add("Veldig finkornig");
			this.grainSizeComboBox.Items.Add("Finkornig");
			this.grainSizeComboBox.Items.Add("Medium kornet");
			this.grainSizeComboBox.Items.Add("Grovkornet");
			this.grainSizeComboBox.Items.Add("Veldig grovkornet");
			this.grainSizeComboBox.Location = new System.Drawing.Point(104, 168);
			this.grainSizeComboBox.Name = "grainSizeComboBox";
			this.grainSizeComboBox.Size = new System.Drawing.Size(128, 22);
			this.grainSizeComboBox.TabIndex = 14;
			this.grainSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.grainSizeComboBox_SelectedIndexChanged);
			// 
			// sizeLabel
			// 
			this.sizeLabel.Location = new System.Drawing.Point(8, 168);
			this.sizeLabel.Name = "sizeLabel";
			this.sizeLabel.Size = new System.Drawing.Size(64, 20);
			this.sizeLabel.Text = "Grain Size";
			// 
			// colorComboBox
			// 
			this.colorComboBox.Items.Add("************");
			this.colorComboBox.Items.Add("Mørk");
			this.colorComboBox.Items.Add("Medium");
			this.colorComboBox.Items.Add("Lys");
			this.colorComboBox.Items.Add("Hvitaktig");
			this.colorComboBox.Items.Add("Gråaktig");
			this.colorComboBox.Items.Add("Svart");
			this.colorComboBox.Items.Add("Rødlig");
			this.colorComboBox.Items.Add("Grønnlig");
			this.colorComboBox.Items.Add("Brunaktig");
			this.colorComboBox.Items.Add("Blålig");
			this.colorComboBox.Items.Add("Lyserød");
			this.colorComboBox.Location = new System.Drawing.Point(104, 120);
			this.colorComboBox.Name = "colorComboBox";
			this.colorComboBox.Size = new System.Drawing.Size(128, 22);
			this.colorComboBox.TabIndex = 16;
			this.colorComboBox.SelectedIndexChanged += new System.EventHandler(this.colorComboBox_SelectedIndexChanged);
			// 
			// colorLabel
			// 
			this.colorLabel.Location = new System.Drawing.Point(8, 120);
			this.colorLabel.Name = "colorLabel";
			this.colorLabel.Size = new System.Drawing.Size(64, 20);
			this.colorLabel.Text = "Rock Color";
			// 
			// typeComboBox
			// 
			this.typeComboBox.Items.Add("**************************************");
			this.typeComboBox.Items.Add(".........Løsmasser..............");
			this.typeComboBox.Items.Add("Fylling");
			this.typeComboBox.Items.Add("Blokker");
			this.typeComboBox.Items.Add("Grus");
			this.typeComboBox.Items.Add("Sand");
			this.typeComboBox.Items.Add("Silt");
			this.typeComboBox.Items.Add("Leire");
			this.typeComboBox.Items.Add("Torv");
			this.typeComboBox.Items.Add("Siltig sand");
			this.typeComboBox.Items.Add("....Sedimentære bergarter.........");
			this.typeComboBox.Items.Add("Alunskifer");
			this.typeComboBox.Items.Add("Arkose");
			this.typeComboBox.Items.Add("Brekksje");
			this.typeComboBox.Items.Add("Kritt");
			this.typeComboBox.Items.Add("Konglomerat");
			this.typeComboBox.Items.Add("Dolomitt");
			this.typeComboBox.Items.Add("Gråvakke");
			this.typeComboBox.Items.Add("Gips");
			this.typeComboBox.Items.Add("Kalkstein");
			this.typeComboBox.Items.Add("Marmor");
			this.typeComboBox.Items.Add("Leirstein");
			this.typeComboBox.Items.Add("Vulkansk aske");
			this.typeComboBox.Items.Add("Steinsalt");
			this.typeComboBox.Items.Add("Sandstein");
			this.typeComboBox.Items.Add("Skifer");
			this.typeComboBox.Items.Add("Siltstein");
			this.typeComboBox.Items.Add(".....Metamorfe bergarter.......");
			this.typeComboBox.Items.Add("Amfibolitt");
			this.typeComboBox.Items.Add("Arkositt");
			this.typeComboBox.Items.Add("Gneis");
			this.typeComboBox.Items.Add("Grønnskifer");
			this.typeComboBox.Items.Add("Grønnstein");
			this.typeComboBox.Items.Add("Marmor");
			this.typeComboBox.Items.Add("Glimmerskifer");
			this.typeComboBox.Items.Add("Migmatitt");
			this.typeComboBox.Items.Add("Granulitt");
			this.typeComboBox.Items.Add("Fylitt");
			this.typeComboBox.Items.Add("Kvartsitt");
			this.typeComboBox.Items.Add("Serpentinitt");
			this.typeComboBox.Items.Add("Kleberstein");
			this.typeComboBox.Items.Add("Talk");
			this.typeComboBox.Items.Add("....Vulkanske bergarter......");
			this.typeComboBox.Items.Add("Andesitt");
			this.typeComboBox.Items.Add("Anortositt");
			this.typeComboBox.Items.Add("Basalt");
			this.typeComboBox.Items.Add("Dasitt");
			this.typeComboBox.Items.Add("Dioritt");
			this.typeComboBox.Items.Add("Doleritt");
			this.typeComboBox.Items.Add("Dunitt");
			this.typeComboBox.Items.Add("Gabbro");
			this.typeComboBox.Items.Add("Granitt");
			this.typeComboBox.Items.Add("Granodioritt");
			this.typeComboBox.Items.Add("Lava");
			this.typeComboBox.Items.Add("Monzonitt");
			this.typeComboBox.Items.Add("Perioditt");
			this.typeComboBox.Items.Add("Ryolitt");
			this.typeComboBox.Items.Add("Syenitt");
			this.typeComboBox.Items.Add("Tuff");
			this.typeComboBox.Items.Add("Ultrabasisk lava");
			this.typeComboBox.Location = new System.Drawing.Point(104, 72);
			this.typeComboBox.Name = "typeComboBox";
			this.typeComboBox.Size = new System.Drawing.Size(128, 22);
			this.typeComboBox.TabIndex = 18;
			this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
			// 
			// rockStructureLabe
			// 
			this.rockStructureLabe.Location = new System.Drawing.Point(8, 96);
			this.rockStructureLabe.Name = "rockStructureLabe";
			this.rockStructureLabe.Size = new System.Drawing.Size(96, 20);
			this.rockStructureLabe.Text = "Rock Structure";
			// 
			// structureComboBox
			// 
			this.structureComboBox.Items.Add("********************");
			this.structureComboBox.Items.Add("Sedimentert,lagdelt");
			this.structureComboBox.Items.Add("Skifrig");
			this.structureComboBox.Items.Add("Foliert");
			this.structureComboBox.Items.Add("Homogen");
			this.structureComboBox.Items.Add("Stripet");
			this.structureComboBox.Items.Add("Året");
			this.structureComboBox.Items.Add("Båndet");
			this.structureComboBox.Items.Add("Lagdelt");
			this.structureComboBox.Items.Add("Foldet");
			this.structureComboBox.Items.Add("Porøs");
			this.structureComboBox.Location = new System.Drawing.Point(104, 96);
			this.structureComboBox.Name = "structureComboBox";
			this.structureComboBox.Size = new System.Drawing.Size(128, 22);
			this.structureComboBox.TabIndex = 20;
			this.structureComboBox.SelectedIndexChanged += new System.EventHandler(this.structureComboBox_SelectedIndexChanged);
			// 
			// rockTypeLabel
			// 
			this.rockTypeLabel.Location = new System.Drawing.Point(8, 72);
			this.rockTypeLabel.Name = "rockTypeLabel";
			this.rockTypeLabel.Size = new System.Drawing.Size(64, 20);
			this.rockTypeLabel.Text = "Rock Type";
			// 
			// rockNotesLabel
			// 
			this.rockNotesLabel.Location = new System.Drawing.Point(8, 32);
			this.rockNotesLabel.Name = "rockNotesLabel";
			this.rockNotesLabel.Size = new System.Drawing.Size(64, 20);
			this.rockNotesLabel.Text = "Notes";
			// 
			// photoPage
			// 
			this.photoPage.BackColor = System.Drawing.Color.PowderBlue;
			this.photoPage.Controls.Add(this.photoLabel);
			this.photoPage.Controls.Add(this.photoNameTextBox);
			this.photoPage.Controls.Add(this.photoNameLabel);
			this.photoPage.Location = new System.Drawing.Point(0, 0);
			this.photoPage.Name = "photoPage";
			this.photoPage.Size = new System.Drawing.Size(250, 246);
			this.photoPage.Text = "Photo";
			// 
			// photoLabel
			// 
			this.photoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.photoLabel.Location = new System.Drawing.Point(8, 8);
			this.photoLabel.Name = "photoLabel";
			this.photoLabel.Size = new System.Drawing.Size(232, 20);
			this.photoLabel.Text = "Photo belongs to Coordinates:";
			this.photoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// photoNameTextBox
			// 
			this.photoNameTextBox.Location = new System.Drawing.Point(8, 104);
			this.photoNameTextBox.Name = "photoNameTextBox";
			this.photoNameTextBox.Size = new System.Drawing.Size(192, 21);
			this.photoNameTextBox.TabIndex = 1;
			this.photoNameTextBox.TextChanged += new System.EventHandler(this.photoNameTextBox_TextChanged);
			// 
			// photoNameLabel
			// 
			this.photoNameLabel.ForeColor = System.Drawing.Color.Red;
			this.photoNameLabel.Location = new System.Drawing.Point(8, 80);
			this.photoNameLabel.Name = "photoNameLabel";
			this.photoNameLabel.Size = new System.Drawing.Size(112, 24);
			this.photoNameLabel.Text = "Photo Name";
			// 
			// rqdCalculatorPage
			// 
			this.rqdCalculatorPage.BackColor = System.Drawing.Color.PowderBlue;
			this.rqdCalculatorPage.Controls.Add(this.spacing4ComboBox);
			this.rqdCalculatorPage.Controls.Add(this.spacing3ComboBox);
			this.rqdCalculatorPage.Controls.Add(this.spacing2ComboBox);
			this.rqdCalculatorPage.Controls.Add(this.spacing1ComboBox);
			this.rqdCalculatorPage.Controls.Add(this.randomJointComboBox);
			this.rqdCalculatorPage.Controls.Add(this.jointSetComboBox);
			this.rqdCalculatorPage.Controls.Add(this.calculateRQDBbutton);
			this.rqdCalculatorPage.Controls.Add(this.spacing4Label);
			this.rqdCalculatorPage.Controls.Add(this.spacing3Label);
			this.rqdCalculatorPage.Controls.Add(this.spacing2Label);
			this.rqdCalculatorPage.Controls.Add(this.spacing1Label);
			this.rqdCalculatorPage.Controls.Add(this.randomJointLabel);
			this.rqdCalculatorPage.Controls.Add(this.jointSetLabel);
			this.rqdCalculatorPage.Location = new System.Drawing.Point(0, 0);
			this.rqdCalculatorPage.Name = "rqdCalculatorPage";
			this.rqdCalculatorPage.Size = new System.Drawing.Size(250, 246);
			this.rqdCalculatorPage.Text = "RQD Calculator";
			// 
			// spacing4ComboBox
			// 
			this.spacing4ComboBox.Items.Add("0.1");
			this.spacing4ComboBox.Items.Add("0.2");
			this.spacing4ComboBox.Items.Add("0.3");
			this.spacing4ComboBox.Items.Add("0.4");
			this.spacing4ComboBox.Items.Add("0.5");
			this.spacing4ComboBox.Items.Add("0.6");
			this.spacing4ComboBox.Items.Add("0.7");
			this.spacing4ComboBox.Items.Add("0.8");
			this.spacing4ComboBox.Items.Add("0.9");
			this.spacing4ComboBox.Items.Add("1");
			this.spacing4ComboBox.Items.Add("1.5");
			this.spacing4ComboBox.Items.Add("2");
			this.spacing4ComboBox.Location = new System.Drawing.Point(152, 144);
			this.spacing4ComboBox.Name = "spacing4ComboBox";
			this.spacing4ComboBox.Size = new System.Drawing.Size(88, 22);
			this.spacing4ComboBox.TabIndex = 0;
			this.spacing4ComboBox.Visible = false;
			// 
			// spacing3ComboBox
			// 
			this.spacing3ComboBox.Items.Add("0.1");
			this.spacing3ComboBox.Items.Add("0.2");
			this.spacing3ComboBox.Items.Add("0.3");
			this.spacing3ComboBox.Items.Add("0.4");
			this.spacing3ComboBox.Items.Add("0.5");
			this.spacing3ComboBox.Items.Add("0.6");
			this.spacing3ComboBox.Items.Add("0.7");
			this.spacing3ComboBox.Items.Add("0.8");
			this.spacing3ComboBox.Items.Add("0.9");
			this.spacing3ComboBox.Items.Add("1");
			this.spacing3ComboBox.Items.Add("1.5");
			this.spacing3ComboBox.Items.Add("2");
			this.spacing3ComboBox.Location = new System.Drawing.Point(152, 120);
			this.spacing3ComboBox.Name = "spacing3ComboBox";
			this.spacing3ComboBox.Size = new System.Drawing.Size(88, 22);
			this.spacing3ComboBox.TabIndex = 1;
			this.spacing3ComboBox.Visible = false;
			// 
			// spacing2ComboBox
			// 
			this.spacing2ComboBox.Items.Add("0.1");
			this.spacing2ComboBox.Items.Add("0.2");
			this.spacing2ComboBox.Items.Add("0.3");
			this.spacing2ComboBox.Items.Add("0.4");
			this.spacing2ComboBox.Items.Add("0.5");
			this.spacing2ComboBox.Items.Add("0.6");
			this.spacing2ComboBox.Items.Add("0.7");
			this.spacing2ComboBox.Items.Add("0.8");
			this.spacing2ComboBox.Items.Add("0.9");
			this.spacing2ComboBox.Items.Add("1");
			this.spacing2ComboBox.Items.Add("1.5");
			this.spacing2ComboBox.Items.Add("2");
			this.spacing2ComboBox.Location = new System.Drawing.Point(152, 96);
			this.spacing2ComboBox.Name = "spacing2ComboBox";
			this.spacing2ComboBox.Size = new System.Drawing.Size(88, 22);
			this.spacing2ComboBox.TabIndex = 2;
			this.spacing2ComboBox.Visible = false;
			// 
			// spacing1ComboBox
			// 
			this.spacing1ComboBox.Items.Add("0.1");
			this.spacing1ComboBox.Items.Add("0.2");
			this.spacing1ComboBox.Items.Add("0.3");
			this.spacing1ComboBox.Items.Add("0.4");
			this.spacing1ComboBox.Items.Add("0.5");
			this.spacing1ComboBox.Items.Add("0.6");
			this.spacing1ComboBox.Items.Add("0.7");
			this.spacing1ComboBox.Items.Add("0.8");
			this.spacing1ComboBox.Items.Add("0.9");
			this.spacing1ComboBox.Items.Add("1");
			this.spacing1ComboBox.Items.Add("1.5");
			this.spacing1ComboBox.Items.Add("2");
			this.spacing1ComboBox.Location = new System.Drawing.Point(152, 72);
			this.spacing1ComboBox.Name = "spacing1ComboBox";
			this.spacing1ComboBox.Size = new System.Drawing.Size(88, 22);
			this.spacing1ComboBox.TabIndex = 3;
			this.spacing1ComboBox.Visible = false;
			// 
			// randomJointComboBox
			// 
			this.randomJointComboBox.Items.Add("1");
			this.randomJointComboBox.Items.Add("2");
			this.randomJointComboBox.Items.Add("3");
			this.randomJointComboBox.Items.Add("4");
			this.randomJointComboBox.Items.Add("5");
			this.randomJointComboBox.Items.Add("6");
			this.randomJointComboBox.Items.Add("7");
			this.randomJointComboBox.Items.Add("8");
			this.randomJointComboBox.Items.Add("9");
			this.randomJointComboBox.Items.Add("10");
			this.randomJointComboBox.Location = new System.Drawing.Point(152, 48);
			this.randomJointComboBox.Name = "randomJointComboBox";
			this.randomJointComboBox.Size = new System.Drawing.Size(88, 22);
			this.randomJointComboBox.TabIndex = 4;
			// 
			// jointSetComboBox
			// 
			this.jointSetComboBox.Items.Add("Ett sprekkesett");
			this.jointSetComboBox.Items.Add("To sprekkesett");
			this.jointSetComboBox.Items.Add("Tre sprekkesett");
			this.jointSetComboBox.Items.Add("Fire sprekkesett");
			this.jointSetComboBox.Location = new System.Drawing.Point(152, 24);
			this.jointSetComboBox.Name = "jointSetComboBox";
			this.jointSetComboBox.Size = new System.Drawing.Size(88, 22);
			this.jointSetComboBox.TabIndex = 5;
			this.jointSetComboBox.SelectedIndexChanged += new System.EventHandler(this.jointSetComboBox_SelectedIndexChanged);
			// 
			// calculateRQDBbutton
			// 
			this.calculateRQDBbutton.Location = new System.Drawing.Point(64, 184);
			this.calculateRQDBbutton.Name = "calculateRQDBbutton";
			this.calculateRQDBbutton.Size = new System.Drawing.Size(72, 20);
			this.calculateRQDBbutton.TabIndex = 6;
			this.calculateRQDBbutton.Text = "calculate";
			this.calculateRQDBbutton.Click += new System.EventHandler(this.calculateRQDBbutton_Click);
			// 
			// spacing4Label
			// 
			this.spacing4Label.ForeColor = System.Drawing.Color.Red;
			this.spacing4Label.Location = new System.Drawing.Point(8, 144);
			this.spacing4Label.Name = "spacing4Label";
			this.spacing4Label.Size = new System.Drawing.Size(88, 20);
			this.spacing4Label.Text = "Spacing Set 4";
			this.spacing4Label.Visible = false;
			// 
			// spacing3Label
			// 
			this.spacing3Label.ForeColor = System.Drawing.Color.Red;
			this.spacing3Label.Location = new System.Drawing.Point(8, 120);
			this.spacing3Label.Name = "spacing3Label";
			this.spacing3Label.Size = new System.Drawing.Size(88, 20);
			this.spacing3Label.Text = "Spacing Set 3";
			this.spacing3Label.Visible = false;
			// 
			// spacing2Label
			// 
			this.spacing2Label.ForeColor = System.Drawing.Color.Red;
			this.spacing2Label.Location = new System.Drawing.Point(8, 96);
			this.spacing2Label.Name = "spacing2Label";
			this.spacing2Label.Size = new System.Drawing.Size(88, 20);
			this.spacing2Label.Text = "Spacing Set 2";
			this.spacing2Label.Visible = false;
			// 
			// spacing1Label
			// 
			this.spacing1Label.ForeColor = System.Drawing.Color.Red;
			this.spacing1Label.Location = new System.Drawing.Point(8, 72);
			this.spacing1Label.Name = "spacing1Label";
			this.spacing1Label.Size = new System.Drawing.Size(88, 20);
			this.spacing1Label.Text = "Spacing Set 1";
			this.spacing1Label.Visible = false;
			// 
			// randomJointLabel
			// 
			this.randomJointLabel.ForeColor = System.Drawing.Color.Red;
			this.randomJointLabel.Location = new System.Drawing.Point(8, 48);
			this.randomJointLabel.Name = "randomJointLabel";
			this.randomJointLabel.Size = new System.Drawing.Size(136, 20);
			this.randomJointLabel.Text = "Nr. of Random Joints";
			// 
			// jointSetLabel
			// 
			this.jointSetLabel.ForeColor = System.Drawing.Color.Red;
			this.jointSetLabel.Location = new System.Drawing.Point(8, 24);
			this.jointSetLabel.Name = "jointSetLabel";
			this.jointSetLabel.Size = new System.Drawing.Size(136, 20);
			this.jointSetLabel.Text = "Nr. of Joint Sets:";
			// 
			// observationPage
			// 
			this.observationPage.BackColor = System.Drawing.Color.PowderBlue;
			this.observationPage.Controls.Add(this.obsTextBox);
			this.observationPage.Location = new System.Drawing.Point(0, 0);
			this.observationPage.Name = "observationPage";
			this.observationPage.Size = new System.Drawing.Size(250, 246);
			this.observationPage.Text = "Observation Details";
			// 
			// obsTextBox
			// 
			this.obsTextBox.Location = new System.Drawing.Point(8, 8);
			this.obsTextBox.Multiline = true;
			this.obsTextBox.Name = "obsTextBox";
			this.obsTextBox.ReadOnly = true;
			this.obsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.obsTextBox.Size = new System.Drawing.Size(216, 224);
			this.obsTextBox.TabIndex = 0;
			this.obsTextBox.Text = "No observation chosen";
			// 
			// obsColumnHeader
			// 
			this.obsColumnHeader.Text = "";
			this.obsColumnHeader.Width = 60;
			// 
			// toolBar
			// 
			this.toolBar.Buttons.Add(this.exitButton);
			this.toolBar.Buttons.Add(this.saveTunnelsButton);
			this.toolBar.Buttons.Add(this.drawButton);
			this.toolBar.Buttons.Add(this.toolButton);
			this.toolBar.Buttons.Add(this.selectButton);
			this.toolBar.Buttons.Add(this.saveButton);
			this.toolBar.Buttons.Add(this.updateButton);
			this.toolBar.Buttons.Add(this.eraseButton);
			this.toolBar.Buttons.Add(this.lastButton);
			this.toolBar.Buttons.Add(this.clearFormButton);
			this.toolBar.Buttons.Add(this.newButton);
			this.toolBar.Buttons.Add(this.undoButton1);
			this.toolBar.Buttons.Add(this.noteButton);
			this.toolBar.Buttons.Add(this.infoButton);
			this.toolBar.Buttons.Add(this.gridButton);
			this.toolBar.Buttons.Add(this.linetoolButton);
			this.toolBar.Buttons.Add(this.linetoolextendButton);
			this.toolBar.Buttons.Add(this.linetoolcutButton);
			this.toolBar.Buttons.Add(this.linetoolmovepointButton);
			this.toolBar.Buttons.Add(this.zoomButton);
			this.toolBar.ImageList = this.imageList1;
			this.toolBar.Name = "toolBar";
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// exitButton
			// 
			this.exitButton.ImageIndex = 20;
			// 
			// saveTunnelsButton
			// 
			this.saveTunnelsButton.ImageIndex = 0;
			this.saveTunnelsButton.Visible = false;
			// 
			// drawButton
			// 
			this.drawButton.ImageIndex = 16;
			this.drawButton.Visible = false;
			// 
			// toolButton
			// 
			this.toolButton.ImageIndex = 17;
			this.toolButton.Visible = false;
			// 
			// selectButton
			// 
			this.selectButton.ImageIndex = 15;
			this.selectButton.Visible = false;
			// 
			// saveButton
			// 
			this.saveButton.ImageIndex = 18;
			this.saveButton.Visible = false;
			// 
			// updateButton
			// 
			this.updateButton.ImageIndex = 1;
			this.updateButton.Visible = false;
			// 
			// eraseButton
			// 
			this.eraseButton.ImageIndex = 2;
			// 
			// lastButton
			// 
			this.lastButton.ImageIndex = 3;
			this.lastButton.Visible = false;
			// 
			// clearFormButton
			// 
			this.clearFormButton.ImageIndex = 6;
			this.clearFormButton.Visible = false;
			// 
			// newButton
			// 
			this.newButton.ImageIndex = 4;
			this.newButton.Visible = false;
			// 
			// undoButton1
			// 
			this.undoButton1.ImageIndex = 5;
			this.undoButton1.Visible = false;
			// 
			// noteButton
			// 
			this.noteButton.ImageIndex = 7;
			this.noteButton.Visible = false;
			// 
			// infoButton
			// 
			this.infoButton.ImageIndex = 8;
			this.infoButton.Visible = false;
			// 
			// gridButton
			// 
			this.gridButton.ImageIndex = 9;
			this.gridButton.Visible = false;
			// 
			// linetoolButton
			// 
			this.linetoolButton.ImageIndex = 19;
			this.linetoolButton.Visible = false;
			// 
			// linetoolextendButton
			// 
			this.linetoolextendButton.ImageIndex = 12;
			this.linetoolextendButton.Visible = false;
			// 
			// linetoolcutButton
			// 
			this.linetoolcutButton.ImageIndex = 13;
			this.linetoolcutButton.Visible = false;
			// 
			// linetoolmovepointButton
			// 
			this.linetoolmovepointButton.ImageIndex = 14;
			this.linetoolmovepointButton.Visible = false;
			// 
			// zoomButton
			// 
			this.zoomButton.ImageIndex = 10;
			this.zoomButton.Visible = false;
			// 
			// imageList1
			// 
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource15"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource16"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource17"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource18"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource19"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource20"))));
			// 
			// ChainageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.PowderBlue;
			this.ClientSize = new System.Drawing.Size(258, 289);
			this.ControlBox = false;
			this.Controls.Add(this.pages);
			this.Controls.Add(this.toolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ChainageForm";
			this.Text = "TunnDoc Geology";
			this.Deactivate += new System.EventHandler(this.ChainageForm_Deactivate);
			this.Load += new System.EventHandler(this.ChainageForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ChainageForm_Closing);
			this.pages.ResumeLayout(false);
			this.showTunnelsPage.ResumeLayout(false);
			this.tunnelDetailsPage.ResumeLayout(false);
			this.chainageDetailsPage.ResumeLayout(false);
			this.tunnelPage.ResumeLayout(false);
			this.drawingPage.ResumeLayout(false);
			this.chainagePage.ResumeLayout(false);
			this.valuesPage.ResumeLayout(false);
			this.rockTabPage.ResumeLayout(false);
			this.photoPage.ResumeLayout(false);
			this.rqdCalculatorPage.ResumeLayout(false);
			this.observationPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
