/*
 * Holds the chainage form's page index constants, its editing state and the controls of its tabbed
 * pages, and ties the form's lifetime to the owning ProjectForm. The constructor takes the
 * ProjectForm, moves the pages below the toolbar, sets flags on the project form, fills the
 * drop-down menus and the tunnel list, and opens the tunnel page when the project has no tunnel
 * yet. Deactivate and Closing both hand control back by showing the ProjectForm. Both can also
 * write the whole current project to the work directory through StoreData. The formMessageBox
 * flag, set during Closing, stops any later deactivation from saving and showing the project form
 * a second time.
 */
using TunnDoc;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TunnDocGeology
{
	public partial class ChainageForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Indices into the pages tab collection, running from 0 to 10. Each must match the
		/// position of its tab page, because these values are assigned to pages.SelectedIndex, as
		/// the constructor does with tunnelPageIndex when the project has no tunnel.
		/// </summary>
		private const int showTunnelPageIndex = 0;
		private const int tunnelDetailsPageIndex = 1;
		private const int chainageDetailPageIndex = 2;
		private const int tunnelPageIndex = 3;
		private const int drawingPageIndex = 4;
		private const int chainagePageIndex = 5;
		private const int valuesPageIndex = 6;
		private const int rockPageIndex = 7;
		private const int photoPageIndex = 8;
        private const int rqdCalculatorPageIndex = 9;
        private const int observationPageIndex = 10;

		private bool confirmeditinfo;
		private bool editinfo;
		/// <summary>
		/// A value of -1 lies outside the page index range 0 to 10, so it refers to no page.
		/// </summary>
		private int editinfopage = -1;
		private int segmentNo;
		private int scrollstep = 2;
		private bool grid;
		private bool deleteobject;
		private bool linetoolextend;
		private bool linetoolextend1;
		private bool linetoolcut;
		private bool linetoolcut2;
		private bool linetoolpoint;
		private bool linetoolpoint2;
		private bool linetoolpoint3;
		private bool zoom1;
		private bool zoom2;
		private bool drawzoom;
		private bool confirmdelete;
		private bool selectElement;
		private bool elementSelected;
		private bool firstLinePoint;
		private bool formMessageBox;
		private bool userClosedForm ;
		private bool inputError;
		private bool inputErrorQ;
		private int currentPointIndex;
		private int currentChainageindex;
		private Segment currentSegment;
        private TunnDoc.StrikeDip currentStrike;
		private ProjectForm projectForm;
		private ScrollChainage scrollChainage;
        /// <summary>
        /// Public, so code outside this form can read or replace the chainage and observation being
        /// edited.
        /// </summary>
        public Chainage currentChainage;
        public Observation currentObservation;
        private TunnDoc.Tunnel currentTunnel;
		private TunnelGeometryPart geometry;
		private TunnelGeometryPart geometryzoom1;
		private int defaultChainageLength = 4;
		/// <summary>
		/// A single black pen created with the form and reused for drawing, rather than one created
		/// per paint.
		/// </summary>
		private System.Drawing.Pen pencil = new System.Drawing.Pen(System.Drawing.Color.Black);
		private DrawingFunctions drawingFunction = new DrawingFunctions();
		/// <summary>
		/// Starts at 4, the same as defaultChainageLength. The constructor copies the default into
		/// it again, so a changed default also reaches the visible length.
		/// </summary>
		private int visibleTunnelLength = 4;
		private System.Windows.Forms.TextBox toChainageTextBox;
		private System.Windows.Forms.TextBox fromChainageTextBox;
		private System.Windows.Forms.Label toChainageLabel;
		private System.Windows.Forms.Label fromChainageLabel;
		private System.Windows.Forms.ToolBarButton saveButton;
		public System.Windows.Forms.TabControl pages;
		private System.Windows.Forms.TabPage chainagePage;
		private System.Windows.Forms.TabPage tunnelPage;
		private System.Windows.Forms.Label TunnelLabel;
		private System.Windows.Forms.TextBox tunnelTextBox;
		private System.Windows.Forms.Label parentLabel;
		private System.Windows.Forms.Label parentChainageLabel;
		private System.Windows.Forms.TextBox parentChainageTextBox;
		private System.Windows.Forms.TextBox parentTextBox;
		private System.Windows.Forms.TextBox parentProjectIdTextBox;
		private System.Windows.Forms.TextBox projectIdTextBox;
		private System.Windows.Forms.ToolBarButton updateButton;
		private System.Windows.Forms.ToolBarButton eraseButton;
		private System.Windows.Forms.Label chainageLabel;
		private System.Windows.Forms.TabPage valuesPage;
		private System.Windows.Forms.TextBox jwTextBox;
		private System.Windows.Forms.TextBox jrTextBox;
		private System.Windows.Forms.TextBox jnTextBox;
		private System.Windows.Forms.Label rqdLabel;
		private System.Windows.Forms.TextBox rqdTextBox;
		private System.Windows.Forms.TextBox jaTextBox;
		private System.Windows.Forms.TextBox srfTextBox;
		private System.Windows.Forms.ComboBox rqdComboBox;
		private System.Windows.Forms.Label qLabel;
		private System.Windows.Forms.ComboBox srfComboBox;
		private System.Windows.Forms.Label srfLabel;
		private System.Windows.Forms.ComboBox jwComboBox;
		private System.Windows.Forms.Label jwLabel;
		private System.Windows.Forms.ComboBox jaComboBox;
		private System.Windows.Forms.Label jaLabel;
		private System.Windows.Forms.ComboBox jrComboBox;
		private System.Windows.Forms.Label jrLabel;
		private System.Windows.Forms.ComboBox jnComboBox;
		private System.Windows.Forms.Label jnLabel;
		private System.Windows.Forms.TabPage photoPage;
		private System.Windows.Forms.Label photoLabel;
		private System.Windows.Forms.TextBox photoNameTextBox;
		private System.Windows.Forms.Label photoNameLabel;
		private System.Windows.Forms.ToolBarButton lastButton;
		private System.Windows.Forms.TabPage showTunnelsPage;
		private System.Windows.Forms.ListView tunnelListView;
		private System.Windows.Forms.TabPage tunnelDetailsPage;
		private System.Windows.Forms.Label moreTunnelDetailsLabel;
		private System.Windows.Forms.ListView tunnelDetailsListView;
		private System.Windows.Forms.TextBox tunnelDetailsTextBox;
		private System.Windows.Forms.TabPage chainageDetailsPage;
		private System.Windows.Forms.TextBox chainageDetailsTextBox;
		private System.Windows.Forms.ColumnHeader tunnelColumnHeader;
		private System.Windows.Forms.ColumnHeader regChainageColumnHeader;
		private System.Windows.Forms.Label lengthLabel;
		private System.Windows.Forms.TextBox lengthTextBox;
		private System.Windows.Forms.TextBox employeeTextBox;
		private System.Windows.Forms.Label employeeLabel;
		private System.Windows.Forms.Label valuesLabel;
		private System.Windows.Forms.Label valuesHeaderLabel;
		private System.Windows.Forms.Label tunnelDescriptionLabel;
		private System.Windows.Forms.TextBox tunnelDescriptionTextBox;
		private System.Windows.Forms.ComboBox srfChoiseComboBox;
		private System.Windows.Forms.ComboBox jwChoiseComboBox;
		private System.Windows.Forms.ComboBox jaChoiseComboBox;
		private System.Windows.Forms.TabPage rockTabPage;
		private System.Windows.Forms.TextBox rockNotesTextBox;
		private System.Windows.Forms.Label watheringDegreeLabel;
		private System.Windows.Forms.ComboBox strengthComboBox;
		private System.Windows.Forms.Label strengthLabel;
		private System.Windows.Forms.ComboBox grainSizeComboBox;
		private System.Windows.Forms.Label sizeLabel;
		private System.Windows.Forms.ComboBox colorComboBox;
		private System.Windows.Forms.Label colorLabel;
		private System.Windows.Forms.Label rockStructureLabe;
		private System.Windows.Forms.Label rockTypeLabel;
		private System.Windows.Forms.Label rockNotesLabel;
		private System.Windows.Forms.TextBox chainageDescriptionTextBox;
		private System.Windows.Forms.Label chainageDescriptionLabel;
		private System.Windows.Forms.RadioButton typeRadioButton;
		private System.Windows.Forms.RadioButton structureRadioButton;
		private System.Windows.Forms.RadioButton colorRadioButton;
		private System.Windows.Forms.RadioButton strengthRadioButton;
		private System.Windows.Forms.RadioButton grainSizeRadioButton;
		private System.Windows.Forms.RadioButton weatheringRadioButton;
		private System.Windows.Forms.Label rockLabel;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button undoButton;
		private System.Windows.Forms.ComboBox typeComboBox;
		private System.Windows.Forms.ComboBox structureComboBox;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ComboBox watheringDegreeComboBox;
		private System.Windows.Forms.CheckBox observationCheckBox;
		private System.Windows.Forms.Label positionLabel;
		private System.Windows.Forms.ComboBox positionComboBox;
		private System.Windows.Forms.Label heightLabel;
		private System.Windows.Forms.TextBox heightTextBox;
		private System.Windows.Forms.TabPage observationPage;
		private System.Windows.Forms.Label obsLabel;
		private System.Windows.Forms.ColumnHeader obsColumnHeader;
		private System.Windows.Forms.TextBox obsTextBox;
		private System.Windows.Forms.ListView observationListView;
		private System.Windows.Forms.ColumnHeader observationColumnHeader;
        private System.Windows.Forms.TabPage rqdCalculatorPage;
        private System.Windows.Forms.ComboBox spacing4ComboBox;
        private System.Windows.Forms.ComboBox spacing3ComboBox;
        private System.Windows.Forms.ComboBox spacing2ComboBox;
        private System.Windows.Forms.ComboBox spacing1ComboBox;
        private System.Windows.Forms.ComboBox randomJointComboBox;
        private System.Windows.Forms.ComboBox jointSetComboBox;
        private System.Windows.Forms.Button calculateRQDBbutton;
        private System.Windows.Forms.Label spacing4Label;
        private System.Windows.Forms.Label spacing3Label;
        private System.Windows.Forms.Label spacing2Label;
        private System.Windows.Forms.Label spacing1Label;
        private System.Windows.Forms.Label randomJointLabel;
        private System.Windows.Forms.Label jointSetLabel;
        private System.Windows.Forms.Button calculateButton;
		private System.Windows.Forms.TabPage drawingPage;
		private System.Windows.Forms.Label x3Label;
		private System.Windows.Forms.Label x2Label;
		private System.Windows.Forms.Label x1Label;
		private System.Windows.Forms.Label y1bLabel;
		private System.Windows.Forms.Label y2bLabel;
		private System.Windows.Forms.Label y3bLabel;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.CheckBox newCheckBox;
		private System.Windows.Forms.ComboBox thicknessComboBox;
		private System.Windows.Forms.ComboBox lineTypeComboBox;
		private System.Windows.Forms.Panel drawPanel;
		private System.Windows.Forms.Label y3Label;
		private System.Windows.Forms.Label y1Label;
		private System.Windows.Forms.Label y2Label;
        private System.Windows.Forms.Button undoDrawButton;
		private System.Windows.Forms.ToolBarButton clearFormButton;
		private System.Windows.Forms.ToolBarButton newButton;
		private System.Windows.Forms.ToolBarButton undoButton1;
		private System.Windows.Forms.ToolBarButton noteButton;
		private System.Windows.Forms.ToolBarButton infoButton;
		private System.Windows.Forms.ToolBarButton gridButton;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label projectIdLabel;
		private System.Windows.Forms.Label tunnelListLabel;
		private System.Windows.Forms.Label dipLabel;
		private System.Windows.Forms.TextBox dipTextBox;
		private System.Windows.Forms.Label strikeLabel;
		private System.Windows.Forms.TextBox strikeTextBox;
		private System.Windows.Forms.Label roofWidthLabel;
		private System.Windows.Forms.TextBox rightWallTextBox;
		private System.Windows.Forms.Label rightWallLabel;
		private System.Windows.Forms.TextBox leftWallTextBox;
		private System.Windows.Forms.Label leftWallLabel;
		private System.Windows.Forms.TextBox roofWidthTextBox;
		private System.Windows.Forms.Label maxValueLabel;
		private System.Windows.Forms.Label maxStartXLabel;
		private System.Windows.Forms.Label maxEndXLabel;
		private System.Windows.Forms.Label maxStartYLabel;
		private System.Windows.Forms.Label maxEndYLabel;
		private System.Windows.Forms.TextBox endYTextBox;
		private System.Windows.Forms.TextBox startYTextBox;
		private System.Windows.Forms.Label startYLabel;
		private System.Windows.Forms.CheckBox commentCheckBox;
		private System.Windows.Forms.TextBox commentTextBox;
		private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ToolBarButton linetoolButton;
		private System.Windows.Forms.ToolBarButton linetoolextendButton;
		private System.Windows.Forms.ToolBarButton linetoolcutButton;
		private System.Windows.Forms.ToolBarButton zoomButton;
		private System.Windows.Forms.ToolBarButton linetoolmovepointButton;
		private System.Windows.Forms.Button btnPreviousChainage;
		private System.Windows.Forms.Button btnNextChainage;
		private System.Windows.Forms.CheckBox chkChangeDirection;
		private System.Windows.Forms.TextBox txtTunnelStartChainage;
		private System.Windows.Forms.Label lblTunnelStartChainage;
		private System.Windows.Forms.Label lblTunnelEndChainage;
		private System.Windows.Forms.TextBox txtTunnelEndChainage;
		private System.Windows.Forms.ComboBox cmbTunnelUsage;
        private System.Windows.Forms.ToolBarButton selectButton;
		private System.Windows.Forms.ToolBarButton drawButton;
		private System.Windows.Forms.ToolBarButton toolButton;
		private System.Windows.Forms.ToolBarButton saveTunnelsButton;
		private System.Windows.Forms.Label lblDrawingStatus;
		private System.Windows.Forms.ToolBarButton exitButton;
		private System.Windows.Forms.CheckBox wayCheckBox;
		
		

		public ChainageForm(ProjectForm projectForm)
		{
			// Must run first: it creates pages, toolBar and the other controls that the following
			// lines read and change.
			InitializeComponent();
			// The handheld shows the toolbar below the form; on the desktop it takes the top of
			// the form, so the pages go below it.
			pages.Top = toolBar.Height;
			// Keeps the width and grows the client height to at least pages.Bottom, so shifting
			// the pages down by the toolbar height cannot push their lower edge out of view. A
			// form that is already tall enough keeps its height. For example, with a toolbar 28
			// high, pages 268 high and a client area 240 high, the pages span 28 to 296 and the
			// height becomes 296.
			ClientSize = new Size(ClientSize.Width, Math.Max(ClientSize.Height, pages.Bottom));
			// Every later handler reaches the project, its tunnel list and the work directory
			// through this reference.
			this.projectForm = projectForm;
			// Marks the project for saving and clears the geometry file deletion flag on the
			// shared ProjectForm each time a chainage form is built. Deactivate clears the
			// deletion flag again while the project has no tunnel.
			projectForm.saveproject = true;
			projectForm.deletebinarygeometryfile = false;
			userClosedForm = false;
			scrollChainage = new ScrollChainage();
			visibleTunnelLength = defaultChainageLength;
			// The drop-down menus are filled before the tunnel list is loaded.
			PrepareDropDownMenues();
			// With an empty tunnel list the form opens on the tunnel page (index 3), so a tunnel
			// can be entered first. Otherwise SelectedIndex is left as it is.
			if(projectForm.currentProject.tunnelList.firstTunnel == null)
			{
				pages.SelectedIndex = tunnelPageIndex;
			}
			// Runs in both cases, so the tunnel list view is filled even when the form opens on
			// the tunnel page.
			tunnelList();

		}

       
		/// <summary>
		/// Only forwards disposing to the base Form's Dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs each time the form loses activation, which includes switching to the project form.
		/// Every such switch therefore writes the whole project to disk, unless formMessageBox is
		/// set.
		/// </summary>
		private void ChainageForm_Deactivate(object sender, System.EventArgs e) 
		{
			// With no tunnel in the project, the geometry file deletion flag is forced back to
			// false on every deactivation, whatever else has set it.
			if(projectForm.currentProject.tunnelList.firstTunnel == null)
			{
				projectForm.deletebinarygeometryfile = false;
			}
			// While formMessageBox is true, losing activation neither saves nor brings the project
			// form forward. Closing sets it so that deactivation during or after closing does not
			// repeat this work.
			if(!formMessageBox)
			{
				StoreData();
				// The project form is shown only after the write has finished, so it is brought
				// forward with the project already stored.
				projectForm.Show();
			}
		}

		/// <summary>
		/// Saves only when userClosedForm is true; the constructor starts it false. The handler
		/// then sets formMessageBox before showing the project form, so that a following Deactivate
		/// does not save or show the project form again for this form.
		/// </summary>
		private void ChainageForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) 
		{
			if(userClosedForm)
			{
				StoreData();
			}
			formMessageBox = true;
			projectForm.Show();
		}

		/// <summary>
		/// Builds a new FileIO for each call and writes the entire current project, not just the
		/// chainage on screen, into the project form's work directory. It is called from both
		/// Deactivate and Closing.
		/// </summary>
		private void StoreData()
		{
			TunnDocGeology.FileIO fileIO = new TunnDocGeology.FileIO();
			fileIO.UserWriteProject(projectForm.currentProject, projectForm.workdir);
		}
	}
}
