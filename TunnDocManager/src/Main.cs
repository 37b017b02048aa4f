/*
 * Declares the fields of the application's main window, a Windows Forms Form, and how it releases
 * what it holds when disposed. The fields fall into three groups: menu, tab, grid, list, text and
 * button controls; objects from the TunnDoc, TunnDocExport and TunnDocSecuring namespaces that
 * hold the loaded project, tunnels and export settings; and plain flags, numbers and paths.
 * Members declared elsewhere in the class, which is partial, share these fields. The Dispose
 * override releases the components container first and then hands cleanup to the Form base class.
 */
namespace TunnDoc_Manager
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.Remoting;
    using TunnDoc;
    using TunnDocExport;
    using TunnDocSecuringMethods;
    using TunnDocSecuring;

    public partial class Main : System.Windows.Forms.Form
    {
        #region Fields

        /// <summary>
        /// Three private integer constants with distinct negative values. Being const, each value
        /// is fixed when the class is built and cannot change at run time.
        /// </summary>
        private const int REGOK = -3;
        private const int REGFAIL = -5;
        private const int WHO = -7;

        /// <summary>
        /// Container that Dispose releases before the base form's own cleanup. Dispose skips it
        /// when it is null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Menu bar fields. The Project items cover new, open, save, save as and exit, and the
        /// Registration items cover register and two unregister choices.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuProject;
        private System.Windows.Forms.ToolStripMenuItem menuProjectNew;
        private System.Windows.Forms.ToolStripMenuItem menuProjectOpen;
        private System.Windows.Forms.ToolStripMenuItem menuProjectSave;
        private System.Windows.Forms.ToolStripMenuItem menuProjectSaveAs;
        /// <summary>
        /// The tab control and its pages split the window into project data, tunnel data, export,
        /// securing and rock areas. Each area's labels, text boxes and buttons are held as separate
        /// fields.
        /// </summary>
        private System.Windows.Forms.TabControl tabProjectManagement;
        private System.Windows.Forms.TabPage tabProjectData;
        private System.Windows.Forms.TabPage tabTunnelData;
        private System.Windows.Forms.Label lblProjectID;
        private System.Windows.Forms.TextBox txtProjectLocation;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.TextBox txtProjectID;
        private System.Windows.Forms.Label lblProjectLocation;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.ComboBox cmbTunnel;
        private System.Windows.Forms.DataGridView dgwGeometry;
        private System.Windows.Forms.Label lblTunnels;
        private System.Windows.Forms.TabPage tabExport;
        private System.Windows.Forms.Label lblRoofWidth;
        private System.Windows.Forms.Label lblWallHeight;
        private System.Windows.Forms.Label lblTunnelHeight;
        private System.Windows.Forms.Label lblParentChainage;
        private System.Windows.Forms.Label lblParentTunnel;
        private System.Windows.Forms.Label lblTunnelUsage;
        private System.Windows.Forms.Label lblEndChainage;
        private System.Windows.Forms.Label lblStartChainage;
        private System.Windows.Forms.TextBox txtEndChainage;
        private System.Windows.Forms.TextBox txtStartChainage;
        private System.Windows.Forms.TextBox txtParentChainage;
        private System.Windows.Forms.TextBox txtParentTunnel;
        private System.Windows.Forms.ComboBox cmbTunnelUsage;
        private System.Windows.Forms.TextBox txtRoofWidth;
        private System.Windows.Forms.TextBox txtWallHeight;
        private System.Windows.Forms.TextBox txtTunnelHeight;
        private System.Windows.Forms.RadioButton rbtnChematicTunnel;
        private System.Windows.Forms.RadioButton rbtnTunnelGeometry;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.ToolStripMenuItem menuProjectExit;
        private System.Windows.Forms.TabPage tabSecuring;
        private System.Windows.Forms.TabControl tabSecuringDefine;
        private System.Windows.Forms.TabPage tabSecuringClasses;
        private System.Windows.Forms.TabPage tabSecuringEquipment;
        private System.Windows.Forms.Label lblInUse;
        private System.Windows.Forms.Label lblAvailable;
        private System.Windows.Forms.Button btnDefineNew;
        private System.Windows.Forms.Button btnNotUse;
        private System.Windows.Forms.Button btnUse;
        private System.Windows.Forms.RadioButton rbtnNet;
        private System.Windows.Forms.RadioButton rbtnBand;
        private System.Windows.Forms.RadioButton rbtnConcrete;
        private System.Windows.Forms.RadioButton rbtnBolt;
        private System.Windows.Forms.Label lblSecuringClasses;
        private System.Windows.Forms.DataGridView dgwSecuringClasses;
        private System.Windows.Forms.RadioButton rbtnMappingMethodQ;
        private System.Windows.Forms.Button cmdCancelCreateTunnel;
        private System.Windows.Forms.Button cmdCreateTunnel;
        private System.Windows.Forms.TextBox txtTunnelID;
        /// <summary>
        /// Text columns with these exact names (Chainage, northing, easting, lbl, lvl, rvl, rbl).
        /// Cells in a DataGridViewTextBoxColumn hold values that are edited as text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Chainage;
        private System.Windows.Forms.DataGridViewTextBoxColumn northing;
        private System.Windows.Forms.DataGridViewTextBoxColumn easting;
        private System.Windows.Forms.DataGridViewTextBoxColumn lbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn lvl;
        private System.Windows.Forms.DataGridViewTextBoxColumn rvl;
        private System.Windows.Forms.DataGridViewTextBoxColumn rbl;
        /// <summary>
        /// Context menu with sort ascending, sort descending and delete row items. The item fields
        /// are kept so their state and handlers can be reached directly.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextmenuTunnelGeometry;
        private System.Windows.Forms.ToolStripMenuItem contextmenuTunnelGeometrySortAscending;
        private System.Windows.Forms.ToolStripMenuItem contextmenuTunnelGeometrySortDescending;
        private System.Windows.Forms.ToolStripMenuItem contextmenuTunnelGeometryDeleteRow;
        private System.Windows.Forms.Panel drawPanel;
        private System.Windows.Forms.TextBox txtscrollChainageFrom;
        private System.Windows.Forms.TextBox txtscrollChainageTo;
        private System.Windows.Forms.ToolStripMenuItem menuRegistration;
        private System.Windows.Forms.ToolStripMenuItem menuRegistrationRegister;
        private System.Windows.Forms.ToolStripMenuItem menuRegistrationUnregister;
        private System.Windows.Forms.ToolStripMenuItem menuRegistrationUnregisterThis;
        private System.Windows.Forms.ToolStripMenuItem menuRegistrationUnregisterOther;
        private System.Windows.Forms.TabControl tabExportManagement;
        private System.Windows.Forms.TabPage tabExportExcel;
        private System.Windows.Forms.Button cmdCreateCSV;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.TabPage tabExportDXF;
        private System.Windows.Forms.Button cmdCreateDXF;
        private System.Windows.Forms.GroupBox gbGeology;
        private System.Windows.Forms.GroupBox gbGeologyText;
        private System.Windows.Forms.TextBox txtdy;
        private System.Windows.Forms.TextBox txtCommentsHeight;
        private System.Windows.Forms.TextBox txtRockDescriptionHeight;
        private System.Windows.Forms.TextBox txtQheight;
        private System.Windows.Forms.Button cmdDetails;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lbldy;
        private System.Windows.Forms.Label lblLayerNameGeologyText;
        private System.Windows.Forms.TextBox txtNameComments;
        private System.Windows.Forms.TextBox txtNameRockDescription;
        private System.Windows.Forms.TextBox txtNameQ;
        private System.Windows.Forms.CheckBox chkComments;
        private System.Windows.Forms.CheckBox chkRockDescription;
        private System.Windows.Forms.CheckBox chkQ;
        private System.Windows.Forms.GroupBox gbGeologyDrawing;
        private System.Windows.Forms.CheckBox chkSingleGeologyLayer;
        private System.Windows.Forms.Label lblLayerNameGeology;
        private System.Windows.Forms.Label lblStrikeDip;
        private System.Windows.Forms.Label lblZone;
        private System.Windows.Forms.TextBox txtNameStrikeDip;
        private System.Windows.Forms.TextBox txtNameZone;
        private System.Windows.Forms.Label lblJoint;
        private System.Windows.Forms.TextBox txtNameJoint;
        private System.Windows.Forms.ComboBox cmbTunnel2Export;
        private System.Windows.Forms.Label lblToChainage;
        private System.Windows.Forms.Label lblFromChainage;
        private System.Windows.Forms.TextBox txtToChainage;
        private System.Windows.Forms.TextBox txtFromChainage;
        private System.Windows.Forms.TabPage tabExportPDF;
        private System.Windows.Forms.Button cmdCreatePDF;
        private System.Windows.Forms.TabPage tabExportJPG;
        private System.Windows.Forms.Button cmdCreateJPG;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.TextBox txtScale;
        private System.Windows.Forms.ComboBox cmbPaperSize;
        /// <summary>
        /// Four more text columns named Class, Qmin, Qmax and Action. Like the earlier columns,
        /// each is a field, so code can refer to the column object rather than looking it up by
        /// name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Class;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qmin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qmax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Action;
        private System.Windows.Forms.Panel drawPanelSecuringClasses;
        private System.Windows.Forms.ContextMenuStrip contextMenuSecuringClasses;
        private System.Windows.Forms.ToolStripMenuItem contextMenuSecuringClassesDeleteClass;
        /// <summary>
        /// Two ListView controls, listAvailable and listInUse, each with name, description and N1
        /// column headers, so each list can show several columns per row in details view.
        /// </summary>
        private System.Windows.Forms.ListView listAvailable;
        private System.Windows.Forms.ColumnHeader availableEquipmentNameColumnHeader;
        private System.Windows.Forms.ColumnHeader availableEquipmentDescriptionColumnHeader;
        private System.Windows.Forms.ListView listInUse;
        private System.Windows.Forms.ColumnHeader inUseEquipmentNameColumnHeader;
        private System.Windows.Forms.ColumnHeader inUseEquipmentDescriptionColumnHeader;
        private System.Windows.Forms.ColumnHeader availableEquipmentN1ColumnHeader;
        private System.Windows.Forms.ColumnHeader inUseEquipmentN1ColumnHeader;
        private System.Windows.Forms.Label lblSecuringEquipmentName;
        private System.Windows.Forms.TextBox txtSecuringEquipmentName;
        private System.Windows.Forms.Label lblSecuringEquipmentV1;
        private System.Windows.Forms.TextBox txtSecuringEquipmentV1;
        private System.Windows.Forms.Label lblSecuringEquipmentDescription;
        private System.Windows.Forms.TextBox txtSecuringEquipmentDescription;
        private System.Windows.Forms.Button btnCancelNewSecuringEquipment;
        private System.Windows.Forms.Button btnClearNewSecuringEquipment;
        private System.Windows.Forms.Button btnAddNewSecuringEquipment;
        private System.Windows.Forms.ComboBox cmbSequringEcuipmentV2;
        private System.Windows.Forms.Label lblSecuringEquipmentV2;
        private System.Windows.Forms.TabPage tabRock;
        private System.Windows.Forms.ListView lstGlobalRockList;
        /// <summary>
        /// Although these two fields are named with the lbl prefix, they are TextBox controls, not
        /// Label controls.
        /// </summary>
        private System.Windows.Forms.TextBox lblGlobalList;
        private System.Windows.Forms.TextBox lblProjectList;
        private System.Windows.Forms.RadioButton rbtnRockColor;
        private System.Windows.Forms.RadioButton rbtnRockStructure;
        private System.Windows.Forms.RadioButton rbtnRockType;
        private System.Windows.Forms.RadioButton rbtnWeatheringDegree;
        private System.Windows.Forms.RadioButton rbtnRockGrainSize;
        private System.Windows.Forms.RadioButton rbtnRockStrength;
        private System.Windows.Forms.ListView lstProjectRockList;
        private System.Windows.Forms.Button cmdRemoveFromProjectRockList;
        private System.Windows.Forms.Button cmdAddToProjectRockList;
        private System.Windows.Forms.Button cmdAddAllToProjectRockList;
        private System.Windows.Forms.Button cmdRemoveAllFromProjectRockList;
        private System.Windows.Forms.Button cmdDeleteFromRockProjectList;
        private System.Windows.Forms.Button cmdAddNew2RockProjectList;
        private System.Windows.Forms.Button cmdDeleteFromRockGlobalList;
        private System.Windows.Forms.Button cmdAddNew2RockGlobalList;
        private System.Windows.Forms.TextBox txtNewRockItem;
        private System.Windows.Forms.Button cmdCopyToGlobalList;
        /// <summary>
        /// A single column header field named Value, separate from the headers paired with
        /// listAvailable and listInUse.
        /// </summary>
        private System.Windows.Forms.ColumnHeader Value;
        /// <summary>
        /// Two Label fields whose names mention rock management and securing. Their text and
        /// visibility are set outside this declaration.
        /// </summary>
        private System.Windows.Forms.Label lblRockManagementNotImplemented;
        private System.Windows.Forms.Label lblSecuringDisabled;

        /// <summary>
        /// Model and export objects the window works on. None has an initializer, so each is null
        /// until assigned. Code that reads one before a project or export is set up must allow for
        /// null.
        /// </summary>
        private TunnelGeometryList tunnelGeometryList;
        private Project project;
        /// <summary>
        /// currentTunnel and tmpTunnel are two separate Tunnel references. Assigning one does not
        /// change the other unless both are set to the same object.
        /// </summary>
        private Tunnel currentTunnel;
        private Tunnel tmpTunnel;
        private ScrollChainage currentScrollChainage;
        private FileIO fileIO;
        private DXFExport DXF;
        private DXFGeology geologyInfo;

        /// <summary>
        /// Non-generic ArrayList fields store elements as object, so each element must be cast to
        /// its real type when read, and a wrong cast fails at run time rather than at build time.
        /// </summary>
        private ArrayList globalRockColorOriginal;
        private ArrayList projectSecuringClasses;

        /// <summary>
        /// Boolean state flags, all set to false at start. Each keeps its value for the life of the
        /// form until code changes it.
        /// </summary>
        private bool definer = false;
        private bool norsk = false;
        private bool minGeometryOK = false;
        private bool startChainageOK = false;
        private bool endChainageOK = false;
        private bool geometrySorted = false;
        private bool editGeometry = false;
        private bool regOK = false;
        /// <summary>
        /// testlisens has no initializer. As a bool field it starts as false, the same as the flags
        /// above.
        /// </summary>
        private bool testlisens;

        /// <summary>
        /// Integer counter that starts at zero.
        /// </summary>
        private int globalRockColorDefaultAnt = 0;

        /// <summary>
        /// Chainage and dimension values held as double, so they can carry fractions. All start at
        /// 0 until set from input or project data.
        /// </summary>
        private double startChainage = 0;
        private double endChainage = 0;
        private double parentChainage = 0;
        private double wallHeight = 0;
        private double roofWidth = 0;
        private double tunnelHeight = 0;

        /// <summary>
        /// Path and name strings. As reference-type fields with no initializer they start as null,
        /// not as empty strings, so concatenating or calling members on them before assignment
        /// needs a null check.
        /// </summary>
        private string appdir;
        private string tempdir;
        private string outputpath;
        private string tunnelname;

        /// <summary>
        /// Flag for the details state. It starts false, meaning details are not shown at first.
        /// </summary>
        private bool showDetails = false;

        /// <summary>
        /// Chainage range held as long, so only whole numbers fit. It starts at -1, unlike the
        /// double chainage fields above, which start at 0.
        /// </summary>
        private long fromChainage = -1;
        private long toChainage = -1;
        #endregion


        /// <summary>
        /// Standard Windows Forms dispose override. disposing is true when called through Dispose()
        /// and false when called from the finalizer. Only in the true case may other managed
        /// objects be released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The second if is the whole body of the first, so components is disposed only when
            // disposing is true and components is not null. On the finalizer path the container is
            // not touched.
            if (disposing)
                if (components != null)
                    components.Dispose();

            // Called on both paths and after the container is released, so the Form base class
            // always runs its own cleanup of the window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
