namespace TunnDoc_Manager
{
    partial class Main
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.menuProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRegistration = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRegistrationRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRegistrationUnregister = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRegistrationUnregisterThis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRegistrationUnregisterOther = new System.Windows.Forms.ToolStripMenuItem();
            this.tabProjectManagement = new System.Windows.Forms.TabControl();
            this.tabProjectData = new System.Windows.Forms.TabPage();
            this.rbtnMappingMethodQ = new System.Windows.Forms.RadioButton();
            this.lblProjectLocation = new System.Windows.Forms.Label();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.lblProjectID = new System.Windows.Forms.Label();
            this.txtProjectLocation = new System.Windows.Forms.TextBox();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.txtProjectID = new System.Windows.Forms.TextBox();
            this.tabTunnelData = new System.Windows.Forms.TabPage();
            this.txtscrollChainageFrom = new System.Windows.Forms.TextBox();
            this.txtscrollChainageTo = new System.Windows.Forms.TextBox();
            this.drawPanel = new System.Windows.Forms.Panel();
            this.txtTunnelID = new System.Windows.Forms.TextBox();
            this.cmdCancelCreateTunnel = new System.Windows.Forms.Button();
            this.cmdCreateTunnel = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.rbtnChematicTunnel = new System.Windows.Forms.RadioButton();
            this.rbtnTunnelGeometry = new System.Windows.Forms.RadioButton();
            this.cmbTunnelUsage = new System.Windows.Forms.ComboBox();
            this.txtRoofWidth = new System.Windows.Forms.TextBox();
            this.txtWallHeight = new System.Windows.Forms.TextBox();
            this.txtTunnelHeight = new System.Windows.Forms.TextBox();
            this.txtEndChainage = new System.Windows.Forms.TextBox();
            this.txtStartChainage = new System.Windows.Forms.TextBox();
            this.txtParentChainage = new System.Windows.Forms.TextBox();
            this.txtParentTunnel = new System.Windows.Forms.TextBox();
            this.lblTunnelUsage = new System.Windows.Forms.Label();
            this.lblEndChainage = new System.Windows.Forms.Label();
            this.lblStartChainage = new System.Windows.Forms.Label();
            this.lblRoofWidth = new System.Windows.Forms.Label();
            this.lblWallHeight = new System.Windows.Forms.Label();
            this.lblTunnelHeight = new System.Windows.Forms.Label();
            this.lblParentChainage = new System.Windows.Forms.Label();
            this.lblParentTunnel = new System.Windows.Forms.Label();
            this.dgwGeometry = new System.Windows.Forms.DataGridView();
            this.Chainage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.northing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.easting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lvl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rvl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextmenuTunnelGeometry = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextmenuTunnelGeometrySortAscending = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuTunnelGeometrySortDescending = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuTunnelGeometryDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTunnels = new System.Windows.Forms.Label();
            this.cmbTunnel = new System.Windows.Forms.ComboBox();
            this.tabRock = new System.Windows.Forms.TabPage();
            this.cmdCopyToGlobalList = new System.Windows.Forms.Button();
            this.txtNewRockItem = new System.Windows.Forms.TextBox();
            this.cmdDeleteFromRockGlobalList = new System.Windows.Forms.Button();
            this.cmdAddNew2RockGlobalList = new System.Windows.Forms.Button();
            this.cmdDeleteFromRockProjectList = new System.Windows.Forms.Button();
            this.cmdAddNew2RockProjectList = new System.Windows.Forms.Button();
            this.cmdAddAllToProjectRockList = new System.Windows.Forms.Button();
            this.cmdRemoveAllFromProjectRockList = new System.Windows.Forms.Button();
            this.cmdRemoveFromProjectRockList = new System.Windows.Forms.Button();
            this.cmdAddToProjectRockList = new System.Windows.Forms.Button();
            this.lstProjectRockList = new System.Windows.Forms.ListView();
            this.rbtnWeatheringDegree = new System.Windows.Forms.RadioButton();
            this.rbtnRockGrainSize = new System.Windows.Forms.RadioButton();
            this.rbtnRockStrength = new System.Windows.Forms.RadioButton();
            this.rbtnRockColor = new System.Windows.Forms.RadioButton();
            this.rbtnRockStructure = new System.Windows.Forms.RadioButton();
            this.rbtnRockType = new System.Windows.Forms.RadioButton();
            this.lblProjectList = new System.Windows.Forms.TextBox();
            this.lblGlobalList = new System.Windows.Forms.TextBox();
            this.lstGlobalRockList = new System.Windows.Forms.ListView();
            this.Value = new System.Windows.Forms.ColumnHeader();
            this.tabSecuring = new System.Windows.Forms.TabPage();
            this.tabSecuringDefine = new System.Windows.Forms.TabControl();
            this.tabSecuringClasses = new System.Windows.Forms.TabPage();
            this.drawPanelSecuringClasses = new System.Windows.Forms.Panel();
            this.dgwSecuringClasses = new System.Windows.Forms.DataGridView();
            this.Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qmin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qmax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuSecuringClasses = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuSecuringClassesDeleteClass = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSecuringClasses = new System.Windows.Forms.Label();
            this.tabSecuringEquipment = new System.Windows.Forms.TabPage();
            this.lblSecuringEquipmentV2 = new System.Windows.Forms.Label();
            this.cmbSequringEcuipmentV2 = new System.Windows.Forms.ComboBox();
            this.btnCancelNewSecuringEquipment = new System.Windows.Forms.Button();
            this.btnClearNewSecuringEquipment = new System.Windows.Forms.Button();
            this.btnAddNewSecuringEquipment = new System.Windows.Forms.Button();
            this.lblSecuringEquipmentV1 = new System.Windows.Forms.Label();
            this.txtSecuringEquipmentV1 = new System.Windows.Forms.TextBox();
            this.lblSecuringEquipmentDescription = new System.Windows.Forms.Label();
            this.txtSecuringEquipmentDescription = new System.Windows.Forms.TextBox();
            this.lblSecuringEquipmentName = new System.Windows.Forms.Label();
            this.txtSecuringEquipmentName = new System.Windows.Forms.TextBox();
            this.listInUse = new System.Windows.Forms.ListView();
            this.inUseEquipmentNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.inUseEquipmentDescriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.inUseEquipmentN1ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.listAvailable = new System.Windows.Forms.ListView();
            this.availableEquipmentNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.availableEquipmentDescriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.availableEquipmentN1ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.lblInUse = new System.Windows.Forms.Label();
            this.lblAvailable = new System.Windows.Forms.Label();
            this.btnDefineNew = new System.Windows.Forms.Button();
            this.btnNotUse = new System.Windows.Forms.Button();
            this.btnUse = new System.Windows.Forms.Button();
            this.rbtnNet = new System.Windows.Forms.RadioButton();
            this.rbtnBand = new System.Windows.Forms.RadioButton();
            this.rbtnConcrete = new System.Windows.Forms.RadioButton();
            this.rbtnBolt = new System.Windows.Forms.RadioButton();
            this.tabExport = new System.Windows.Forms.TabPage();
            this.tabExportManagement = new System.Windows.Forms.TabControl();
            this.tabExportJPG = new System.Windows.Forms.TabPage();
            this.cmdCreateJPG = new System.Windows.Forms.Button();
            this.tabExportPDF = new System.Windows.Forms.TabPage();
            this.cmbPaperSize = new System.Windows.Forms.ComboBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.txtScale = new System.Windows.Forms.TextBox();
            this.cmdCreatePDF = new System.Windows.Forms.Button();
            this.tabExportExcel = new System.Windows.Forms.TabPage();
            this.cmdCreateCSV = new System.Windows.Forms.Button();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.tabExportDXF = new System.Windows.Forms.TabPage();
            this.cmdCreateDXF = new System.Windows.Forms.Button();
            this.gbGeology = new System.Windows.Forms.GroupBox();
            this.gbGeologyText = new System.Windows.Forms.GroupBox();
            this.txtdy = new System.Windows.Forms.TextBox();
            this.txtCommentsHeight = new System.Windows.Forms.TextBox();
            this.txtRockDescriptionHeight = new System.Windows.Forms.TextBox();
            this.txtQheight = new System.Windows.Forms.TextBox();
            this.cmdDetails = new System.Windows.Forms.Button();
            this.lblOrder = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lbldy = new System.Windows.Forms.Label();
            this.lblLayerNameGeologyText = new System.Windows.Forms.Label();
            this.txtNameComments = new System.Windows.Forms.TextBox();
            this.txtNameRockDescription = new System.Windows.Forms.TextBox();
            this.txtNameQ = new System.Windows.Forms.TextBox();
            this.chkComments = new System.Windows.Forms.CheckBox();
            this.chkRockDescription = new System.Windows.Forms.CheckBox();
            this.chkQ = new System.Windows.Forms.CheckBox();
            this.gbGeologyDrawing = new System.Windows.Forms.GroupBox();
            this.chkSingleGeologyLayer = new System.Windows.Forms.CheckBox();
            this.lblLayerNameGeology = new System.Windows.Forms.Label();
            this.lblStrikeDip = new System.Windows.Forms.Label();
            this.lblZone = new System.Windows.Forms.Label();
            this.txtNameStrikeDip = new System.Windows.Forms.TextBox();
            this.txtNameZone = new System.Windows.Forms.TextBox();
            this.lblJoint = new System.Windows.Forms.Label();
            this.txtNameJoint = new System.Windows.Forms.TextBox();
            this.cmbTunnel2Export = new System.Windows.Forms.ComboBox();
            this.lblToChainage = new System.Windows.Forms.Label();
            this.lblFromChainage = new System.Windows.Forms.Label();
            this.txtToChainage = new System.Windows.Forms.TextBox();
            this.txtFromChainage = new System.Windows.Forms.TextBox();
            this.lblRockManagementNotImplemented = new System.Windows.Forms.Label();
            this.lblSecuringDisabled = new System.Windows.Forms.Label();
            this.menuMain.SuspendLayout();
            this.tabProjectManagement.SuspendLayout();
            this.tabProjectData.SuspendLayout();
            this.tabTunnelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwGeometry)).BeginInit();
            this.contextmenuTunnelGeometry.SuspendLayout();
            this.tabRock.SuspendLayout();
            this.tabSecuring.SuspendLayout();
            this.tabSecuringDefine.SuspendLayout();
            this.tabSecuringClasses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSecuringClasses)).BeginInit();
            this.contextMenuSecuringClasses.SuspendLayout();
            this.tabSecuringEquipment.SuspendLayout();
            this.tabExport.SuspendLayout();
            this.tabExportManagement.SuspendLayout();
            this.tabExportJPG.SuspendLayout();
            this.tabExportPDF.SuspendLayout();
            this.tabExportExcel.SuspendLayout();
            this.tabExportDXF.SuspendLayout();
            this.gbGeology.SuspendLayout();
            this.gbGeologyText.SuspendLayout();
            this.gbGeologyDrawing.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuProject,
            this.menuRegistration});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(918, 24);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuStrip1";
            // 
            // menuProject
            // 
            this.menuProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuProjectNew,
            this.menuProjectOpen,
            this.menuProjectSave,
            this.menuProjectSaveAs,
            this.menuProjectExit});
            this.menuProject.Name = "menuProject";
            this.menuProject.Size = new System.Drawing.Size(53, 20);
            this.menuProject.Text = "Project";
            // 
            // menuProjectNew
            // 
            this.menuProjectNew.Name = "menuProjectNew";
            this.menuProjectNew.Size = new System.Drawing.Size(136, 22);
            this.menuProjectNew.Text = "New";
            this.menuProjectNew.Click += new System.EventHandler(this.menuProjectNew_Click);
            // 
            // menuProjectOpen
            // 
            this.menuProjectOpen.Name = "menuProjectOpen";
            this.menuProjectOpen.Size = new System.Drawing.Size(136, 22);
            this.menuProjectOpen.Text = "Open";
            this.menuProjectOpen.Click += new System.EventHandler(this.menuProjectOpen_Click);
            // 
            // menuProjectSave
            // 
            this.menuProjectSave.Name = "menuProjectSave";
            this.menuProjectSave.Size = new System.Drawing.Size(136, 22);
            this.menuProjectSave.Text = "Save";
            this.menuProjectSave.Click += new System.EventHandler(this.menuProjectSave_Click);
            // 
            // menuProjectSaveAs
            // 
            this.menuProjectSaveAs.Name = "menuProjectSaveAs";
            this.menuProjectSaveAs.Size = new System.Drawing.Size(136, 22);
            this.menuProjectSaveAs.Text = "Save As...";
            this.menuProjectSaveAs.Click += new System.EventHandler(this.menuProjectSaveAs_Click);
            // 
            // menuProjectExit
            // 
            this.menuProjectExit.Name = "menuProjectExit";
            this.menuProjectExit.Size = new System.Drawing.Size(136, 22);
            this.menuProjectExit.Text = "Exit";
            this.menuProjectExit.Click += new System.EventHandler(this.menuProjectExit_Click);
            // 
            // menuRegistration
            // 
            this.menuRegistration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRegistrationRegister,
            this.menuRegistrationUnregister});
            this.menuRegistration.Name = "menuRegistration";
            this.menuRegistration.Size = new System.Drawing.Size(116, 20);
            this.menuRegistration.Text = "Export management";
            // 
            // menuRegistrationRegister
            // 
            this.menuRegistrationRegister.Name = "menuRegistrationRegister";
            this.menuRegistrationRegister.Size = new System.Drawing.Size(183, 22);
            this.menuRegistrationRegister.Text = "Enable Export utility";
            this.menuRegistrationRegister.Click += new System.EventHandler(this.menuRegistrationRegister_Click);
            // 
            // menuRegistrationUnregister
            // 
            this.menuRegistrationUnregister.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRegistrationUnregisterThis,
            this.menuRegistrationUnregisterOther});
            this.menuRegistrationUnregister.Name = "menuRegistrationUnregister";
            this.menuRegistrationUnregister.Size = new System.Drawing.Size(183, 22);
            this.menuRegistrationUnregister.Text = "Disable Export utility";
            // 
            // menuRegistrationUnregisterThis
            // 
            this.menuRegistrationUnregisterThis.Name = "menuRegistrationUnregisterThis";
            this.menuRegistrationUnregisterThis.Size = new System.Drawing.Size(161, 22);
            this.menuRegistrationUnregisterThis.Text = "This computer";
            this.menuRegistrationUnregisterThis.Click += new System.EventHandler(this.menuRegistrationUnregisterThis_Click);
            // 
            // menuRegistrationUnregisterOther
            // 
            this.menuRegistrationUnregisterOther.Name = "menuRegistrationUnregisterOther";
            this.menuRegistrationUnregisterOther.Size = new System.Drawing.Size(161, 22);
            this.menuRegistrationUnregisterOther.Text = "Other computer";
            this.menuRegistrationUnregisterOther.Click += new System.EventHandler(this.menuRegistrationUnregisterOther_Click);
            // 
            // tabProjectManagement
            // 
            this.tabProjectManagement.Controls.Add(this.tabProjectData);
            this.tabProjectManagement.Controls.Add(this.tabTunnelData);
            this.tabProjectManagement.Controls.Add(this.tabRock);
            this.tabProjectManagement.Controls.Add(this.tabSecuring);
            this.tabProjectManagement.Controls.Add(this.tabExport);
            this.tabProjectManagement.Location = new System.Drawing.Point(30, 27);
            this.tabProjectManagement.Name = "tabProjectManagement";
            this.tabProjectManagement.SelectedIndex = 0;
            this.tabProjectManagement.Size = new System.Drawing.Size(876, 510);
            this.tabProjectManagement.TabIndex = 1;
            this.tabProjectManagement.Click += new System.EventHandler(this.tabProjectManagement_Click);
            // 
            // tabProjectData
            // 
            this.tabProjectData.Controls.Add(this.rbtnMappingMethodQ);
            this.tabProjectData.Controls.Add(this.lblProjectLocation);
            this.tabProjectData.Controls.Add(this.lblProjectName);
            this.tabProjectData.Controls.Add(this.lblProjectID);
            this.tabProjectData.Controls.Add(this.txtProjectLocation);
            this.tabProjectData.Controls.Add(this.txtProjectName);
            this.tabProjectData.Controls.Add(this.txtProjectID);
            this.tabProjectData.Location = new System.Drawing.Point(4, 22);
            this.tabProjectData.Name = "tabProjectData";
            this.tabProjectData.Padding = new System.Windows.Forms.Padding(3);
            this.tabProjectData.Size = new System.Drawing.Size(868, 484);
            this.tabProjectData.TabIndex = 0;
            this.tabProjectData.Text = "Project data";
            this.tabProjectData.UseVisualStyleBackColor = true;
            // 
            // rbtnMappingMethodQ
            // 
            this.rbtnMappingMethodQ.AutoSize = true;
            this.rbtnMappingMethodQ.Checked = true;
            this.rbtnMappingMethodQ.Location = new System.Drawing.Point(292, 241);
            this.rbtnMappingMethodQ.Name = "rbtnMappingMethodQ";
            this.rbtnMappingMethodQ.Size = new System.Drawing.Size(62, 17);
            this.rbtnMappingMethodQ.TabIndex = 6;
            this.rbtnMappingMethodQ.TabStop = true;
            this.rbtnMappingMethodQ.Text = "Q-value";
            this.rbtnMappingMethodQ.UseVisualStyleBackColor = true;
            // 
            // lblProjectLocation
            // 
            this.lblProjectLocation.AutoSize = true;
            this.lblProjectLocation.Location = new System.Drawing.Point(220, 198);
            this.lblProjectLocation.Name = "lblProjectLocation";
            this.lblProjectLocation.Size = new System.Drawing.Size(48, 13);
            this.lblProjectLocation.TabIndex = 5;
            this.lblProjectLocation.Text = "Location";
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(219, 162);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(69, 13);
            this.lblProjectName.TabIndex = 4;
            this.lblProjectName.Text = "Project name";
            // 
            // lblProjectID
            // 
            this.lblProjectID.AutoSize = true;
            this.lblProjectID.Location = new System.Drawing.Point(220, 127);
            this.lblProjectID.Name = "lblProjectID";
            this.lblProjectID.Size = new System.Drawing.Size(54, 13);
            this.lblProjectID.TabIndex = 3;
            this.lblProjectID.Text = "Project ID";
            // 
            // txtProjectLocation
            // 
            this.txtProjectLocation.Location = new System.Drawing.Point(296, 191);
            this.txtProjectLocation.Name = "txtProjectLocation";
            this.txtProjectLocation.Size = new System.Drawing.Size(182, 20);
            this.txtProjectLocation.TabIndex = 2;
            this.txtProjectLocation.TextChanged += new System.EventHandler(this.txtProjectLocation_TextChanged);
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(296, 157);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(182, 20);
            this.txtProjectName.TabIndex = 1;
            this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
            // 
            // txtProjectID
            // 
            this.txtProjectID.Enabled = false;
            this.txtProjectID.Location = new System.Drawing.Point(295, 120);
            this.txtProjectID.Name = "txtProjectID";
            this.txtProjectID.Size = new System.Drawing.Size(183, 20);
            this.txtProjectID.TabIndex = 0;
            // 
            // tabTunnelData
            // 
            this.tabTunnelData.Controls.Add(this.txtscrollChainageFrom);
            this.tabTunnelData.Controls.Add(this.txtscrollChainageTo);
            this.tabTunnelData.Controls.Add(this.drawPanel);
            this.tabTunnelData.Controls.Add(this.txtTunnelID);
            this.tabTunnelData.Controls.Add(this.cmdCancelCreateTunnel);
            this.tabTunnelData.Controls.Add(this.cmdCreateTunnel);
            this.tabTunnelData.Controls.Add(this.cmdDelete);
            this.tabTunnelData.Controls.Add(this.cmdNew);
            this.tabTunnelData.Controls.Add(this.rbtnChematicTunnel);
            this.tabTunnelData.Controls.Add(this.rbtnTunnelGeometry);
            this.tabTunnelData.Controls.Add(this.cmbTunnelUsage);
            this.tabTunnelData.Controls.Add(this.txtRoofWidth);
            this.tabTunnelData.Controls.Add(this.txtWallHeight);
            this.tabTunnelData.Controls.Add(this.txtTunnelHeight);
            this.tabTunnelData.Controls.Add(this.txtEndChainage);
            this.tabTunnelData.Controls.Add(this.txtStartChainage);
            this.tabTunnelData.Controls.Add(this.txtParentChainage);
            this.tabTunnelData.Controls.Add(this.txtParentTunnel);
            this.tabTunnelData.Controls.Add(this.lblTunnelUsage);
            this.tabTunnelData.Controls.Add(this.lblEndChainage);
            this.tabTunnelData.Controls.Add(this.lblStartChainage);
            this.tabTunnelData.Controls.Add(this.lblRoofWidth);
            this.tabTunnelData.Controls.Add(this.lblWallHeight);
            this.tabTunnelData.Controls.Add(this.lblTunnelHeight);
            this.tabTunnelData.Controls.Add(this.lblParentChainage);
            this.tabTunnelData.Controls.Add(this.lblParentTunnel);
            this.tabTunnelData.Controls.Add(this.dgwGeometry);
            this.tabTunnelData.Controls.Add(this.lblTunnels);
            this.tabTunnelData.Controls.Add(this.cmbTunnel);
            this.tabTunnelData.Location = new System.Drawing.Point(4, 22);
            this.tabTunnelData.Name = "tabTunnelData";
            this.tabTunnelData.Padding = new System.Windows.Forms.Padding(3);
            this.tabTunnelData.Size = new System.Drawing.Size(868, 484);
            this.tabTunnelData.TabIndex = 1;
            this.tabTunnelData.Text = "Tunnels";
            this.tabTunnelData.UseVisualStyleBackColor = true;
            // 
            // txtscrollChainageFrom
            // 
            this.txtscrollChainageFrom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtscrollChainageFrom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtscrollChainageFrom.Enabled = false;
            this.txtscrollChainageFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtscrollChainageFrom.Location = new System.Drawing.Point(802, 422);
            this.txtscrollChainageFrom.Name = "txtscrollChainageFrom";
            this.txtscrollChainageFrom.Size = new System.Drawing.Size(64, 13);
            this.txtscrollChainageFrom.TabIndex = 32;
            // 
            // txtscrollChainageTo
            // 
            this.txtscrollChainageTo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtscrollChainageTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtscrollChainageTo.Enabled = false;
            this.txtscrollChainageTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtscrollChainageTo.Location = new System.Drawing.Point(804, 231);
            this.txtscrollChainageTo.Name = "txtscrollChainageTo";
            this.txtscrollChainageTo.Size = new System.Drawing.Size(63, 13);
            this.txtscrollChainageTo.TabIndex = 31;
            // 
            // drawPanel
            // 
            this.drawPanel.Location = new System.Drawing.Point(635, 241);
            this.drawPanel.Name = "drawPanel";
            this.drawPanel.Size = new System.Drawing.Size(163, 189);
            this.drawPanel.TabIndex = 30;
            this.drawPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.drawPanel_Paint);
            // 
            // txtTunnelID
            // 
            this.txtTunnelID.Location = new System.Drawing.Point(208, 20);
            this.txtTunnelID.Name = "txtTunnelID";
            this.txtTunnelID.Size = new System.Drawing.Size(285, 20);
            this.txtTunnelID.TabIndex = 26;
            this.txtTunnelID.TextChanged += new System.EventHandler(this.txtTunnelID_TextChanged);
            // 
            // cmdCancelCreateTunnel
            // 
            this.cmdCancelCreateTunnel.Location = new System.Drawing.Point(355, 434);
            this.cmdCancelCreateTunnel.Name = "cmdCancelCreateTunnel";
            this.cmdCancelCreateTunnel.Size = new System.Drawing.Size(60, 23);
            this.cmdCancelCreateTunnel.TabIndex = 25;
            this.cmdCancelCreateTunnel.Text = "Cancel";
            this.cmdCancelCreateTunnel.UseVisualStyleBackColor = true;
            this.cmdCancelCreateTunnel.Click += new System.EventHandler(this.cmdCancelCreateTunnel_Click);
            // 
            // cmdCreateTunnel
            // 
            this.cmdCreateTunnel.Location = new System.Drawing.Point(230, 434);
            this.cmdCreateTunnel.Name = "cmdCreateTunnel";
            this.cmdCreateTunnel.Size = new System.Drawing.Size(66, 23);
            this.cmdCreateTunnel.TabIndex = 24;
            this.cmdCreateTunnel.Text = "Create";
            this.cmdCreateTunnel.UseVisualStyleBackColor = true;
            this.cmdCreateTunnel.Click += new System.EventHandler(this.cmdCreateTunnel_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(607, 19);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(62, 20);
            this.cmdDelete.TabIndex = 23;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.Location = new System.Drawing.Point(507, 19);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(61, 20);
            this.cmdNew.TabIndex = 22;
            this.cmdNew.Text = "New";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // rbtnChematicTunnel
            // 
            this.rbtnChematicTunnel.AutoSize = true;
            this.rbtnChematicTunnel.Location = new System.Drawing.Point(393, 186);
            this.rbtnChematicTunnel.Name = "rbtnChematicTunnel";
            this.rbtnChematicTunnel.Size = new System.Drawing.Size(101, 17);
            this.rbtnChematicTunnel.TabIndex = 21;
            this.rbtnChematicTunnel.TabStop = true;
            this.rbtnChematicTunnel.Text = "Chematic tunnel";
            this.rbtnChematicTunnel.UseVisualStyleBackColor = true;
            this.rbtnChematicTunnel.Visible = false;
            this.rbtnChematicTunnel.CheckedChanged += new System.EventHandler(this.rbtnChematicTunnel_CheckedChanged);
            // 
            // rbtnTunnelGeometry
            // 
            this.rbtnTunnelGeometry.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rbtnTunnelGeometry.AutoSize = true;
            this.rbtnTunnelGeometry.Location = new System.Drawing.Point(209, 186);
            this.rbtnTunnelGeometry.Name = "rbtnTunnelGeometry";
            this.rbtnTunnelGeometry.Size = new System.Drawing.Size(104, 17);
            this.rbtnTunnelGeometry.TabIndex = 20;
            this.rbtnTunnelGeometry.TabStop = true;
            this.rbtnTunnelGeometry.Text = "Tunnel geometry";
            this.rbtnTunnelGeometry.UseVisualStyleBackColor = true;
            this.rbtnTunnelGeometry.Visible = false;
            this.rbtnTunnelGeometry.CheckedChanged += new System.EventHandler(this.rbtnTunnelGeometry_CheckedChanged);
            // 
            // cmbTunnelUsage
            // 
            this.cmbTunnelUsage.FormattingEnabled = true;
            this.cmbTunnelUsage.Location = new System.Drawing.Point(208, 132);
            this.cmbTunnelUsage.Name = "cmbTunnelUsage";
            this.cmbTunnelUsage.Size = new System.Drawing.Size(284, 21);
            this.cmbTunnelUsage.TabIndex = 19;
            this.cmbTunnelUsage.SelectedIndexChanged += new System.EventHandler(this.cmbTunnelUsage_SelectedIndexChanged);
            // 
            // txtRoofWidth
            // 
            this.txtRoofWidth.Location = new System.Drawing.Point(508, 222);
            this.txtRoofWidth.Name = "txtRoofWidth";
            this.txtRoofWidth.Size = new System.Drawing.Size(55, 20);
            this.txtRoofWidth.TabIndex = 18;
            this.txtRoofWidth.TextChanged += new System.EventHandler(this.txtRoofWidth_TextChanged);
            // 
            // txtWallHeight
            // 
            this.txtWallHeight.Location = new System.Drawing.Point(356, 222);
            this.txtWallHeight.Name = "txtWallHeight";
            this.txtWallHeight.Size = new System.Drawing.Size(55, 20);
            this.txtWallHeight.TabIndex = 17;
            this.txtWallHeight.TextChanged += new System.EventHandler(this.txtWallHeight_TextChanged);
            // 
            // txtTunnelHeight
            // 
            this.txtTunnelHeight.Location = new System.Drawing.Point(209, 222);
            this.txtTunnelHeight.Name = "txtTunnelHeight";
            this.txtTunnelHeight.Size = new System.Drawing.Size(55, 20);
            this.txtTunnelHeight.TabIndex = 16;
            this.txtTunnelHeight.TextChanged += new System.EventHandler(this.txtTunnelHeight_TextChanged);
            // 
            // txtEndChainage
            // 
            this.txtEndChainage.Enabled = false;
            this.txtEndChainage.Location = new System.Drawing.Point(412, 97);
            this.txtEndChainage.Name = "txtEndChainage";
            this.txtEndChainage.Size = new System.Drawing.Size(80, 20);
            this.txtEndChainage.TabIndex = 15;
            this.txtEndChainage.TextChanged += new System.EventHandler(this.txtEndChainage_TextChanged);
            // 
            // txtStartChainage
            // 
            this.txtStartChainage.Enabled = false;
            this.txtStartChainage.Location = new System.Drawing.Point(208, 97);
            this.txtStartChainage.Name = "txtStartChainage";
            this.txtStartChainage.Size = new System.Drawing.Size(85, 20);
            this.txtStartChainage.TabIndex = 14;
            this.txtStartChainage.TextChanged += new System.EventHandler(this.txtStartChainage_TextChanged);
            // 
            // txtParentChainage
            // 
            this.txtParentChainage.Location = new System.Drawing.Point(412, 60);
            this.txtParentChainage.Name = "txtParentChainage";
            this.txtParentChainage.Size = new System.Drawing.Size(81, 20);
            this.txtParentChainage.TabIndex = 13;
            this.txtParentChainage.TextChanged += new System.EventHandler(this.txtParentChainage_TextChanged);
            // 
            // txtParentTunnel
            // 
            this.txtParentTunnel.Location = new System.Drawing.Point(208, 58);
            this.txtParentTunnel.Name = "txtParentTunnel";
            this.txtParentTunnel.Size = new System.Drawing.Size(85, 20);
            this.txtParentTunnel.TabIndex = 12;
            this.txtParentTunnel.TextChanged += new System.EventHandler(this.txtParentTunnel_TextChanged);
            // 
            // lblTunnelUsage
            // 
            this.lblTunnelUsage.AutoSize = true;
            this.lblTunnelUsage.Location = new System.Drawing.Point(132, 139);
            this.lblTunnelUsage.Name = "lblTunnelUsage";
            this.lblTunnelUsage.Size = new System.Drawing.Size(72, 13);
            this.lblTunnelUsage.TabIndex = 11;
            this.lblTunnelUsage.Text = "Tunnel usage";
            // 
            // lblEndChainage
            // 
            this.lblEndChainage.AutoSize = true;
            this.lblEndChainage.Location = new System.Drawing.Point(325, 101);
            this.lblEndChainage.Name = "lblEndChainage";
            this.lblEndChainage.Size = new System.Drawing.Size(73, 13);
            this.lblEndChainage.TabIndex = 10;
            this.lblEndChainage.Text = "End chainage";
            // 
            // lblStartChainage
            // 
            this.lblStartChainage.AutoSize = true;
            this.lblStartChainage.Location = new System.Drawing.Point(132, 100);
            this.lblStartChainage.Name = "lblStartChainage";
            this.lblStartChainage.Size = new System.Drawing.Size(76, 13);
            this.lblStartChainage.TabIndex = 9;
            this.lblStartChainage.Text = "Start chainage";
            // 
            // lblRoofWidth
            // 
            this.lblRoofWidth.AutoSize = true;
            this.lblRoofWidth.Location = new System.Drawing.Point(444, 225);
            this.lblRoofWidth.Name = "lblRoofWidth";
            this.lblRoofWidth.Size = new System.Drawing.Size(58, 13);
            this.lblRoofWidth.TabIndex = 8;
            this.lblRoofWidth.Text = "Roof width";
            // 
            // lblWallHeight
            // 
            this.lblWallHeight.AutoSize = true;
            this.lblWallHeight.Location = new System.Drawing.Point(290, 225);
            this.lblWallHeight.Name = "lblWallHeight";
            this.lblWallHeight.Size = new System.Drawing.Size(60, 13);
            this.lblWallHeight.TabIndex = 7;
            this.lblWallHeight.Text = "Wall height";
            // 
            // lblTunnelHeight
            // 
            this.lblTunnelHeight.AutoSize = true;
            this.lblTunnelHeight.Location = new System.Drawing.Point(129, 225);
            this.lblTunnelHeight.Name = "lblTunnelHeight";
            this.lblTunnelHeight.Size = new System.Drawing.Size(72, 13);
            this.lblTunnelHeight.TabIndex = 6;
            this.lblTunnelHeight.Text = "Tunnel height";
            // 
            // lblParentChainage
            // 
            this.lblParentChainage.AutoSize = true;
            this.lblParentChainage.Location = new System.Drawing.Point(325, 63);
            this.lblParentChainage.Name = "lblParentChainage";
            this.lblParentChainage.Size = new System.Drawing.Size(85, 13);
            this.lblParentChainage.TabIndex = 5;
            this.lblParentChainage.Text = "Parent chainage";
            // 
            // lblParentTunnel
            // 
            this.lblParentTunnel.AutoSize = true;
            this.lblParentTunnel.Location = new System.Drawing.Point(132, 61);
            this.lblParentTunnel.Name = "lblParentTunnel";
            this.lblParentTunnel.Size = new System.Drawing.Size(70, 13);
            this.lblParentTunnel.TabIndex = 4;
            this.lblParentTunnel.Text = "Parent tunnel";
            // 
            // dgwGeometry
            // 
            this.dgwGeometry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwGeometry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Chainage,
            this.northing,
            this.easting,
            this.lbl,
            this.lvl,
            this.rvl,
            this.rbl});
            this.dgwGeometry.ContextMenuStrip = this.contextmenuTunnelGeometry;
            this.dgwGeometry.Location = new System.Drawing.Point(79, 241);
            this.dgwGeometry.MultiSelect = false;
            this.dgwGeometry.Name = "dgwGeometry";
            this.dgwGeometry.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgwGeometry.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgwGeometry.Size = new System.Drawing.Size(550, 163);
            this.dgwGeometry.TabIndex = 2;
            this.dgwGeometry.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwGeometry_CellValueChanged);
            this.dgwGeometry.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgwGeometry_Scroll);
            this.dgwGeometry.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgwGeometry_SortCompare);
            this.dgwGeometry.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwGeometry_CellEnter);
            // 
            // Chainage
            // 
            this.Chainage.HeaderText = "Chainage";
            this.Chainage.Name = "Chainage";
            this.Chainage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Chainage.Width = 70;
            // 
            // northing
            // 
            this.northing.HeaderText = "Northing";
            this.northing.Name = "northing";
            this.northing.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.northing.Width = 70;
            // 
            // easting
            // 
            this.easting.HeaderText = "Easting";
            this.easting.Name = "easting";
            this.easting.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.easting.Width = 70;
            // 
            // lbl
            // 
            this.lbl.HeaderText = "Left bottom line";
            this.lbl.Name = "lbl";
            this.lbl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lbl.Width = 70;
            // 
            // lvl
            // 
            this.lvl.HeaderText = "Left vederlag line";
            this.lvl.Name = "lvl";
            this.lvl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lvl.Width = 70;
            // 
            // rvl
            // 
            this.rvl.HeaderText = "Right vederlag line";
            this.rvl.Name = "rvl";
            this.rvl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rvl.Width = 70;
            // 
            // rbl
            // 
            this.rbl.HeaderText = "Right bottom line";
            this.rbl.Name = "rbl";
            this.rbl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rbl.Width = 70;
            // 
            // contextmenuTunnelGeometry
            // 
            this.contextmenuTunnelGeometry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextmenuTunnelGeometrySortAscending,
            this.contextmenuTunnelGeometrySortDescending,
            this.contextmenuTunnelGeometryDeleteRow});
            this.contextmenuTunnelGeometry.Name = "contextmenuTunnelGeometry";
            this.contextmenuTunnelGeometry.Size = new System.Drawing.Size(163, 70);
            // 
            // contextmenuTunnelGeometrySortAscending
            // 
            this.contextmenuTunnelGeometrySortAscending.Name = "contextmenuTunnelGeometrySortAscending";
            this.contextmenuTunnelGeometrySortAscending.Size = new System.Drawing.Size(162, 22);
            this.contextmenuTunnelGeometrySortAscending.Text = "Sort ascending";
            this.contextmenuTunnelGeometrySortAscending.Click += new System.EventHandler(this.contextmenuTunnelGeometrySortAscending_Click);
            // 
            // contextmenuTunnelGeometrySortDescending
            // 
            this.contextmenuTunnelGeometrySortDescending.Name = "contextmenuTunnelGeometrySortDescending";
            this.contextmenuTunnelGeometrySortDescending.Size = new System.Drawing.Size(162, 22);
            this.contextmenuTunnelGeometrySortDescending.Text = "Sort descending";
            this.contextmenuTunnelGeometrySortDescending.Click += new System.EventHandler(this.contextmenuTunnelGeometrySortDescending_Click);
            // 
            // contextmenuTunnelGeometryDeleteRow
            // 
            this.contextmenuTunnelGeometryDeleteRow.Name = "contextmenuTunnelGeometryDeleteRow";
            this.contextmenuTunnelGeometryDeleteRow.Size = new System.Drawing.Size(162, 22);
            this.contextmenuTunnelGeometryDeleteRow.Text = "Delete row";
            this.contextmenuTunnelGeometryDeleteRow.Click += new System.EventHandler(this.contextmenuTunnelGeometryDeleteRow_Click);
            // 
            // lblTunnels
            // 
            this.lblTunnels.AutoSize = true;
            this.lblTunnels.Location = new System.Drawing.Point(132, 22);
            this.lblTunnels.Name = "lblTunnels";
            this.lblTunnels.Size = new System.Drawing.Size(40, 13);
            this.lblTunnels.TabIndex = 1;
            this.lblTunnels.Text = "Tunnel";
            // 
            // cmbTunnel
            // 
            this.cmbTunnel.FormattingEnabled = true;
            this.cmbTunnel.Location = new System.Drawing.Point(208, 19);
            this.cmbTunnel.Name = "cmbTunnel";
            this.cmbTunnel.Size = new System.Drawing.Size(284, 21);
            this.cmbTunnel.TabIndex = 0;
            this.cmbTunnel.SelectedIndexChanged += new System.EventHandler(this.cmbTunnel_SelectedIndexChanged);
            // 
            // tabRock
            // 
            this.tabRock.Controls.Add(this.lblRockManagementNotImplemented);
            this.tabRock.Controls.Add(this.cmdCopyToGlobalList);
            this.tabRock.Controls.Add(this.txtNewRockItem);
            this.tabRock.Controls.Add(this.cmdDeleteFromRockGlobalList);
            this.tabRock.Controls.Add(this.cmdAddNew2RockGlobalList);
            this.tabRock.Controls.Add(this.cmdDeleteFromRockProjectList);
            this.tabRock.Controls.Add(this.cmdAddNew2RockProjectList);
            this.tabRock.Controls.Add(this.cmdAddAllToProjectRockList);
            this.tabRock.Controls.Add(this.cmdRemoveAllFromProjectRockList);
            this.tabRock.Controls.Add(this.cmdRemoveFromProjectRockList);
            this.tabRock.Controls.Add(this.cmdAddToProjectRockList);
            this.tabRock.Controls.Add(this.lstProjectRockList);
            this.tabRock.Controls.Add(this.rbtnWeatheringDegree);
            this.tabRock.Controls.Add(this.rbtnRockGrainSize);
            this.tabRock.Controls.Add(this.rbtnRockStrength);
            this.tabRock.Controls.Add(this.rbtnRockColor);
            this.tabRock.Controls.Add(this.rbtnRockStructure);
            this.tabRock.Controls.Add(this.rbtnRockType);
            this.tabRock.Controls.Add(this.lblProjectList);
            this.tabRock.Controls.Add(this.lblGlobalList);
            this.tabRock.Controls.Add(this.lstGlobalRockList);
            this.tabRock.Location = new System.Drawing.Point(4, 22);
            this.tabRock.Name = "tabRock";
            this.tabRock.Padding = new System.Windows.Forms.Padding(3);
            this.tabRock.Size = new System.Drawing.Size(868, 484);
            this.tabRock.TabIndex = 4;
            this.tabRock.Text = "Rock description";
            this.tabRock.UseVisualStyleBackColor = true;
            // 
            // cmdCopyToGlobalList
            // 
            this.cmdCopyToGlobalList.Location = new System.Drawing.Point(402, 208);
            this.cmdCopyToGlobalList.Name = "cmdCopyToGlobalList";
            this.cmdCopyToGlobalList.Size = new System.Drawing.Size(50, 22);
            this.cmdCopyToGlobalList.TabIndex = 22;
            this.cmdCopyToGlobalList.Text = "Copy <";
            this.cmdCopyToGlobalList.UseVisualStyleBackColor = true;
            // 
            // txtNewRockItem
            // 
            this.txtNewRockItem.Location = new System.Drawing.Point(495, 328);
            this.txtNewRockItem.Name = "txtNewRockItem";
            this.txtNewRockItem.Size = new System.Drawing.Size(288, 20);
            this.txtNewRockItem.TabIndex = 21;
            this.txtNewRockItem.Visible = false;
            this.txtNewRockItem.TextChanged += new System.EventHandler(this.txtNewRockItem_TextChanged);
            // 
            // cmdDeleteFromRockGlobalList
            // 
            this.cmdDeleteFromRockGlobalList.Location = new System.Drawing.Point(237, 366);
            this.cmdDeleteFromRockGlobalList.Name = "cmdDeleteFromRockGlobalList";
            this.cmdDeleteFromRockGlobalList.Size = new System.Drawing.Size(52, 26);
            this.cmdDeleteFromRockGlobalList.TabIndex = 20;
            this.cmdDeleteFromRockGlobalList.Text = "Delete";
            this.cmdDeleteFromRockGlobalList.UseVisualStyleBackColor = true;
            // 
            // cmdAddNew2RockGlobalList
            // 
            this.cmdAddNew2RockGlobalList.Location = new System.Drawing.Point(151, 366);
            this.cmdAddNew2RockGlobalList.Name = "cmdAddNew2RockGlobalList";
            this.cmdAddNew2RockGlobalList.Size = new System.Drawing.Size(52, 26);
            this.cmdAddNew2RockGlobalList.TabIndex = 19;
            this.cmdAddNew2RockGlobalList.Text = "New";
            this.cmdAddNew2RockGlobalList.UseVisualStyleBackColor = true;
            // 
            // cmdDeleteFromRockProjectList
            // 
            this.cmdDeleteFromRockProjectList.Location = new System.Drawing.Point(664, 366);
            this.cmdDeleteFromRockProjectList.Name = "cmdDeleteFromRockProjectList";
            this.cmdDeleteFromRockProjectList.Size = new System.Drawing.Size(52, 26);
            this.cmdDeleteFromRockProjectList.TabIndex = 18;
            this.cmdDeleteFromRockProjectList.Text = "Delete";
            this.cmdDeleteFromRockProjectList.UseVisualStyleBackColor = true;
            this.cmdDeleteFromRockProjectList.Click += new System.EventHandler(this.cmdDeleteFromRockProjectList_Click);
            // 
            // cmdAddNew2RockProjectList
            // 
            this.cmdAddNew2RockProjectList.Location = new System.Drawing.Point(567, 366);
            this.cmdAddNew2RockProjectList.Name = "cmdAddNew2RockProjectList";
            this.cmdAddNew2RockProjectList.Size = new System.Drawing.Size(52, 26);
            this.cmdAddNew2RockProjectList.TabIndex = 17;
            this.cmdAddNew2RockProjectList.Text = "New";
            this.cmdAddNew2RockProjectList.UseVisualStyleBackColor = true;
            this.cmdAddNew2RockProjectList.Click += new System.EventHandler(this.cmdAddNew2RockProjectList_Click);
            // 
            // cmdAddAllToProjectRockList
            // 
            this.cmdAddAllToProjectRockList.Location = new System.Drawing.Point(402, 247);
            this.cmdAddAllToProjectRockList.Name = "cmdAddAllToProjectRockList";
            this.cmdAddAllToProjectRockList.Size = new System.Drawing.Size(50, 21);
            this.cmdAddAllToProjectRockList.TabIndex = 16;
            this.cmdAddAllToProjectRockList.Text = ">>";
            this.cmdAddAllToProjectRockList.UseVisualStyleBackColor = true;
            // 
            // cmdRemoveAllFromProjectRockList
            // 
            this.cmdRemoveAllFromProjectRockList.Location = new System.Drawing.Point(402, 290);
            this.cmdRemoveAllFromProjectRockList.Name = "cmdRemoveAllFromProjectRockList";
            this.cmdRemoveAllFromProjectRockList.Size = new System.Drawing.Size(50, 21);
            this.cmdRemoveAllFromProjectRockList.TabIndex = 15;
            this.cmdRemoveAllFromProjectRockList.Text = "<<";
            this.cmdRemoveAllFromProjectRockList.UseVisualStyleBackColor = true;
            // 
            // cmdRemoveFromProjectRockList
            // 
            this.cmdRemoveFromProjectRockList.Location = new System.Drawing.Point(402, 165);
            this.cmdRemoveFromProjectRockList.Name = "cmdRemoveFromProjectRockList";
            this.cmdRemoveFromProjectRockList.Size = new System.Drawing.Size(50, 22);
            this.cmdRemoveFromProjectRockList.TabIndex = 14;
            this.cmdRemoveFromProjectRockList.Text = "<";
            this.cmdRemoveFromProjectRockList.UseVisualStyleBackColor = true;
            this.cmdRemoveFromProjectRockList.Click += new System.EventHandler(this.cmdRemoveFromProjectRockList_Click);
            // 
            // cmdAddToProjectRockList
            // 
            this.cmdAddToProjectRockList.Location = new System.Drawing.Point(402, 128);
            this.cmdAddToProjectRockList.Name = "cmdAddToProjectRockList";
            this.cmdAddToProjectRockList.Size = new System.Drawing.Size(50, 22);
            this.cmdAddToProjectRockList.TabIndex = 13;
            this.cmdAddToProjectRockList.Text = ">";
            this.cmdAddToProjectRockList.UseVisualStyleBackColor = true;
            this.cmdAddToProjectRockList.Click += new System.EventHandler(this.cmdAddToProjectRockList_Click);
            // 
            // lstProjectRockList
            // 
            this.lstProjectRockList.FullRowSelect = true;
            this.lstProjectRockList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstProjectRockList.Location = new System.Drawing.Point(494, 126);
            this.lstProjectRockList.MultiSelect = false;
            this.lstProjectRockList.Name = "lstProjectRockList";
            this.lstProjectRockList.Size = new System.Drawing.Size(289, 185);
            this.lstProjectRockList.TabIndex = 12;
            this.lstProjectRockList.UseCompatibleStateImageBehavior = false;
            this.lstProjectRockList.View = System.Windows.Forms.View.List;
            // 
            // rbtnWeatheringDegree
            // 
            this.rbtnWeatheringDegree.AutoSize = true;
            this.rbtnWeatheringDegree.Location = new System.Drawing.Point(667, 26);
            this.rbtnWeatheringDegree.Name = "rbtnWeatheringDegree";
            this.rbtnWeatheringDegree.Size = new System.Drawing.Size(116, 17);
            this.rbtnWeatheringDegree.TabIndex = 11;
            this.rbtnWeatheringDegree.TabStop = true;
            this.rbtnWeatheringDegree.Text = "Weathering degree";
            this.rbtnWeatheringDegree.UseVisualStyleBackColor = true;
            // 
            // rbtnRockGrainSize
            // 
            this.rbtnRockGrainSize.AutoSize = true;
            this.rbtnRockGrainSize.Location = new System.Drawing.Point(567, 26);
            this.rbtnRockGrainSize.Name = "rbtnRockGrainSize";
            this.rbtnRockGrainSize.Size = new System.Drawing.Size(71, 17);
            this.rbtnRockGrainSize.TabIndex = 10;
            this.rbtnRockGrainSize.TabStop = true;
            this.rbtnRockGrainSize.Text = "Grain size";
            this.rbtnRockGrainSize.UseVisualStyleBackColor = true;
            // 
            // rbtnRockStrength
            // 
            this.rbtnRockStrength.AutoSize = true;
            this.rbtnRockStrength.Location = new System.Drawing.Point(439, 26);
            this.rbtnRockStrength.Name = "rbtnRockStrength";
            this.rbtnRockStrength.Size = new System.Drawing.Size(92, 17);
            this.rbtnRockStrength.TabIndex = 9;
            this.rbtnRockStrength.TabStop = true;
            this.rbtnRockStrength.Text = "Rock strength";
            this.rbtnRockStrength.UseVisualStyleBackColor = true;
            // 
            // rbtnRockColor
            // 
            this.rbtnRockColor.AutoSize = true;
            this.rbtnRockColor.Location = new System.Drawing.Point(338, 26);
            this.rbtnRockColor.Name = "rbtnRockColor";
            this.rbtnRockColor.Size = new System.Drawing.Size(77, 17);
            this.rbtnRockColor.TabIndex = 8;
            this.rbtnRockColor.TabStop = true;
            this.rbtnRockColor.Text = "Rock color";
            this.rbtnRockColor.UseVisualStyleBackColor = true;
            this.rbtnRockColor.Click += new System.EventHandler(this.rbtnRockColor_Click);
            // 
            // rbtnRockStructure
            // 
            this.rbtnRockStructure.AutoSize = true;
            this.rbtnRockStructure.Location = new System.Drawing.Point(203, 26);
            this.rbtnRockStructure.Name = "rbtnRockStructure";
            this.rbtnRockStructure.Size = new System.Drawing.Size(95, 17);
            this.rbtnRockStructure.TabIndex = 7;
            this.rbtnRockStructure.TabStop = true;
            this.rbtnRockStructure.Text = "Rock structure";
            this.rbtnRockStructure.UseVisualStyleBackColor = true;
            // 
            // rbtnRockType
            // 
            this.rbtnRockType.AutoSize = true;
            this.rbtnRockType.Location = new System.Drawing.Point(89, 26);
            this.rbtnRockType.Name = "rbtnRockType";
            this.rbtnRockType.Size = new System.Drawing.Size(74, 17);
            this.rbtnRockType.TabIndex = 6;
            this.rbtnRockType.TabStop = true;
            this.rbtnRockType.Text = "Rock type";
            this.rbtnRockType.UseVisualStyleBackColor = true;
            // 
            // lblProjectList
            // 
            this.lblProjectList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblProjectList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblProjectList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectList.Location = new System.Drawing.Point(555, 73);
            this.lblProjectList.Multiline = true;
            this.lblProjectList.Name = "lblProjectList";
            this.lblProjectList.Size = new System.Drawing.Size(161, 50);
            this.lblProjectList.TabIndex = 5;
            this.lblProjectList.Text = "          Project list             (All global list items in red + items listed below)";
            // 
            // lblGlobalList
            // 
            this.lblGlobalList.AcceptsTab = true;
            this.lblGlobalList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblGlobalList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblGlobalList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGlobalList.Location = new System.Drawing.Point(137, 73);
            this.lblGlobalList.Multiline = true;
            this.lblGlobalList.Name = "lblGlobalList";
            this.lblGlobalList.Size = new System.Drawing.Size(161, 50);
            this.lblGlobalList.TabIndex = 4;
            this.lblGlobalList.Text = "          Global  list          (Standard items in red, userdefined items in black)";
            // 
            // lstGlobalRockList
            // 
            this.lstGlobalRockList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Value});
            this.lstGlobalRockList.FullRowSelect = true;
            this.lstGlobalRockList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstGlobalRockList.LabelWrap = false;
            this.lstGlobalRockList.Location = new System.Drawing.Point(73, 126);
            this.lstGlobalRockList.MultiSelect = false;
            this.lstGlobalRockList.Name = "lstGlobalRockList";
            this.lstGlobalRockList.Size = new System.Drawing.Size(288, 185);
            this.lstGlobalRockList.TabIndex = 3;
            this.lstGlobalRockList.UseCompatibleStateImageBehavior = false;
            this.lstGlobalRockList.View = System.Windows.Forms.View.Details;
            // 
            // Value
            // 
            this.Value.Text = "Value";
            this.Value.Width = 141;
            // 
            // tabSecuring
            // 
            this.tabSecuring.Controls.Add(this.lblSecuringDisabled);
            this.tabSecuring.Controls.Add(this.tabSecuringDefine);
            this.tabSecuring.Location = new System.Drawing.Point(4, 22);
            this.tabSecuring.Name = "tabSecuring";
            this.tabSecuring.Padding = new System.Windows.Forms.Padding(3);
            this.tabSecuring.Size = new System.Drawing.Size(868, 484);
            this.tabSecuring.TabIndex = 3;
            this.tabSecuring.Text = "Securing";
            this.tabSecuring.UseVisualStyleBackColor = true;
            // 
            // tabSecuringDefine
            // 
            this.tabSecuringDefine.Controls.Add(this.tabSecuringClasses);
            this.tabSecuringDefine.Controls.Add(this.tabSecuringEquipment);
            this.tabSecuringDefine.Location = new System.Drawing.Point(22, 41);
            this.tabSecuringDefine.Name = "tabSecuringDefine";
            this.tabSecuringDefine.SelectedIndex = 0;
            this.tabSecuringDefine.Size = new System.Drawing.Size(817, 421);
            this.tabSecuringDefine.TabIndex = 11;
            // 
            // tabSecuringClasses
            // 
            this.tabSecuringClasses.Controls.Add(this.drawPanelSecuringClasses);
            this.tabSecuringClasses.Controls.Add(this.dgwSecuringClasses);
            this.tabSecuringClasses.Controls.Add(this.lblSecuringClasses);
            this.tabSecuringClasses.Location = new System.Drawing.Point(4, 22);
            this.tabSecuringClasses.Name = "tabSecuringClasses";
            this.tabSecuringClasses.Padding = new System.Windows.Forms.Padding(3);
            this.tabSecuringClasses.Size = new System.Drawing.Size(809, 395);
            this.tabSecuringClasses.TabIndex = 0;
            this.tabSecuringClasses.Text = "Securing classes";
            this.tabSecuringClasses.UseVisualStyleBackColor = true;
            // 
            // drawPanelSecuringClasses
            // 
            this.drawPanelSecuringClasses.Location = new System.Drawing.Point(670, 81);
            this.drawPanelSecuringClasses.Name = "drawPanelSecuringClasses";
            this.drawPanelSecuringClasses.Size = new System.Drawing.Size(31, 173);
            this.drawPanelSecuringClasses.TabIndex = 13;
            this.drawPanelSecuringClasses.Paint += new System.Windows.Forms.PaintEventHandler(this.drawPanelSecuringClasses_Paint);
            // 
            // dgwSecuringClasses
            // 
            this.dgwSecuringClasses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwSecuringClasses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Class,
            this.Qmin,
            this.Qmax,
            this.Action});
            this.dgwSecuringClasses.ContextMenuStrip = this.contextMenuSecuringClasses;
            this.dgwSecuringClasses.Location = new System.Drawing.Point(22, 59);
            this.dgwSecuringClasses.MultiSelect = false;
            this.dgwSecuringClasses.Name = "dgwSecuringClasses";
            this.dgwSecuringClasses.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgwSecuringClasses.Size = new System.Drawing.Size(644, 196);
            this.dgwSecuringClasses.TabIndex = 12;
            this.dgwSecuringClasses.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwSecuringClasses_CellValueChanged);
            this.dgwSecuringClasses.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwSecuringClasses_CellEnter);
            // 
            // Class
            // 
            this.Class.HeaderText = "Class";
            this.Class.Name = "Class";
            this.Class.Width = 50;
            // 
            // Qmin
            // 
            this.Qmin.HeaderText = "Q min";
            this.Qmin.Name = "Qmin";
            this.Qmin.Width = 60;
            // 
            // Qmax
            // 
            this.Qmax.HeaderText = "Q max";
            this.Qmax.Name = "Qmax";
            this.Qmax.Width = 60;
            // 
            // Action
            // 
            this.Action.HeaderText = "Action";
            this.Action.Name = "Action";
            this.Action.Width = 430;
            // 
            // contextMenuSecuringClasses
            // 
            this.contextMenuSecuringClasses.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuSecuringClassesDeleteClass});
            this.contextMenuSecuringClasses.Name = "contextMenuSecuringClasses";
            this.contextMenuSecuringClasses.Size = new System.Drawing.Size(186, 26);
            // 
            // contextMenuSecuringClassesDeleteClass
            // 
            this.contextMenuSecuringClassesDeleteClass.Name = "contextMenuSecuringClassesDeleteClass";
            this.contextMenuSecuringClassesDeleteClass.Size = new System.Drawing.Size(185, 22);
            this.contextMenuSecuringClassesDeleteClass.Text = "Delete securing class";
            this.contextMenuSecuringClassesDeleteClass.Click += new System.EventHandler(this.contextMenuSecuringClassesDeleteClass_Click);
            // 
            // lblSecuringClasses
            // 
            this.lblSecuringClasses.AutoSize = true;
            this.lblSecuringClasses.Location = new System.Drawing.Point(37, 43);
            this.lblSecuringClasses.Name = "lblSecuringClasses";
            this.lblSecuringClasses.Size = new System.Drawing.Size(131, 13);
            this.lblSecuringClasses.TabIndex = 1;
            this.lblSecuringClasses.Text = "Available securing classes";
            // 
            // tabSecuringEquipment
            // 
            this.tabSecuringEquipment.Controls.Add(this.lblSecuringEquipmentV2);
            this.tabSecuringEquipment.Controls.Add(this.cmbSequringEcuipmentV2);
            this.tabSecuringEquipment.Controls.Add(this.btnCancelNewSecuringEquipment);
            this.tabSecuringEquipment.Controls.Add(this.btnClearNewSecuringEquipment);
            this.tabSecuringEquipment.Controls.Add(this.btnAddNewSecuringEquipment);
            this.tabSecuringEquipment.Controls.Add(this.lblSecuringEquipmentV1);
            this.tabSecuringEquipment.Controls.Add(this.txtSecuringEquipmentV1);
            this.tabSecuringEquipment.Controls.Add(this.lblSecuringEquipmentDescription);
            this.tabSecuringEquipment.Controls.Add(this.txtSecuringEquipmentDescription);
            this.tabSecuringEquipment.Controls.Add(this.lblSecuringEquipmentName);
            this.tabSecuringEquipment.Controls.Add(this.txtSecuringEquipmentName);
            this.tabSecuringEquipment.Controls.Add(this.listInUse);
            this.tabSecuringEquipment.Controls.Add(this.listAvailable);
            this.tabSecuringEquipment.Controls.Add(this.lblInUse);
            this.tabSecuringEquipment.Controls.Add(this.lblAvailable);
            this.tabSecuringEquipment.Controls.Add(this.btnDefineNew);
            this.tabSecuringEquipment.Controls.Add(this.btnNotUse);
            this.tabSecuringEquipment.Controls.Add(this.btnUse);
            this.tabSecuringEquipment.Controls.Add(this.rbtnNet);
            this.tabSecuringEquipment.Controls.Add(this.rbtnBand);
            this.tabSecuringEquipment.Controls.Add(this.rbtnConcrete);
            this.tabSecuringEquipment.Controls.Add(this.rbtnBolt);
            this.tabSecuringEquipment.Location = new System.Drawing.Point(4, 22);
            this.tabSecuringEquipment.Name = "tabSecuringEquipment";
            this.tabSecuringEquipment.Padding = new System.Windows.Forms.Padding(3);
            this.tabSecuringEquipment.Size = new System.Drawing.Size(809, 395);
            this.tabSecuringEquipment.TabIndex = 1;
            this.tabSecuringEquipment.Text = "Securing equipment";
            this.tabSecuringEquipment.UseVisualStyleBackColor = true;
            // 
            // lblSecuringEquipmentV2
            // 
            this.lblSecuringEquipmentV2.AutoSize = true;
            this.lblSecuringEquipmentV2.Location = new System.Drawing.Point(368, 284);
            this.lblSecuringEquipmentV2.Name = "lblSecuringEquipmentV2";
            this.lblSecuringEquipmentV2.Size = new System.Drawing.Size(35, 13);
            this.lblSecuringEquipmentV2.TabIndex = 34;
            this.lblSecuringEquipmentV2.Text = "label1";
            // 
            // cmbSequringEcuipmentV2
            // 
            this.cmbSequringEcuipmentV2.FormattingEnabled = true;
            this.cmbSequringEcuipmentV2.Location = new System.Drawing.Point(364, 299);
            this.cmbSequringEcuipmentV2.Name = "cmbSequringEcuipmentV2";
            this.cmbSequringEcuipmentV2.Size = new System.Drawing.Size(122, 21);
            this.cmbSequringEcuipmentV2.TabIndex = 33;
            // 
            // btnCancelNewSecuringEquipment
            // 
            this.btnCancelNewSecuringEquipment.Location = new System.Drawing.Point(254, 343);
            this.btnCancelNewSecuringEquipment.Name = "btnCancelNewSecuringEquipment";
            this.btnCancelNewSecuringEquipment.Size = new System.Drawing.Size(49, 22);
            this.btnCancelNewSecuringEquipment.TabIndex = 32;
            this.btnCancelNewSecuringEquipment.Text = "Cancel";
            this.btnCancelNewSecuringEquipment.UseVisualStyleBackColor = true;
            this.btnCancelNewSecuringEquipment.Click += new System.EventHandler(this.btnCancelNewSecuringEquipment_Click);
            // 
            // btnClearNewSecuringEquipment
            // 
            this.btnClearNewSecuringEquipment.Location = new System.Drawing.Point(150, 343);
            this.btnClearNewSecuringEquipment.Name = "btnClearNewSecuringEquipment";
            this.btnClearNewSecuringEquipment.Size = new System.Drawing.Size(80, 22);
            this.btnClearNewSecuringEquipment.TabIndex = 31;
            this.btnClearNewSecuringEquipment.Text = "Clear fields";
            this.btnClearNewSecuringEquipment.UseVisualStyleBackColor = true;
            this.btnClearNewSecuringEquipment.Click += new System.EventHandler(this.btnClearNewSecuringEquipment_Click);
            // 
            // btnAddNewSecuringEquipment
            // 
            this.btnAddNewSecuringEquipment.Location = new System.Drawing.Point(74, 343);
            this.btnAddNewSecuringEquipment.Name = "btnAddNewSecuringEquipment";
            this.btnAddNewSecuringEquipment.Size = new System.Drawing.Size(54, 22);
            this.btnAddNewSecuringEquipment.TabIndex = 30;
            this.btnAddNewSecuringEquipment.Text = "Add";
            this.btnAddNewSecuringEquipment.UseVisualStyleBackColor = true;
            this.btnAddNewSecuringEquipment.Click += new System.EventHandler(this.btnAddNewSecuringEquipment_Click);
            // 
            // lblSecuringEquipmentV1
            // 
            this.lblSecuringEquipmentV1.AutoSize = true;
            this.lblSecuringEquipmentV1.Location = new System.Drawing.Point(287, 285);
            this.lblSecuringEquipmentV1.Name = "lblSecuringEquipmentV1";
            this.lblSecuringEquipmentV1.Size = new System.Drawing.Size(35, 13);
            this.lblSecuringEquipmentV1.TabIndex = 29;
            this.lblSecuringEquipmentV1.Text = "label1";
            // 
            // txtSecuringEquipmentV1
            // 
            this.txtSecuringEquipmentV1.Location = new System.Drawing.Point(288, 300);
            this.txtSecuringEquipmentV1.Name = "txtSecuringEquipmentV1";
            this.txtSecuringEquipmentV1.Size = new System.Drawing.Size(70, 20);
            this.txtSecuringEquipmentV1.TabIndex = 28;
            // 
            // lblSecuringEquipmentDescription
            // 
            this.lblSecuringEquipmentDescription.AutoSize = true;
            this.lblSecuringEquipmentDescription.Location = new System.Drawing.Point(100, 284);
            this.lblSecuringEquipmentDescription.Name = "lblSecuringEquipmentDescription";
            this.lblSecuringEquipmentDescription.Size = new System.Drawing.Size(60, 13);
            this.lblSecuringEquipmentDescription.TabIndex = 27;
            this.lblSecuringEquipmentDescription.Text = "Description";
            // 
            // txtSecuringEquipmentDescription
            // 
            this.txtSecuringEquipmentDescription.Location = new System.Drawing.Point(103, 300);
            this.txtSecuringEquipmentDescription.Name = "txtSecuringEquipmentDescription";
            this.txtSecuringEquipmentDescription.Size = new System.Drawing.Size(182, 20);
            this.txtSecuringEquipmentDescription.TabIndex = 26;
            // 
            // lblSecuringEquipmentName
            // 
            this.lblSecuringEquipmentName.AutoSize = true;
            this.lblSecuringEquipmentName.Location = new System.Drawing.Point(26, 284);
            this.lblSecuringEquipmentName.Name = "lblSecuringEquipmentName";
            this.lblSecuringEquipmentName.Size = new System.Drawing.Size(35, 13);
            this.lblSecuringEquipmentName.TabIndex = 25;
            this.lblSecuringEquipmentName.Text = "Name";
            // 
            // txtSecuringEquipmentName
            // 
            this.txtSecuringEquipmentName.Location = new System.Drawing.Point(29, 300);
            this.txtSecuringEquipmentName.Name = "txtSecuringEquipmentName";
            this.txtSecuringEquipmentName.Size = new System.Drawing.Size(68, 20);
            this.txtSecuringEquipmentName.TabIndex = 24;
            // 
            // listInUse
            // 
            this.listInUse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.inUseEquipmentNameColumnHeader,
            this.inUseEquipmentDescriptionColumnHeader,
            this.inUseEquipmentN1ColumnHeader});
            this.listInUse.FullRowSelect = true;
            this.listInUse.Location = new System.Drawing.Point(455, 96);
            this.listInUse.Name = "listInUse";
            this.listInUse.Scrollable = false;
            this.listInUse.Size = new System.Drawing.Size(325, 147);
            this.listInUse.TabIndex = 23;
            this.listInUse.UseCompatibleStateImageBehavior = false;
            this.listInUse.View = System.Windows.Forms.View.Details;
            // 
            // inUseEquipmentNameColumnHeader
            // 
            this.inUseEquipmentNameColumnHeader.Text = "Name";
            this.inUseEquipmentNameColumnHeader.Width = 70;
            // 
            // inUseEquipmentDescriptionColumnHeader
            // 
            this.inUseEquipmentDescriptionColumnHeader.Text = "Description";
            this.inUseEquipmentDescriptionColumnHeader.Width = 182;
            // 
            // inUseEquipmentN1ColumnHeader
            // 
            this.inUseEquipmentN1ColumnHeader.Text = " ";
            this.inUseEquipmentN1ColumnHeader.Width = 70;
            // 
            // listAvailable
            // 
            this.listAvailable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.availableEquipmentNameColumnHeader,
            this.availableEquipmentDescriptionColumnHeader,
            this.availableEquipmentN1ColumnHeader});
            this.listAvailable.FullRowSelect = true;
            this.listAvailable.Location = new System.Drawing.Point(29, 96);
            this.listAvailable.Name = "listAvailable";
            this.listAvailable.Scrollable = false;
            this.listAvailable.Size = new System.Drawing.Size(325, 147);
            this.listAvailable.TabIndex = 22;
            this.listAvailable.UseCompatibleStateImageBehavior = false;
            this.listAvailable.View = System.Windows.Forms.View.Details;
            // 
            // availableEquipmentNameColumnHeader
            // 
            this.availableEquipmentNameColumnHeader.Text = "Name";
            this.availableEquipmentNameColumnHeader.Width = 70;
            // 
            // availableEquipmentDescriptionColumnHeader
            // 
            this.availableEquipmentDescriptionColumnHeader.Text = "Description";
            this.availableEquipmentDescriptionColumnHeader.Width = 182;
            // 
            // availableEquipmentN1ColumnHeader
            // 
            this.availableEquipmentN1ColumnHeader.Text = " ";
            this.availableEquipmentN1ColumnHeader.Width = 70;
            // 
            // lblInUse
            // 
            this.lblInUse.AutoSize = true;
            this.lblInUse.Location = new System.Drawing.Point(452, 80);
            this.lblInUse.Name = "lblInUse";
            this.lblInUse.Size = new System.Drawing.Size(88, 13);
            this.lblInUse.TabIndex = 21;
            this.lblInUse.Text = "For use in project";
            // 
            // lblAvailable
            // 
            this.lblAvailable.AutoSize = true;
            this.lblAvailable.Location = new System.Drawing.Point(26, 80);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(50, 13);
            this.lblAvailable.TabIndex = 20;
            this.lblAvailable.Text = "Available";
            // 
            // btnDefineNew
            // 
            this.btnDefineNew.Location = new System.Drawing.Point(119, 249);
            this.btnDefineNew.Name = "btnDefineNew";
            this.btnDefineNew.Size = new System.Drawing.Size(77, 21);
            this.btnDefineNew.TabIndex = 19;
            this.btnDefineNew.Text = "Define new";
            this.btnDefineNew.UseVisualStyleBackColor = true;
            this.btnDefineNew.Click += new System.EventHandler(this.btnDefineNew_Click);
            // 
            // btnNotUse
            // 
            this.btnNotUse.Location = new System.Drawing.Point(389, 167);
            this.btnNotUse.Name = "btnNotUse";
            this.btnNotUse.Size = new System.Drawing.Size(39, 21);
            this.btnNotUse.TabIndex = 18;
            this.btnNotUse.Text = "<<";
            this.btnNotUse.UseVisualStyleBackColor = true;
            this.btnNotUse.Click += new System.EventHandler(this.btnNotUse_Click);
            // 
            // btnUse
            // 
            this.btnUse.Location = new System.Drawing.Point(389, 129);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(39, 22);
            this.btnUse.TabIndex = 17;
            this.btnUse.Text = ">>";
            this.btnUse.UseVisualStyleBackColor = true;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // rbtnNet
            // 
            this.rbtnNet.AutoSize = true;
            this.rbtnNet.Location = new System.Drawing.Point(474, 38);
            this.rbtnNet.Name = "rbtnNet";
            this.rbtnNet.Size = new System.Drawing.Size(42, 17);
            this.rbtnNet.TabIndex = 14;
            this.rbtnNet.TabStop = true;
            this.rbtnNet.Text = "Net";
            this.rbtnNet.UseVisualStyleBackColor = true;
            // 
            // rbtnBand
            // 
            this.rbtnBand.AutoSize = true;
            this.rbtnBand.Location = new System.Drawing.Point(398, 38);
            this.rbtnBand.Name = "rbtnBand";
            this.rbtnBand.Size = new System.Drawing.Size(50, 17);
            this.rbtnBand.TabIndex = 13;
            this.rbtnBand.TabStop = true;
            this.rbtnBand.Text = "Band";
            this.rbtnBand.UseVisualStyleBackColor = true;
            // 
            // rbtnConcrete
            // 
            this.rbtnConcrete.AutoSize = true;
            this.rbtnConcrete.Location = new System.Drawing.Point(303, 38);
            this.rbtnConcrete.Name = "rbtnConcrete";
            this.rbtnConcrete.Size = new System.Drawing.Size(68, 17);
            this.rbtnConcrete.TabIndex = 12;
            this.rbtnConcrete.TabStop = true;
            this.rbtnConcrete.Text = "Concrete";
            this.rbtnConcrete.UseVisualStyleBackColor = true;
            this.rbtnConcrete.Click += new System.EventHandler(this.rbtnConcrete_Click);
            // 
            // rbtnBolt
            // 
            this.rbtnBolt.AutoSize = true;
            this.rbtnBolt.Location = new System.Drawing.Point(230, 38);
            this.rbtnBolt.Name = "rbtnBolt";
            this.rbtnBolt.Size = new System.Drawing.Size(43, 17);
            this.rbtnBolt.TabIndex = 11;
            this.rbtnBolt.TabStop = true;
            this.rbtnBolt.Text = "Bolt";
            this.rbtnBolt.UseVisualStyleBackColor = true;
            this.rbtnBolt.Click += new System.EventHandler(this.rbtnBolt_Click);
            // 
            // tabExport
            // 
            this.tabExport.Controls.Add(this.tabExportManagement);
            this.tabExport.Controls.Add(this.cmbTunnel2Export);
            this.tabExport.Controls.Add(this.lblToChainage);
            this.tabExport.Controls.Add(this.lblFromChainage);
            this.tabExport.Controls.Add(this.txtToChainage);
            this.tabExport.Controls.Add(this.txtFromChainage);
            this.tabExport.Location = new System.Drawing.Point(4, 22);
            this.tabExport.Name = "tabExport";
            this.tabExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabExport.Size = new System.Drawing.Size(868, 484);
            this.tabExport.TabIndex = 2;
            this.tabExport.Text = "Export data";
            this.tabExport.UseVisualStyleBackColor = true;
            // 
            // tabExportManagement
            // 
            this.tabExportManagement.Controls.Add(this.tabExportJPG);
            this.tabExportManagement.Controls.Add(this.tabExportPDF);
            this.tabExportManagement.Controls.Add(this.tabExportExcel);
            this.tabExportManagement.Controls.Add(this.tabExportDXF);
            this.tabExportManagement.Location = new System.Drawing.Point(15, 70);
            this.tabExportManagement.Name = "tabExportManagement";
            this.tabExportManagement.SelectedIndex = 0;
            this.tabExportManagement.Size = new System.Drawing.Size(838, 344);
            this.tabExportManagement.TabIndex = 29;
            this.tabExportManagement.Click += new System.EventHandler(this.tabExportManagement_Click);
            // 
            // tabExportJPG
            // 
            this.tabExportJPG.Controls.Add(this.cmdCreateJPG);
            this.tabExportJPG.Location = new System.Drawing.Point(4, 22);
            this.tabExportJPG.Name = "tabExportJPG";
            this.tabExportJPG.Padding = new System.Windows.Forms.Padding(3);
            this.tabExportJPG.Size = new System.Drawing.Size(830, 318);
            this.tabExportJPG.TabIndex = 3;
            this.tabExportJPG.Text = "JPG";
            this.tabExportJPG.UseVisualStyleBackColor = true;
            // 
            // cmdCreateJPG
            // 
            this.cmdCreateJPG.Location = new System.Drawing.Point(343, 106);
            this.cmdCreateJPG.Name = "cmdCreateJPG";
            this.cmdCreateJPG.Size = new System.Drawing.Size(93, 28);
            this.cmdCreateJPG.TabIndex = 2;
            this.cmdCreateJPG.Text = "Create JPG";
            this.cmdCreateJPG.UseVisualStyleBackColor = true;
            this.cmdCreateJPG.Click += new System.EventHandler(this.cmdCreateJPG_Click);
            // 
            // tabExportPDF
            // 
            this.tabExportPDF.Controls.Add(this.cmbPaperSize);
            this.tabExportPDF.Controls.Add(this.lblScale);
            this.tabExportPDF.Controls.Add(this.txtScale);
            this.tabExportPDF.Controls.Add(this.cmdCreatePDF);
            this.tabExportPDF.Location = new System.Drawing.Point(4, 22);
            this.tabExportPDF.Name = "tabExportPDF";
            this.tabExportPDF.Size = new System.Drawing.Size(830, 318);
            this.tabExportPDF.TabIndex = 2;
            this.tabExportPDF.Text = "PDF";
            this.tabExportPDF.UseVisualStyleBackColor = true;
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.FormattingEnabled = true;
            this.cmbPaperSize.Location = new System.Drawing.Point(307, 44);
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new System.Drawing.Size(176, 21);
            this.cmbPaperSize.TabIndex = 3;
            this.cmbPaperSize.SelectedIndexChanged += new System.EventHandler(this.cmbPaperSize_SelectedIndexChanged);
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.Location = new System.Drawing.Point(548, 117);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(16, 13);
            this.lblScale.TabIndex = 2;
            this.lblScale.Text = "1:";
            this.lblScale.Visible = false;
            // 
            // txtScale
            // 
            this.txtScale.Location = new System.Drawing.Point(565, 114);
            this.txtScale.Name = "txtScale";
            this.txtScale.Size = new System.Drawing.Size(63, 20);
            this.txtScale.TabIndex = 1;
            this.txtScale.Visible = false;
            // 
            // cmdCreatePDF
            // 
            this.cmdCreatePDF.Location = new System.Drawing.Point(343, 106);
            this.cmdCreatePDF.Name = "cmdCreatePDF";
            this.cmdCreatePDF.Size = new System.Drawing.Size(102, 34);
            this.cmdCreatePDF.TabIndex = 0;
            this.cmdCreatePDF.Text = "Create PDF";
            this.cmdCreatePDF.UseVisualStyleBackColor = true;
            this.cmdCreatePDF.Click += new System.EventHandler(this.cmdCreatePDF_Click);
            // 
            // tabExportExcel
            // 
            this.tabExportExcel.Controls.Add(this.cmdCreateCSV);
            this.tabExportExcel.Controls.Add(this.txtStatus);
            this.tabExportExcel.Location = new System.Drawing.Point(4, 22);
            this.tabExportExcel.Name = "tabExportExcel";
            this.tabExportExcel.Padding = new System.Windows.Forms.Padding(3);
            this.tabExportExcel.Size = new System.Drawing.Size(830, 318);
            this.tabExportExcel.TabIndex = 0;
            this.tabExportExcel.Text = "Excel";
            this.tabExportExcel.UseVisualStyleBackColor = true;
            // 
            // cmdCreateCSV
            // 
            this.cmdCreateCSV.Location = new System.Drawing.Point(343, 106);
            this.cmdCreateCSV.Name = "cmdCreateCSV";
            this.cmdCreateCSV.Size = new System.Drawing.Size(104, 32);
            this.cmdCreateCSV.TabIndex = 19;
            this.cmdCreateCSV.Text = "Export to Excel";
            this.cmdCreateCSV.UseVisualStyleBackColor = true;
            this.cmdCreateCSV.Click += new System.EventHandler(this.cmdCreateCSV_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(462, 106);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(240, 32);
            this.txtStatus.TabIndex = 10;
            this.txtStatus.Text = "Status";
            this.txtStatus.Visible = false;
            // 
            // tabExportDXF
            // 
            this.tabExportDXF.Controls.Add(this.cmdCreateDXF);
            this.tabExportDXF.Controls.Add(this.gbGeology);
            this.tabExportDXF.Location = new System.Drawing.Point(4, 22);
            this.tabExportDXF.Name = "tabExportDXF";
            this.tabExportDXF.Padding = new System.Windows.Forms.Padding(3);
            this.tabExportDXF.Size = new System.Drawing.Size(830, 318);
            this.tabExportDXF.TabIndex = 1;
            this.tabExportDXF.Text = "DXF file";
            this.tabExportDXF.UseVisualStyleBackColor = true;
            // 
            // cmdCreateDXF
            // 
            this.cmdCreateDXF.Location = new System.Drawing.Point(374, 253);
            this.cmdCreateDXF.Name = "cmdCreateDXF";
            this.cmdCreateDXF.Size = new System.Drawing.Size(104, 32);
            this.cmdCreateDXF.TabIndex = 14;
            this.cmdCreateDXF.Text = "Create DXF file";
            this.cmdCreateDXF.Click += new System.EventHandler(this.cmdCreateDXF_Click);
            // 
            // gbGeology
            // 
            this.gbGeology.BackColor = System.Drawing.SystemColors.Control;
            this.gbGeology.Controls.Add(this.gbGeologyText);
            this.gbGeology.Controls.Add(this.gbGeologyDrawing);
            this.gbGeology.Location = new System.Drawing.Point(6, 6);
            this.gbGeology.Name = "gbGeology";
            this.gbGeology.Size = new System.Drawing.Size(808, 190);
            this.gbGeology.TabIndex = 13;
            this.gbGeology.TabStop = false;
            this.gbGeology.Text = "Geology";
            // 
            // gbGeologyText
            // 
            this.gbGeologyText.Controls.Add(this.txtdy);
            this.gbGeologyText.Controls.Add(this.txtCommentsHeight);
            this.gbGeologyText.Controls.Add(this.txtRockDescriptionHeight);
            this.gbGeologyText.Controls.Add(this.txtQheight);
            this.gbGeologyText.Controls.Add(this.cmdDetails);
            this.gbGeologyText.Controls.Add(this.lblOrder);
            this.gbGeologyText.Controls.Add(this.lblHeight);
            this.gbGeologyText.Controls.Add(this.lbldy);
            this.gbGeologyText.Controls.Add(this.lblLayerNameGeologyText);
            this.gbGeologyText.Controls.Add(this.txtNameComments);
            this.gbGeologyText.Controls.Add(this.txtNameRockDescription);
            this.gbGeologyText.Controls.Add(this.txtNameQ);
            this.gbGeologyText.Controls.Add(this.chkComments);
            this.gbGeologyText.Controls.Add(this.chkRockDescription);
            this.gbGeologyText.Controls.Add(this.chkQ);
            this.gbGeologyText.Location = new System.Drawing.Point(240, 24);
            this.gbGeologyText.Name = "gbGeologyText";
            this.gbGeologyText.Size = new System.Drawing.Size(543, 160);
            this.gbGeologyText.TabIndex = 9;
            this.gbGeologyText.TabStop = false;
            this.gbGeologyText.Text = "Text";
            // 
            // txtdy
            // 
            this.txtdy.Location = new System.Drawing.Point(468, 134);
            this.txtdy.Name = "txtdy";
            this.txtdy.Size = new System.Drawing.Size(46, 20);
            this.txtdy.TabIndex = 18;
            this.txtdy.TextChanged += new System.EventHandler(this.txtdy_TextChanged);
            this.txtdy.Enter += new System.EventHandler(this.txtdy_Enter);
            // 
            // txtCommentsHeight
            // 
            this.txtCommentsHeight.Location = new System.Drawing.Point(388, 88);
            this.txtCommentsHeight.Name = "txtCommentsHeight";
            this.txtCommentsHeight.Size = new System.Drawing.Size(50, 20);
            this.txtCommentsHeight.TabIndex = 17;
            this.txtCommentsHeight.TextChanged += new System.EventHandler(this.txtCommentsHeight_TextChanged);
            this.txtCommentsHeight.Enter += new System.EventHandler(this.txtCommentsHeight_Enter);
            // 
            // txtRockDescriptionHeight
            // 
            this.txtRockDescriptionHeight.Location = new System.Drawing.Point(388, 56);
            this.txtRockDescriptionHeight.Name = "txtRockDescriptionHeight";
            this.txtRockDescriptionHeight.Size = new System.Drawing.Size(50, 20);
            this.txtRockDescriptionHeight.TabIndex = 16;
            this.txtRockDescriptionHeight.TextChanged += new System.EventHandler(this.txtRockDescriptionHeight_TextChanged);
            this.txtRockDescriptionHeight.Enter += new System.EventHandler(this.txtRockDescriptionHeight_Enter);
            // 
            // txtQheight
            // 
            this.txtQheight.Location = new System.Drawing.Point(388, 23);
            this.txtQheight.Name = "txtQheight";
            this.txtQheight.Size = new System.Drawing.Size(50, 20);
            this.txtQheight.TabIndex = 15;
            this.txtQheight.TextChanged += new System.EventHandler(this.txtQheight_TextChanged);
            this.txtQheight.Enter += new System.EventHandler(this.txtQheight_Enter);
            // 
            // cmdDetails
            // 
            this.cmdDetails.Location = new System.Drawing.Point(269, 16);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(77, 27);
            this.cmdDetails.TabIndex = 14;
            this.cmdDetails.Text = "Show details";
            this.cmdDetails.UseVisualStyleBackColor = true;
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new System.Drawing.Point(465, 8);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(33, 13);
            this.lblOrder.TabIndex = 13;
            this.lblOrder.Text = "Order";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(385, 8);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(38, 13);
            this.lblHeight.TabIndex = 12;
            this.lblHeight.Text = "Height";
            // 
            // lbldy
            // 
            this.lbldy.AutoSize = true;
            this.lbldy.Location = new System.Drawing.Point(234, 141);
            this.lbldy.Name = "lbldy";
            this.lbldy.Size = new System.Drawing.Size(216, 13);
            this.lbldy.TabIndex = 7;
            this.lbldy.Text = "Distance from Geological drawing to first text";
            // 
            // lblLayerNameGeologyText
            // 
            this.lblLayerNameGeologyText.Location = new System.Drawing.Point(152, 8);
            this.lblLayerNameGeologyText.Name = "lblLayerNameGeologyText";
            this.lblLayerNameGeologyText.Size = new System.Drawing.Size(80, 16);
            this.lblLayerNameGeologyText.TabIndex = 6;
            this.lblLayerNameGeologyText.Text = "Layer name";
            // 
            // txtNameComments
            // 
            this.txtNameComments.Location = new System.Drawing.Point(152, 88);
            this.txtNameComments.Name = "txtNameComments";
            this.txtNameComments.Size = new System.Drawing.Size(80, 20);
            this.txtNameComments.TabIndex = 5;
            this.txtNameComments.Text = "COMMENTS";
            // 
            // txtNameRockDescription
            // 
            this.txtNameRockDescription.Location = new System.Drawing.Point(152, 56);
            this.txtNameRockDescription.Name = "txtNameRockDescription";
            this.txtNameRockDescription.Size = new System.Drawing.Size(80, 20);
            this.txtNameRockDescription.TabIndex = 4;
            this.txtNameRockDescription.Text = "ROCK";
            // 
            // txtNameQ
            // 
            this.txtNameQ.Location = new System.Drawing.Point(152, 24);
            this.txtNameQ.Name = "txtNameQ";
            this.txtNameQ.Size = new System.Drawing.Size(80, 20);
            this.txtNameQ.TabIndex = 3;
            this.txtNameQ.Text = "Q";
            // 
            // chkComments
            // 
            this.chkComments.Location = new System.Drawing.Point(24, 88);
            this.chkComments.Name = "chkComments";
            this.chkComments.Size = new System.Drawing.Size(112, 16);
            this.chkComments.TabIndex = 2;
            this.chkComments.Text = "Comments";
            this.chkComments.Click += new System.EventHandler(this.chkComments_Click);
            // 
            // chkRockDescription
            // 
            this.chkRockDescription.Location = new System.Drawing.Point(24, 56);
            this.chkRockDescription.Name = "chkRockDescription";
            this.chkRockDescription.Size = new System.Drawing.Size(120, 16);
            this.chkRockDescription.TabIndex = 1;
            this.chkRockDescription.Text = "Rock description";
            this.chkRockDescription.Click += new System.EventHandler(this.chkRockDescription_Click);
            // 
            // chkQ
            // 
            this.chkQ.Location = new System.Drawing.Point(24, 24);
            this.chkQ.Name = "chkQ";
            this.chkQ.Size = new System.Drawing.Size(56, 16);
            this.chkQ.TabIndex = 0;
            this.chkQ.Text = "Q";
            this.chkQ.Click += new System.EventHandler(this.chkQ_Click);
            // 
            // gbGeologyDrawing
            // 
            this.gbGeologyDrawing.Controls.Add(this.chkSingleGeologyLayer);
            this.gbGeologyDrawing.Controls.Add(this.lblLayerNameGeology);
            this.gbGeologyDrawing.Controls.Add(this.lblStrikeDip);
            this.gbGeologyDrawing.Controls.Add(this.lblZone);
            this.gbGeologyDrawing.Controls.Add(this.txtNameStrikeDip);
            this.gbGeologyDrawing.Controls.Add(this.txtNameZone);
            this.gbGeologyDrawing.Controls.Add(this.lblJoint);
            this.gbGeologyDrawing.Controls.Add(this.txtNameJoint);
            this.gbGeologyDrawing.Location = new System.Drawing.Point(16, 24);
            this.gbGeologyDrawing.Name = "gbGeologyDrawing";
            this.gbGeologyDrawing.Size = new System.Drawing.Size(184, 160);
            this.gbGeologyDrawing.TabIndex = 8;
            this.gbGeologyDrawing.TabStop = false;
            this.gbGeologyDrawing.Text = "Drawing";
            // 
            // chkSingleGeologyLayer
            // 
            this.chkSingleGeologyLayer.Location = new System.Drawing.Point(23, 120);
            this.chkSingleGeologyLayer.Name = "chkSingleGeologyLayer";
            this.chkSingleGeologyLayer.Size = new System.Drawing.Size(136, 16);
            this.chkSingleGeologyLayer.TabIndex = 15;
            this.chkSingleGeologyLayer.Text = "Place on same layer";
            this.chkSingleGeologyLayer.CheckedChanged += new System.EventHandler(this.chkSingleGeologyLayer_CheckedChanged);
            // 
            // lblLayerNameGeology
            // 
            this.lblLayerNameGeology.Location = new System.Drawing.Point(84, 12);
            this.lblLayerNameGeology.Name = "lblLayerNameGeology";
            this.lblLayerNameGeology.Size = new System.Drawing.Size(80, 16);
            this.lblLayerNameGeology.TabIndex = 14;
            this.lblLayerNameGeology.Text = "Layer name";
            // 
            // lblStrikeDip
            // 
            this.lblStrikeDip.Location = new System.Drawing.Point(20, 76);
            this.lblStrikeDip.Name = "lblStrikeDip";
            this.lblStrikeDip.Size = new System.Drawing.Size(64, 16);
            this.lblStrikeDip.TabIndex = 13;
            this.lblStrikeDip.Text = "Strike/Dip";
            // 
            // lblZone
            // 
            this.lblZone.Location = new System.Drawing.Point(20, 52);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(64, 16);
            this.lblZone.TabIndex = 12;
            this.lblZone.Text = "Zone";
            // 
            // txtNameStrikeDip
            // 
            this.txtNameStrikeDip.Location = new System.Drawing.Point(84, 76);
            this.txtNameStrikeDip.Name = "txtNameStrikeDip";
            this.txtNameStrikeDip.Size = new System.Drawing.Size(80, 20);
            this.txtNameStrikeDip.TabIndex = 11;
            this.txtNameStrikeDip.Text = "STRIKE/DIP";
            this.txtNameStrikeDip.TextChanged += new System.EventHandler(this.txtNameStrikeDip_TextChanged);
            // 
            // txtNameZone
            // 
            this.txtNameZone.Location = new System.Drawing.Point(84, 52);
            this.txtNameZone.Name = "txtNameZone";
            this.txtNameZone.Size = new System.Drawing.Size(80, 20);
            this.txtNameZone.TabIndex = 10;
            this.txtNameZone.Text = "ZONE";
            this.txtNameZone.TextChanged += new System.EventHandler(this.txtNameZone_TextChanged);
            // 
            // lblJoint
            // 
            this.lblJoint.Location = new System.Drawing.Point(20, 28);
            this.lblJoint.Name = "lblJoint";
            this.lblJoint.Size = new System.Drawing.Size(56, 16);
            this.lblJoint.TabIndex = 9;
            this.lblJoint.Text = "Joint";
            // 
            // txtNameJoint
            // 
            this.txtNameJoint.Location = new System.Drawing.Point(84, 28);
            this.txtNameJoint.Name = "txtNameJoint";
            this.txtNameJoint.Size = new System.Drawing.Size(80, 20);
            this.txtNameJoint.TabIndex = 8;
            this.txtNameJoint.Text = "JOINT";
            this.txtNameJoint.TextChanged += new System.EventHandler(this.txtNameJoint_TextChanged);
            // 
            // cmbTunnel2Export
            // 
            this.cmbTunnel2Export.Location = new System.Drawing.Point(157, 17);
            this.cmbTunnel2Export.Name = "cmbTunnel2Export";
            this.cmbTunnel2Export.Size = new System.Drawing.Size(160, 21);
            this.cmbTunnel2Export.TabIndex = 28;
            this.cmbTunnel2Export.Text = "Select tunnel";
            this.cmbTunnel2Export.SelectedIndexChanged += new System.EventHandler(this.cmbTunnel2Export_SelectedIndexChanged);
            // 
            // lblToChainage
            // 
            this.lblToChainage.Location = new System.Drawing.Point(547, 18);
            this.lblToChainage.Name = "lblToChainage";
            this.lblToChainage.Size = new System.Drawing.Size(67, 32);
            this.lblToChainage.TabIndex = 27;
            this.lblToChainage.Text = "To chainage";
            // 
            // lblFromChainage
            // 
            this.lblFromChainage.Location = new System.Drawing.Point(359, 18);
            this.lblFromChainage.Name = "lblFromChainage";
            this.lblFromChainage.Size = new System.Drawing.Size(80, 32);
            this.lblFromChainage.TabIndex = 26;
            this.lblFromChainage.Text = "From chainage";
            // 
            // txtToChainage
            // 
            this.txtToChainage.Location = new System.Drawing.Point(614, 18);
            this.txtToChainage.Name = "txtToChainage";
            this.txtToChainage.Size = new System.Drawing.Size(64, 20);
            this.txtToChainage.TabIndex = 25;
            this.txtToChainage.TextChanged += new System.EventHandler(this.txtToChainage_TextChanged);
            this.txtToChainage.Enter += new System.EventHandler(this.txtToChainage_Enter);
            // 
            // txtFromChainage
            // 
            this.txtFromChainage.Location = new System.Drawing.Point(439, 18);
            this.txtFromChainage.Name = "txtFromChainage";
            this.txtFromChainage.Size = new System.Drawing.Size(64, 20);
            this.txtFromChainage.TabIndex = 24;
            this.txtFromChainage.TextChanged += new System.EventHandler(this.txtFromChainage_TextChanged);
            this.txtFromChainage.Enter += new System.EventHandler(this.txtFromChainage_Enter);
            // 
            // lblRockManagementNotImplemented
            // 
            this.lblRockManagementNotImplemented.AutoSize = true;
            this.lblRockManagementNotImplemented.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRockManagementNotImplemented.Location = new System.Drawing.Point(268, 57);
            this.lblRockManagementNotImplemented.Name = "lblRockManagementNotImplemented";
            this.lblRockManagementNotImplemented.Size = new System.Drawing.Size(295, 13);
            this.lblRockManagementNotImplemented.TabIndex = 23;
            this.lblRockManagementNotImplemented.Text = "Rock description management is currently disabled";
            // 
            // lblSecuringDisabled
            // 
            this.lblSecuringDisabled.AutoSize = true;
            this.lblSecuringDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecuringDisabled.Location = new System.Drawing.Point(251, 21);
            this.lblSecuringDisabled.Name = "lblSecuringDisabled";
            this.lblSecuringDisabled.Size = new System.Drawing.Size(174, 13);
            this.lblSecuringDisabled.TabIndex = 12;
            this.lblSecuringDisabled.Text = "Securing is currently disabled";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 549);
            this.Controls.Add(this.tabProjectManagement);
            this.Controls.Add(this.menuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuMain;
            this.Name = "Main";
            this.Text = "TunnDoc Manager";
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.tabProjectManagement.ResumeLayout(false);
            this.tabProjectData.ResumeLayout(false);
            this.tabProjectData.PerformLayout();
            this.tabTunnelData.ResumeLayout(false);
            this.tabTunnelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwGeometry)).EndInit();
            this.contextmenuTunnelGeometry.ResumeLayout(false);
            this.tabRock.ResumeLayout(false);
            this.tabRock.PerformLayout();
            this.tabSecuring.ResumeLayout(false);
            this.tabSecuring.PerformLayout();
            this.tabSecuringDefine.ResumeLayout(false);
            this.tabSecuringClasses.ResumeLayout(false);
            this.tabSecuringClasses.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSecuringClasses)).EndInit();
            this.contextMenuSecuringClasses.ResumeLayout(false);
            this.tabSecuringEquipment.ResumeLayout(false);
            this.tabSecuringEquipment.PerformLayout();
            this.tabExport.ResumeLayout(false);
            this.tabExport.PerformLayout();
            this.tabExportManagement.ResumeLayout(false);
            this.tabExportJPG.ResumeLayout(false);
            this.tabExportPDF.ResumeLayout(false);
            this.tabExportPDF.PerformLayout();
            this.tabExportExcel.ResumeLayout(false);
            this.tabExportExcel.PerformLayout();
            this.tabExportDXF.ResumeLayout(false);
            this.gbGeology.ResumeLayout(false);
            this.gbGeologyText.ResumeLayout(false);
            this.gbGeologyText.PerformLayout();
            this.gbGeologyDrawing.ResumeLayout(false);
            this.gbGeologyDrawing.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
