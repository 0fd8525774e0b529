/*
 * Declares the fields of a Windows Forms window built from standard and Infragistics controls,
 * along with the state the window keeps while a record is entered. That state includes add, delete
 * and edit flags for the whole record and for its container, cargo and vehicle sub-lists, plus
 * empty data sets, empty grid-row slots and helper objects created with the form. Three public
 * methods switch the record-level flags so that exactly one of add, delete and edit is true. The
 * constructor runs InitializeComponent first and then limits three date pickers to a window five
 * years either side of the current time. Only after that does it set their values to the current
 * time. Field initializers, including the configuration lookup and the data sets, have already run
 * by the time the constructor body starts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using SolvoRio.eManifest.Sql;
using SolvoRio.RACryptography;

namespace SolvoRio.eManifest.OceanBL
{
	public partial class frmOBL : System.Windows.Forms.Form
	{
		/// <summary>
		/// None of the control fields in this long block has an initializer, so each holds null
		/// until something assigns it. The constructor calls InitializeComponent before touching
		/// any control, and SetYears dereferences ETA, txtIssue_Date and ATA straight after that
		/// call, so those three at least must be assigned by then.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid ugEqpmItem;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugEqpm;
		private System.Windows.Forms.Button btnSaveContainerised;
		private System.Windows.Forms.Button btnDelContainerised;
		private System.Windows.Forms.ListBox listEqpmItem;
		private System.Windows.Forms.ListBox listEqpm;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// cboConSize is an UltraComboEditor and cmbConSize further down is an UltraCombo. They are
		/// two separate fields of different types, so code written for one does not apply to the
		/// other.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cboConSize;
		private System.Windows.Forms.CheckBox chkContrised;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbOrigin;
		private System.Windows.Forms.Button btnOrigin;
		private System.Windows.Forms.Label lbOrigin;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.Button btnPrev3;
		private System.Windows.Forms.Button btnCargo;
		private System.Windows.Forms.Button btnPrev4;
		private System.Windows.Forms.Button btnFinish;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private System.Windows.Forms.CheckBox chkDG;
		private System.Windows.Forms.GroupBox gbDG;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLPKClass;
		private System.Windows.Forms.Label label64;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPropShipName;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumFlashPoint;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label68;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbIMO;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbUNDG;
		private System.Windows.Forms.Button btnUNDG;
		private System.Windows.Forms.Button btnIMOClass;
		private System.Windows.Forms.Panel pnDG;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Shared-controls pages and tab page controls are declared separately from the tab
        /// controls that contain them. Nothing in this class body links a page field to its tab
        /// control.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl uTabPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl uTabPage4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl uTabPage2;
        private System.Windows.Forms.GroupBox gpPort;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblATADate;
        private System.Windows.Forms.Label lblVoyage;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblCustomsStation;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label lbCS;
        private System.Windows.Forms.Label lblSCN;
        private System.Windows.Forms.Label lblOCBL;
        private System.Windows.Forms.GroupBox gbMain2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblOrigin;
        private System.Windows.Forms.Label lblUploading;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblLoading;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl15;
        /// <summary>
        /// uTabMain, uTabTrading and uTabCargo are three separate tab controls. Code that switches
        /// pages must use the field that actually holds the page it is after.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabTrading;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox gbDetails;
        private System.Windows.Forms.Label lbDecl;
        private System.Windows.Forms.Label lblJob;
        private System.Windows.Forms.GroupBox gbTrx;
        private System.Windows.Forms.CheckBox chkTranshipment;
        /// <summary>
        /// chkNIL and checkBoxNilManifest are two independent check box fields. Nothing in this
        /// class body keeps their checked states in step.
        /// </summary>
        private System.Windows.Forms.CheckBox chkNIL;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtJobNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSCN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOCBL;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVoyage;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLocal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLocalName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLocalAdd1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLocalAdd2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLocalAdd3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtlocalROC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSACode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSAName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSAAdd1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSAAdd2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSAAdd3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSAAgent;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPSACode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPSAName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPSAAdd1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPSAAdd2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPSAAdd3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPSAAgent;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbDeclType;
        private System.Windows.Forms.Button btnCustStation;
        private System.Windows.Forms.Button btnLocal;
        private System.Windows.Forms.Button btnPort;
        private System.Windows.Forms.Button btnTrans;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnDisch;
        private System.Windows.Forms.Button btnDest;
        private System.Windows.Forms.Button btnJobNo;
        private System.Windows.Forms.Button btnSCN;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbPort;
        private System.Windows.Forms.Button btnSA;
        private System.Windows.Forms.Button btnPSA;
        private System.Windows.Forms.Button btnOrg;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbOrgType;
        private System.Windows.Forms.GroupBox gbButton;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkDefault;
        private System.Windows.Forms.Button btnNat;
        private System.Windows.Forms.Button btnShip;
        private System.Windows.Forms.Button btnVesselID;
        private System.Windows.Forms.Label lblNat;
        private System.Windows.Forms.Label lblShip;
        private System.Windows.Forms.GroupBox gb2ndCarrier;
        private System.Windows.Forms.Label lblNat2;
        private System.Windows.Forms.Label lblShip2;
        private System.Windows.Forms.Button btnVesselID2;
        private System.Windows.Forms.Button btnNat2;
        private System.Windows.Forms.Button btnShip2;
        private System.Windows.Forms.CheckBox chkDefault2;
        private System.Windows.Forms.Label lblVID2;
        private System.Windows.Forms.Button btnSCN2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVoy2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSCN2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblDest;
        private System.Windows.Forms.Label lblDisch;
        private System.Windows.Forms.Label lblLoad;
        private System.Windows.Forms.Label lblTrans;
        private System.Windows.Forms.Label lblDisch2;
        private System.Windows.Forms.Button btnDisch2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblVID;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl uTabPage3;
        private System.Windows.Forms.Label lblModeCont;
        private System.Windows.Forms.GroupBox gb2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbSealParty;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbReefer;
        private System.Windows.Forms.Button btnReefer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSealNo;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gb1;
        /// <summary>
        /// cmbConSize is the UltraCombo counterpart of the UltraComboEditor cboConSize declared
        /// near the top. Keep the two apart when reading or setting a container size.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbConSize;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbContStatus;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbMoveStatus;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEqNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblBilCont;
        private System.Windows.Forms.GroupBox gb3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uTrans;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uStorage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdFahT;
        private System.Windows.Forms.RadioButton rdCelT;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdFahS;
        private System.Windows.Forms.RadioButton rdCelS;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox gbButtonCont;
        private System.Windows.Forms.Button btnDelCont;
        private System.Windows.Forms.Button btnSaveCont;
        private System.Windows.Forms.Button btnEditCont;
        private System.Windows.Forms.Button btnCancelCont;
        private System.Windows.Forms.Button btnNewCont;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugEquipment;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabCargo;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.GroupBox gbPack;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbHSCode;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbPackType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uItemQty;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button btnHS;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button btnPackType;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.GroupBox gbMark;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMarking;
        private System.Windows.Forms.GroupBox gbCargoDtls;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbMeasurementUnit;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbMatricsUnit;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbGrossUnit;
        private System.Windows.Forms.Button btnGross;
        private System.Windows.Forms.Button btnMatricsUnit;
        private System.Windows.Forms.Button btnMeasure;
        private System.Windows.Forms.Button btnCargoClass;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCargoClass;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbPayType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCargoDesc2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCargoDesc1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uGrossWght;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uMatrics;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uMeasurement;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.GroupBox gbContainerised;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSealNoC;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label lblModeCargo;
        private System.Windows.Forms.Label lblBilCargo;
        private System.Windows.Forms.GroupBox gbCargo;
        private System.Windows.Forms.Button btnDeleteCargo;
        private System.Windows.Forms.Button btnSaveCargo;
        private System.Windows.Forms.Button btnEditCargo;
        private System.Windows.Forms.Button btnCancelCargo;
        private System.Windows.Forms.Button btnNewCargo;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCargo;
        private System.Windows.Forms.Label lblModeContrised;
        private System.Windows.Forms.Label lblBilContrised;
        private System.Windows.Forms.GroupBox gbBtnContrised;
        private System.Windows.Forms.Button btnCancelContrised;
        private System.Windows.Forms.Button btnNewContrised;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugContainerised;
        /// <summary>
        /// cmbContNo is a combo, while the neighbouring fields with a C suffix are plain text
        /// editors. Only the container number here can offer a list of choices.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbContNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMoveStatusC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContStatusC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContSizeC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSealPartyC;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCS;
        /// <summary>
        /// The first and second carrier each get their own pair of combos
        /// (cmbShipFlag/cmbNationality and cmbShipFlag2/cmbNationality2). Plain TextBox fields
        /// txtShip and txtNat are declared further down as well.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbShipFlag;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbNationality;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbShipFlag2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbNationality2;
        private System.Windows.Forms.Label lblContbil;
        private System.Windows.Forms.Button btnDelContrised;
        private System.Windows.Forms.Button btnSaveContrised;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOversea;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOversea;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOverseaAdd3;
        private System.Windows.Forms.Label label53;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOverseaAdd2;
        private System.Windows.Forms.Label label52;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOverseaAdd1;
        private System.Windows.Forms.Label label44;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOverseaName;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnNotify;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNotifyROC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNotifyAdd3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNotifyAdd2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNotifyAdd1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNotifyName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNotify;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.GroupBox gbPSA;
        private System.Windows.Forms.GroupBox gbSA;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;

        private Infragistics.Win.UltraWinSchedule.UltraWeekView ultraWeekView1;
        private System.Windows.Forms.Label lblJobNo;
        private System.Windows.Forms.Button btnShipmentTab;
        private System.Windows.Forms.Button btnPrev2;
        private System.Windows.Forms.Button btnTradingTab;
        private System.Windows.Forms.Button btnTradingPartnerTab;
        private System.Windows.Forms.Button btnShippingLineTab;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVesselID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVesselID2;
        private System.Windows.Forms.Label lblCargoClass;
        private System.Windows.Forms.Label lblPackType;
        private System.Windows.Forms.Label lblIMOClass;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrans;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDisch;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDest;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoad;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDisch2;
        /// <summary>
        /// This is a separate field from chkNIL at the top. Nothing in this class body ties the two
        /// check boxes together.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxNilManifest;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.GroupBox gbNilManifest;
        private System.Windows.Forms.Label label71;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumNilPackageQty;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumNilWeight;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNumNilMeasurement;
        private System.Windows.Forms.Button btnLookupNilCargoClass;
        private Infragistics.Win.UltraWinGrid.UltraCombo uCBNilCargoClass;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label lbNILCargoClassDesc;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbNilPackType;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbNilMeasurementUnit;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbNilWeightUnit;
        private System.Windows.Forms.CheckBox chkUserDefined;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnLookupFWCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFWCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFWAddress3;
        private System.Windows.Forms.Label label51;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFWAddress2;
        private System.Windows.Forms.Label label77;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFWAddress1;
        private System.Windows.Forms.Label label78;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFWName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFWAgentCode;
        private System.Windows.Forms.Label label79;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHeaderCargoDesc;
        private System.Windows.Forms.Label label80;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbConType;
        private System.Windows.Forms.Label label81;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHSCode;
        private System.Windows.Forms.CheckBox chkMTctnr;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugVehicle;
        private System.Windows.Forms.GroupBox grpCarButton;
        private System.Windows.Forms.Button btnDeleteCar;
        private System.Windows.Forms.Button btnSaveCar;
        private System.Windows.Forms.Button btnEditCar;
        private System.Windows.Forms.Button btnCancelCar;
        private System.Windows.Forms.Button btnNewCar;
        private System.Windows.Forms.GroupBox grpVehicle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMake;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label85;
        /// <summary>
        /// cmbYearManf is a standard Windows Forms ComboBox, unlike the Infragistics UltraCombo
        /// fields used elsewhere. Its items and selection therefore follow the plain ComboBox
        /// model.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbYearManf;
        /// <summary>
        /// txtCC is an UltraNumericEditor, not a text editor, even though it shares the txt prefix
        /// with the text fields around it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCC;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label88;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEngineNo;
        private System.Windows.Forms.RadioButton rdNew;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.RadioButton rdUse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtModel;
        private System.Windows.Forms.Label lblModeCar;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label86;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChasisNo;
        private System.Windows.Forms.Button btnDup;
        private System.Windows.Forms.Label lblRunningNo;
        /// <summary>
        /// ETA and ATA are standard DateTimePickers, and both are clamped by SetYears in the
        /// constructor. ETA1 below is a different field of a different type.
        /// </summary>
        private System.Windows.Forms.DateTimePicker ETA;
        private System.Windows.Forms.DateTimePicker ATA;
        /// <summary>
        /// ETA1 is an UltraDateTimeEditor and is not passed to SetYears. It receives neither the
        /// five-year range nor the initial value that ETA gets.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ETA1;
        /// <summary>
        /// txtShip and txtNat are plain TextBox fields, separate from the ship-flag and nationality
        /// combos declared above.
        /// </summary>
        private System.Windows.Forms.TextBox txtShip;
        private System.Windows.Forms.TextBox txtNat;
        private System.Windows.Forms.CheckBox ChkBoxDel;
        private System.Windows.Forms.Label label89;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCountry;
        private System.Windows.Forms.Button btnSaveContainerisedALL;
        private System.Windows.Forms.Button btnDelContainerisedALL;
        private System.Windows.Forms.Button btnSaveContrisedALL;
        private System.Windows.Forms.Panel gbUpdateOT;
        private System.Windows.Forms.Button btnUpdateMasterOT;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOTCode;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Panel gbUpdateNP;
        private System.Windows.Forms.Button btnUpdateMasterNP;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNPCode;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Panel gbUpdateLT;
        private System.Windows.Forms.Button btnUpdateMasterLT;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLTCode;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Button btnRefreshSCN;
			private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private System.Windows.Forms.GroupBox groupBox6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtIssue_Place;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOriginal_BL;
        /// <summary>
        /// Despite its name, txtIssue_Date is a DateTimePicker, not a text editor. It is one of the
        /// three pickers that the constructor passes to SetYears and sets to the current time.
        /// </summary>
        private System.Windows.Forms.DateTimePicker txtIssue_Date;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFreight_Payable;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPackage_Nos;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label93;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFreight_Charges;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExtraDesc;
        private System.Windows.Forms.Label label94;
      /// <summary>
      /// These three public strings have no initializer, so each is null until a caller assigns it.
      /// sDeclType is a separate field from the private declType below, which starts as an empty
      /// string.
      /// </summary>
      public string JobNo;
      public string sUser;
      public string sDeclType;

      /// <summary>
      /// Switches to add mode. Each of the three setters writes all of lAdd, lDel and lEdit, so
      /// after any call exactly one of them is true. For example, calling SetNewMode after
      /// SetEditMode leaves lAdd true and lEdit false.
      /// </summary>
      public void SetNewMode()
      {
          lAdd =true;
          lDel = false;
          lEdit = false;
      }

      /// <summary>
      /// Switches to edit mode, clearing the add and delete flags in the same call so the previous
      /// mode cannot linger.
      /// </summary>
      public void SetEditMode()
      {
          lAdd =false;
          lDel = false;
          lEdit = true;
      }

      /// <summary>
      /// Switches to delete mode. The flags all start false, so until one of these setters is
      /// called, no mode holds.
      /// </summary>
      public void SetDeleteMode()
      {
          lAdd =false;
          lDel = true;
          lEdit = false;
      }

      /// <summary>
      /// A single grid-row slot that starts null. It is separate from the uRow family of slots
      /// declared further down.
      /// </summary>
      private Infragistics.Win.UltraWinGrid.UltraGridRow row;

		#region Variable type mode (true / false)
		/// <summary>
		/// The flags are internal, so other code in the assembly can write any combination
		/// directly. The one-true rule for lAdd, lDel and lEdit holds only while the setters above
		/// are the only writers.
		/// </summary>
		internal bool lAdd         =false;
		internal bool lDel         =false;
		internal bool lEdit        =false;
		/// <summary>
		/// The two tab flags have no setter and start false.
		/// </summary>
		internal bool lAdd_tab1    =false;
		internal bool lAdd_tab2    =false;
		/// <summary>
		/// Container-level add, delete and edit flags follow the same pattern as the record-level
		/// three, but no setter here keeps them mutually exclusive.
		/// </summary>
		internal bool lAddCont  =false;
		internal bool lDelCont  =false;
		internal bool lEditCont =false;
		/// <summary>
		/// Cargo-level add, delete and edit flags, all false at construction, with no setter in
		/// this class body.
		/// </summary>
		internal bool lAddCargo =false;
		internal bool lDelCargo =false;
		internal bool lEditCargo=false;
		/// <summary>
		/// Vehicle-level add, delete and edit flags, all false at construction, with no setter in
		/// this class body.
		/// </summary>
		internal bool lAddCar 	 =false;
		internal bool lDelCar	 =false;
		internal bool lEditCar	 =false;
		#endregion

      /// <summary>
      /// IsFinish starts false.
      /// </summary>
      private bool IsFinish = false;
      /// <summary>
      /// declType starts as an empty string rather than null. It differs from the public sDeclType,
      /// which starts as null.
      /// </summary>
      private string declType = "";
      /// <summary>
      /// lSaveData starts false.
      /// </summary>
      private bool lSaveData = false;

      /// <summary>
      /// These public strings start as empty strings rather than null, so a caller can compare or
      /// concatenate them without a null test.
      /// </summary>
      public string ResType  ="";
		public string MessageType ="";
		public string SCNNo ="";
		public string OBLNo = "";

      /// <summary>
      /// drsVehicleDel starts as null rather than an empty array, so any reader must test for null
      /// before taking Length or iterating.
      /// </summary>
      private System.Data.DataRow[] drsVehicleDel = null;

        private SymmCrypto symnCry =new SymmCrypto(SymmCrypto.SymmProvEnum.Rijndael);    
        private string sKey="<encryption-key>";

        private bool bKedaiVersion = false;

		/// <summary>
		/// These helper objects are created once per form by field initializers, before the
		/// constructor body runs. sql and sqlSCN are two separately constructed OBLSql objects, not
		/// two names for the same object.
		/// </summary>
		public RefSql refsql = new RefSql();
		public OBLSql sql = new OBLSql();
		public OBLSql sqlSCN =new OBLSql();
		/// <summary>
		/// oblxml is written with the fully qualified type name, so it does not depend on a using
		/// directive for its namespace.
		/// </summary>
		public OBLXml.OceanBL oblxml = new SolvoRio.eManifest.OBLXml.OceanBL();
		/// <summary>
		/// del starts at zero.
		/// </summary>
		public int del = 0;
		
		/// <summary>
		/// bSent starts false.
		/// </summary>
		public bool bSent = false;

		/// <summary>
		/// sLocal, sOversea and SystemID start as empty strings, not null.
		/// </summary>
		internal string sLocal ="";
		internal string sOversea  = "";
		public  string SystemID ="";
		/// <summary>
		/// dsSCN and dsRef start as empty DataSets with no tables. Indexing Tables by position
		/// before they are filled throws rather than returning null.
		/// </summary>
		public System.Data.DataSet dsSCN =new System.Data.DataSet();
		public System.Data.DataSet dsRef = new System.Data.DataSet();

		/// <summary>
		/// ds is an empty private DataSet. dtCont is a DataTable with no columns and no rows until
		/// it is populated.
		/// </summary>
		private System.Data.DataSet ds = new System.Data.DataSet();
		private System.Data.DataTable dtCont = new System.Data.DataTable();
		
		/// <summary>
		/// Each grid-row slot starts null and points to no row. Code that reads one must test for
		/// null first, because no row is selected until one is assigned.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGridRow uRow =null;
		private Infragistics.Win.UltraWinGrid.UltraGridRow uRow2 =null;
		private Infragistics.Win.UltraWinGrid.UltraGridRow uRowCargo =null;
		private Infragistics.Win.UltraWinGrid.UltraGridRow uRowCont =null;
		private Infragistics.Win.UltraWinGrid.UltraGridRow uRowCar =null;
		private Infragistics.Win.UltraWinGrid.UltraGridRow uRowToContrised =null;
		private Infragistics.Win.UltraWinGrid.UltraGridRow uRowFromContrised =null;
		private Infragistics.Win.UltraWinGrid.UltraGridRow uRowEqpm =null;
		private Infragistics.Win.UltraWinGrid.UltraGridRow uRowEqpmItem =null;
		/// <summary>
		/// IsCheckMandatory starts false.
		/// </summary>
		private bool IsCheckMandatory = false;

        /// <summary>
        /// This is read from the application settings once, when the form is constructed. If the
        /// UseSCNXML key is absent, ConfigurationManager.AppSettings returns null, so comparisons
        /// on this field need to allow for null. A later change to the configuration does not
        /// affect a form that already exists.
        /// </summary>
        internal string UseSCNXml = System.Configuration.ConfigurationManager.AppSettings["UseSCNXML"];

        /// <summary>
        /// dsXml is a public DataSet that starts empty, with no tables.
        /// </summary>
        public System.Data.DataSet dsXml =new System.Data.DataSet();

		/// <summary>
		/// Field initializers have already run when this body starts, so the data sets, helper
		/// objects and configuration value exist before InitializeComponent runs.
		/// </summary>
		public frmOBL()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			
			// The pickers are narrowed before their values are written. That ensures the current
			// time always falls inside the new range when it is assigned on the next line.
			SetYears(new System.Windows.Forms.DateTimePicker[] {this.ETA, this.txtIssue_Date, this.ATA});
			// Each DateTime.Now here is read after the bounds were computed. It is therefore later
			// than MinDate (now minus five years) and earlier than MaxDate (now plus five years),
			// so the assignment stays in range.
			ETA.Value= DateTime.Now; txtIssue_Date.Value =DateTime.Now; ATA.Value = DateTime.Now;
		}
		/// <summary>
		/// Sets each picker's allowed range to the current time minus five years through the
		/// current time plus five years, a ten-year window centred on the call. DateTime.Now is
		/// read separately for each bound and each picker, so the bounds can differ by a few ticks
		/// between pickers.
		/// </summary>
		private void SetYears(System.Windows.Forms.DateTimePicker[] dtpSetYear)
		{

			// An empty array changes nothing. A null array makes the foreach throw, and a null
			// element throws on the first property set.
			foreach(System.Windows.Forms.DateTimePicker dtp in dtpSetYear)		
			{
				// MaxDate is set before MinDate. The DateTimePicker setter rejects a MaxDate
				// earlier than the current MinDate, so this order works as long as the MinDate
				// already in place is not later than five years ahead.
				dtp.MaxDate =System.DateTime.Now.AddYears(5);
				dtp.MinDate =System.DateTime.Now.AddYears(-5);
			}
		}
	}
}
