/*
 * Lets a user tick ocean bill-of-lading job rows in a grid and give them all the same origin
 * country, loading, destination and unloading ports and PSA code in one save. On Load the form
 * applies its caption and header texts and fills two DataSets: refsql loads COUNTRY, PORT and
 * TRADER into dsRef, and sql loads the job list and SCN list into its own dsUser. Load queries
 * through sql and refsql, so their connection setters are to be called before the form is shown.
 * Lookup buttons and Validating handlers fill each code box and its description label from dsRef.
 * Save runs per-row UPDATE statements through sql, then re-reads each job to decide whether
 * MASTER_JOB can be flagged complete.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Data.SqlClient;
using StdMethod = SolvoRio.StdLib.StdMethod;
using SolvoRio.eManifest.Sql;
using SolvoRio.eManifest.OceanBL;
using SolvoRio.StdValueList;
using ra.StandardUI;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;

namespace SolvoRio.eManifest.OceanBL
{
    public partial class frmAssignPort : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.Label lblPSACode;
        private System.Windows.Forms.Label lblUnloading;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Button btnPSACode;
        private System.Windows.Forms.Button btnUnloading;
        private System.Windows.Forms.Button btnDestination;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDestination;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoading;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOrigin;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugOBLList;
        private System.Windows.Forms.GroupBox gbButton;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblOrigin;
        private System.Windows.Forms.Label lblLoading;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPSACode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUnloading;
        private System.Windows.Forms.Button btnLoading;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbOrigin;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnSCNNoFilter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSCNNoFilter;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Runs every UPDATE this form issues, and holds in its dsUser the PortOBLList, SCNLIST,
        /// RELATEDTB and RELATEDTB1 tables filled by its Open calls.
        /// </summary>
        public OBLSql sql = new OBLSql();
        /// <summary>
        /// Fills dsRef with the COUNTRY, PORT and TRADER tables.
        /// </summary>
        public RefSql refsql = new RefSql();
        /// <summary>
        /// Read by the lookups, the Validating handlers and UpdateSelectedRow, which copies TRADER
        /// address fields from it into PARTNER.
        /// </summary>
        public DataSet dsRef = new System.Data.DataSet();
        /// <summary>
        /// Window caption, set through SetFormLabel and applied only in Load.
        /// </summary>
        public string _Formlabel = "";
        /// <summary>
        /// Header bar text, set through SetLabel and applied only in Load.
        /// </summary>
        public string _label = "";


        /// <summary>
        /// Only builds the controls and reads no data. Properties set after construction but before
        /// the form is shown still reach Load.
        /// </summary>
        public frmAssignPort()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on explicit disposal. The finalizer path
            // (disposing false) leaves managed objects alone.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssignPort));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.lblHeader = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbOrigin = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblOrigin = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.txtPSACode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtUnloading = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnLoading = new System.Windows.Forms.Button();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.lblPSACode = new System.Windows.Forms.Label();
            this.lblUnloading = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.btnPSACode = new System.Windows.Forms.Button();
            this.btnUnloading = new System.Windows.Forms.Button();
            this.btnDestination = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDestination = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLoading = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOrigin = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.ugOBLList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbButton = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnSCNNoFilter = new System.Windows.Forms.Button();
            this.txtSCNNoFilter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPSACode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnloading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugOBLList)).BeginInit();
            this.gbButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSCNNoFilter)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeader.ForeColor = System.Drawing.Color.Transparent;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(823, 20);
            this.lblHeader.TabIndex = 269;
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmbOrigin);
            this.groupBox1.Controls.Add(this.lblOrigin);
            this.groupBox1.Controls.Add(this.lblLoading);
            this.groupBox1.Controls.Add(this.txtPSACode);
            this.groupBox1.Controls.Add(this.txtUnloading);
            this.groupBox1.Controls.Add(this.btnLoading);
            this.groupBox1.Controls.Add(this.chkSelectAll);
            this.groupBox1.Controls.Add(this.lblPSACode);
            this.groupBox1.Controls.Add(this.lblUnloading);
            this.groupBox1.Controls.Add(this.lblDestination);
            this.groupBox1.Controls.Add(this.btnPSACode);
            this.groupBox1.Controls.Add(this.btnUnloading);
            this.groupBox1.Controls.Add(this.btnDestination);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtDestination);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtLoading);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnOrigin);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(4, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(809, 153);
            this.groupBox1.TabIndex = 270;
            this.groupBox1.TabStop = false;
            // 
            // cmbOrigin
            // 
            this.cmbOrigin.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbOrigin.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbOrigin.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbOrigin.DisplayMember = "";
            this.cmbOrigin.Location = new System.Drawing.Point(125, 16);
            this.cmbOrigin.MaxLength = 6;
            this.cmbOrigin.Name = "cmbOrigin";
            this.cmbOrigin.Size = new System.Drawing.Size(85, 21);
            this.cmbOrigin.TabIndex = 309;
            this.cmbOrigin.ValueMember = "";
            this.cmbOrigin.TextChanged += new System.EventHandler(this.cmbOrigin_TextChanged);
            this.cmbOrigin.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbOrigin_InitializeLayout);
            // 
            // lblOrigin
            // 
            this.lblOrigin.BackColor = System.Drawing.SystemColors.Control;
            this.lblOrigin.Location = new System.Drawing.Point(251, 16);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(305, 20);
            this.lblOrigin.TabIndex = 308;
            this.lblOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoading
            // 
            this.lblLoading.BackColor = System.Drawing.SystemColors.Control;
            this.lblLoading.Location = new System.Drawing.Point(251, 44);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(305, 20);
            this.lblLoading.TabIndex = 307;
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPSACode
            // 
            this.txtPSACode.AutoSize = true;
            this.txtPSACode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPSACode.Location = new System.Drawing.Point(125, 124);
            this.txtPSACode.MaxLength = 9;
            this.txtPSACode.Name = "txtPSACode";
            this.txtPSACode.Size = new System.Drawing.Size(85, 21);
            this.txtPSACode.TabIndex = 306;
            this.txtPSACode.Validating += new System.ComponentModel.CancelEventHandler(this.txtPSACode_Validating);
            // 
            // txtUnloading
            // 
            this.txtUnloading.AutoSize = true;
            this.txtUnloading.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUnloading.Location = new System.Drawing.Point(125, 98);
            this.txtUnloading.MaxLength = 9;
            this.txtUnloading.Name = "txtUnloading";
            this.txtUnloading.Size = new System.Drawing.Size(85, 21);
            this.txtUnloading.TabIndex = 305;
            this.txtUnloading.Validating += new System.ComponentModel.CancelEventHandler(this.txtUnloading_Validating);
            // 
            // btnLoading
            // 
            this.btnLoading.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLoading.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLoading.Image = ((System.Drawing.Image)(resources.GetObject("btnLoading.Image")));
            this.btnLoading.Location = new System.Drawing.Point(216, 43);
            this.btnLoading.Name = "btnLoading";
            this.btnLoading.Size = new System.Drawing.Size(20, 20);
            this.btnLoading.TabIndex = 304;
            this.btnLoading.UseVisualStyleBackColor = false;
            this.btnLoading.Click += new System.EventHandler(this.btnLoading_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(644, 126);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(70, 17);
            this.chkSelectAll.TabIndex = 303;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // lblPSACode
            // 
            this.lblPSACode.BackColor = System.Drawing.SystemColors.Control;
            this.lblPSACode.Location = new System.Drawing.Point(251, 123);
            this.lblPSACode.Name = "lblPSACode";
            this.lblPSACode.Size = new System.Drawing.Size(305, 20);
            this.lblPSACode.TabIndex = 297;
            this.lblPSACode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnloading
            // 
            this.lblUnloading.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnloading.Location = new System.Drawing.Point(251, 97);
            this.lblUnloading.Name = "lblUnloading";
            this.lblUnloading.Size = new System.Drawing.Size(305, 20);
            this.lblUnloading.TabIndex = 296;
            this.lblUnloading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDestination
            // 
            this.lblDestination.BackColor = System.Drawing.SystemColors.Control;
            this.lblDestination.Location = new System.Drawing.Point(251, 70);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(305, 20);
            this.lblDestination.TabIndex = 295;
            this.lblDestination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPSACode
            // 
            this.btnPSACode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPSACode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPSACode.Image = ((System.Drawing.Image)(resources.GetObject("btnPSACode.Image")));
            this.btnPSACode.Location = new System.Drawing.Point(216, 124);
            this.btnPSACode.Name = "btnPSACode";
            this.btnPSACode.Size = new System.Drawing.Size(20, 20);
            this.btnPSACode.TabIndex = 108;
            this.btnPSACode.UseVisualStyleBackColor = false;
            this.btnPSACode.Click += new System.EventHandler(this.btnPSACode_Click);
            // 
            // btnUnloading
            // 
            this.btnUnloading.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUnloading.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUnloading.Image = ((System.Drawing.Image)(resources.GetObject("btnUnloading.Image")));
            this.btnUnloading.Location = new System.Drawing.Point(216, 98);
            this.btnUnloading.Name = "btnUnloading";
            this.btnUnloading.Size = new System.Drawing.Size(20, 20);
            this.btnUnloading.TabIndex = 107;
            this.btnUnloading.UseVisualStyleBackColor = false;
            this.btnUnloading.Click += new System.EventHandler(this.btnUnloading_Click);
            // 
            // btnDestination
            // 
            this.btnDestination.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDestination.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDestination.Image = ((System.Drawing.Image)(resources.GetObject("btnDestination.Image")));
            this.btnDestination.Location = new System.Drawing.Point(216, 71);
            this.btnDestination.Name = "btnDestination";
            this.btnDestination.Size = new System.Drawing.Size(20, 20);
            this.btnDestination.TabIndex = 106;
            this.btnDestination.UseVisualStyleBackColor = false;
            this.btnDestination.Click += new System.EventHandler(this.btnDestination_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(17, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 20);
            this.label4.TabIndex = 105;
            this.label4.Text = "PSA Code";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(17, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 20);
            this.label3.TabIndex = 103;
            this.label3.Text = "Unloading";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDestination
            // 
            this.txtDestination.AutoSize = true;
            this.txtDestination.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDestination.Location = new System.Drawing.Point(125, 70);
            this.txtDestination.MaxLength = 9;
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(85, 21);
            this.txtDestination.TabIndex = 100;
            this.txtDestination.Validating += new System.ComponentModel.CancelEventHandler(this.txtDestination_Validating);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 20);
            this.label2.TabIndex = 101;
            this.label2.Text = "Destination";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLoading
            // 
            this.txtLoading.AutoSize = true;
            this.txtLoading.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLoading.Location = new System.Drawing.Point(125, 43);
            this.txtLoading.MaxLength = 17;
            this.txtLoading.Name = "txtLoading";
            this.txtLoading.Size = new System.Drawing.Size(85, 21);
            this.txtLoading.TabIndex = 98;
            this.txtLoading.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoading_Validating);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(17, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 20);
            this.label1.TabIndex = 99;
            this.label1.Text = "Loading";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOrigin
            // 
            this.btnOrigin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOrigin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOrigin.Image = ((System.Drawing.Image)(resources.GetObject("btnOrigin.Image")));
            this.btnOrigin.Location = new System.Drawing.Point(216, 16);
            this.btnOrigin.Name = "btnOrigin";
            this.btnOrigin.Size = new System.Drawing.Size(20, 20);
            this.btnOrigin.TabIndex = 7;
            this.btnOrigin.UseVisualStyleBackColor = false;
            this.btnOrigin.Click += new System.EventHandler(this.btnOrigin_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(17, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 20);
            this.label6.TabIndex = 97;
            this.label6.Text = "Origin";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ugOBLList
            // 
            this.ugOBLList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugOBLList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugOBLList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugOBLList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugOBLList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugOBLList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ugOBLList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.ugOBLList.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.None;
            this.ugOBLList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance17.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ugOBLList.DisplayLayout.Override.RowAlternateAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.White;
            this.ugOBLList.DisplayLayout.Override.RowAppearance = appearance18;
            appearance19.BackColor = System.Drawing.Color.LightGreen;
            this.ugOBLList.DisplayLayout.Override.RowPreviewAppearance = appearance19;
            this.ugOBLList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugOBLList.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
            this.ugOBLList.Location = new System.Drawing.Point(4, 237);
            this.ugOBLList.Name = "ugOBLList";
            this.ugOBLList.Size = new System.Drawing.Size(714, 276);
            this.ugOBLList.TabIndex = 271;
            this.ugOBLList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugOBLList_InitializeLayout);
            // 
            // gbButton
            // 
            this.gbButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbButton.Controls.Add(this.btnSave);
            this.gbButton.Controls.Add(this.btnExit);
            this.gbButton.Location = new System.Drawing.Point(733, 237);
            this.gbButton.Name = "gbButton";
            this.gbButton.Size = new System.Drawing.Size(80, 114);
            this.gbButton.TabIndex = 272;
            this.gbButton.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(16, 19);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(48, 33);
            this.btnSave.TabIndex = 4;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(16, 65);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(48, 33);
            this.btnExit.TabIndex = 8;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnFind
            // 
            this.btnFind.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Location = new System.Drawing.Point(745, 14);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(48, 35);
            this.btnFind.TabIndex = 112;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnSCNNoFilter
            // 
            this.btnSCNNoFilter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSCNNoFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSCNNoFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnSCNNoFilter.Image")));
            this.btnSCNNoFilter.Location = new System.Drawing.Point(216, 15);
            this.btnSCNNoFilter.Name = "btnSCNNoFilter";
            this.btnSCNNoFilter.Size = new System.Drawing.Size(20, 20);
            this.btnSCNNoFilter.TabIndex = 109;
            this.btnSCNNoFilter.UseVisualStyleBackColor = false;
            this.btnSCNNoFilter.Click += new System.EventHandler(this.btnSCNNoFilter_Click);
            // 
            // txtSCNNoFilter
            // 
            this.txtSCNNoFilter.AutoSize = true;
            this.txtSCNNoFilter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSCNNoFilter.Location = new System.Drawing.Point(125, 14);
            this.txtSCNNoFilter.MaxLength = 9;
            this.txtSCNNoFilter.Name = "txtSCNNoFilter";
            this.txtSCNNoFilter.Size = new System.Drawing.Size(85, 21);
            this.txtSCNNoFilter.TabIndex = 107;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnFind);
            this.groupBox2.Controls.Add(this.btnSCNNoFilter);
            this.groupBox2.Controls.Add(this.txtSCNNoFilter);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(4, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(809, 56);
            this.groupBox2.TabIndex = 273;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filter Options";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(17, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 20);
            this.label5.TabIndex = 108;
            this.label5.Text = "SCN No";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmAssignPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 523);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbButton);
            this.Controls.Add(this.ugOBLList);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblHeader);
            this.Name = "frmAssignPort";
            this.Text = "frmAssignPort";
            this.Load += new System.EventHandler(this.frmAssignPort_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPSACode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnloading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugOBLList)).EndInit();
            this.gbButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSCNNoFilter)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Write-only. Hands the connection to sql, which every job query and update goes through.
        /// </summary>
        public SqlConnection SetSqlConnection
        {
            set { sql.SetConnection = value; }
        }

        /// <summary>
        /// Write-only. Hands the connection to refsql, which loads the reference tables.
        /// </summary>
        public SqlConnection SetRefSqlConnection
        {
            set { refsql.SetConnection = value; }
        }

        /// <summary>
        /// Write-only. The value is read only in Load, so setting it after the form has loaded
        /// changes nothing on screen.
        /// </summary>
        public string SetFormLabel
        {
            set { _Formlabel = value; }
        }

        public string SetLabel
        {
            set { _label = value; }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted literal, both in SQL text and
        /// in DataTable.Select expressions. For example, O'NEIL becomes O''NEIL, so the literal
        /// stays closed. Null is returned unchanged, and string concatenation then adds nothing for
        /// it.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Each open is tried on its own. A failure shows that call's error message but does not
        /// stop the later opens, so the form can load with some tables absent. The job list is
        /// opened with an empty filter here, whereas btnFind_Click passes an AND clause to the same
        /// method.
        /// </summary>
        private void OpenTables()
        {
            bool success;

            success = refsql.OpenCountry(dsRef);
            if (!success)
                MessageBox.Show(refsql.GetErrorMsg);

            success = refsql.OpenPort(dsRef);
            if (!success)
                MessageBox.Show(refsql.GetErrorMsg);

            success = refsql.OpenTrader(dsRef);
            if (!success)
                MessageBox.Show(refsql.GetErrorMsg);

            success = sql.OpenPortOBLList("");
            if (!success)
                MessageBox.Show(sql.GetErrorMsg);

            success = sql.OpenSCNList("");
            if (!success)
                MessageBox.Show(sql.GetErrorMsg);
        }

        /// <summary>
        /// Binding the grid to PortOBLList triggers ugOBLList_InitializeLayout, which adds the
        /// Select column and sets captions.
        /// </summary>
        private void LoadGrid()
        {
            this.ugOBLList.DataSource = sql.dsUser.Tables["PortOBLList"];
            this.ugOBLList.DataBind();
        }

        /// <summary>
        /// Loads COUNTRY into cmbOrigin through the shared helper. cmbOrigin_InitializeLayout then
        /// styles the Code and Description columns.
        /// </summary>
        private void LoadComboBox()
        {
            StdMethod.InfraCellValueUtil.SetupComboBox(ref this.cmbOrigin, dsRef.Tables["COUNTRY"], "Code", "Code");
        }

        /// <summary>
        /// Captions for the Save, Exit and Find buttons, which the designer leaves without text or image
        /// </summary>
        private void SetUI()
        {
            this.btnSave.Text = "Save";
            this.btnExit.Text = "Exit";
            this.btnFind.Text = "Find";
        }

        /// <summary>
        /// With no active row, the combo's text and value and the label are all cleared. Otherwise
        /// the label shows the named cell of the active row. lbl may be null, in which case only
        /// the combo is touched.
        /// </summary>
        private void UltraComboBox_Validated(Infragistics.Win.UltraWinGrid.UltraCombo cmb, System.Windows.Forms.Label lbl, string RowCellName)
        {
            UltraGridRow row = cmb.ActiveRow;

            if (row == null)
            {
                cmb.Text = "";
                cmb.Value = "";

                if (lbl != null)
                    lbl.Text = "";
            }
            else
            {
                if (lbl != null)
                    lbl.Text = row.Cells[RowCellName].Value.ToString();
            }
        }

        /// <summary>
        /// Order matters here. OpenTables must run before LoadGrid and LoadComboBox, because both
        /// read tables that it fills.
        /// </summary>
        private void frmAssignPort_Load(object sender, System.EventArgs e)
        {
            this.Text = _Formlabel;
            this.lblHeader.Text = _label;

            SetUI();
            OpenTables();
            LoadGrid();
            LoadComboBox();
        }

        /// <summary>
        /// Runs on every bind, including rebinds from btnFind_Click. The Exists check keeps the
        /// unbound Select column from being inserted a second time. It is inserted at position 0,
        /// and UpdateSelectedRow relies on that by reading Cells[0].
        /// </summary>
        private void ugOBLList_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (!e.Layout.Bands[0].Columns.Exists("chkbox"))
            {
                e.Layout.Bands[0].Columns.Insert(0, "chkbox");
                e.Layout.Bands[0].Columns["chkbox"].DataType = Type.GetType("System.Boolean");
                e.Layout.Bands[0].Columns["chkbox"].Header.Caption = "Select";
                e.Layout.Bands[0].Columns["chkbox"].Width = 35;
                e.Layout.Bands[0].Columns["chkbox"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                e.Layout.Bands[0].Columns["chkbox"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            }

            // Any value lists from an earlier layout are dropped before the Complete column gets
            // its own list further down.
            this.ugOBLList.DisplayLayout.ValueLists.Clear();

            // Every column key used below is expected in PortOBLList as returned by
            // OpenPortOBLList.
            e.Layout.Bands[0].Columns["Decl_Type"].Header.Caption = "Type";
            e.Layout.Bands[0].Columns["Decl_Type"].Width = 35;

            e.Layout.Bands[0].Columns["Create_Date"].Header.Caption = "Open Date";
            e.Layout.Bands[0].Columns["Create_Date"].Width = 75;
            e.Layout.Bands[0].Columns["Create_Date"].Format = "dd/MM/yyyy";
            // Disabled, so the open date stays read-only even though the grid allows updates.
            e.Layout.Bands[0].Columns["Create_Date"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            e.Layout.Bands[0].Columns["Job_No"].Header.Caption = "Job No";
            e.Layout.Bands[0].Columns["Job_No"].Width = 115;

            e.Layout.Bands[0].Columns["Ocean_BL"].Header.Caption = "Ocean BL";
            e.Layout.Bands[0].Columns["Ocean_BL"].Width = 115;

            e.Layout.Bands[0].Columns["Vessel_ID"].Header.Caption = "Vessel ID";

            e.Layout.Bands[0].Columns["SCN_No"].Header.Caption = "SCN No";

            e.Layout.Bands[0].Columns["Origin"].Header.Caption = "Origin";
            e.Layout.Bands[0].Columns["Origin"].Width = 35;

            e.Layout.Bands[0].Columns["Load_Port"].Header.Caption = "Loading";

            e.Layout.Bands[0].Columns["Dest_Port"].Header.Caption = "Destination";

            e.Layout.Bands[0].Columns["Discharge_Port"].Header.Caption = "Unloading";

            e.Layout.Bands[0].Columns["Code"].Header.Caption = "PSA Code";

            e.Layout.Bands[0].Columns["RES_TYPE"].Header.Caption = "Status";
            e.Layout.Bands[0].Columns["RES_TYPE"].Width = 35;

            e.Layout.Bands[0].Columns["Complete"].Header.Caption = "Complete";
            e.Layout.Bands[0].Columns["Complete"].Width = 35;
            // Shows the stored Complete value through the value list. UpdateSelectedRow writes 1
            // into this cell when a job is flagged complete.
            e.Layout.Bands[0].Columns["Complete"].ValueList = ValueListSetting.GetEManifestIsCompleteValueList();
            e.Layout.Bands[0].Columns["Complete"].CellAppearance.TextHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["Complete"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            e.Layout.Bands[0].Columns["Send_Status"].Header.Caption = "Send Status";
            e.Layout.Bands[0].Columns["Send_Status"].Width = 35;

            // The description columns are hidden but kept. UpdateSelectedRow reads them to write
            // back unchanged descriptions when a form field is left blank.
            e.Layout.Bands[0].Columns["OriginDesc"].Hidden = true;
            e.Layout.Bands[0].Columns["Load_PortDesc"].Hidden = true;
            e.Layout.Bands[0].Columns["Dest_PortDesc"].Hidden = true;
            e.Layout.Bands[0].Columns["Discharge_PortDesc"].Hidden = true;
        }

        /// <summary>
        /// sSelected follows the order of the listed columns, so index 0 is Code and index 1 is
        /// Description. Nothing changes if the lookup closes without a selection.
        /// </summary>
        private void btnOrigin_Click(object sender, System.EventArgs e)
        {
            ra.StandardUI.frmLookup lookup = new ra.StandardUI.frmLookup();

            lookup.FillList("Origin", this.dsRef.Tables["COUNTRY"], "",
                            "Code,Description", "Code,Description", "80,270", ",");
            lookup.ShowDialog();

            if (lookup.bSelect)
            {
                this.cmbOrigin.Value = lookup.sSelected[0];
                this.lblOrigin.Text = lookup.sSelected[1];
            }
        }

        /// <summary>
        /// Same pattern as btnOrigin_Click, over PORT. Both the code box and its label are filled
        /// directly from the selection.
        /// </summary>
        private void btnLoading_Click(object sender, System.EventArgs e)
        {
            ra.StandardUI.frmLookup lookup = new ra.StandardUI.frmLookup();

            lookup.FillList("Loading Port", this.dsRef.Tables["PORT"], "",
                            "Code,Description", "Code,Description", "80,270", ",");
            lookup.ShowDialog();

            if (lookup.bSelect)
            {
                this.txtLoading.Text = lookup.sSelected[0];
                this.lblLoading.Text = lookup.sSelected[1];
            }
        }

        /// <summary>
        /// Same pattern over PORT, filling the destination box and label.
        /// </summary>
        private void btnDestination_Click(object sender, System.EventArgs e)
        {
            ra.StandardUI.frmLookup lookup = new ra.StandardUI.frmLookup();

            lookup.FillList("Destination Port", this.dsRef.Tables["PORT"], "",
                            "Code,Description", "Code,Description", "80,270", ",");
            lookup.ShowDialog();

            if (lookup.bSelect)
            {
                this.txtDestination.Text = lookup.sSelected[0];
                this.lblDestination.Text = lookup.sSelected[1];
            }
        }

        /// <summary>
        /// Same pattern over PORT, filling the unloading box and label.
        /// </summary>
        private void btnUnloading_Click(object sender, System.EventArgs e)
        {
            ra.StandardUI.frmLookup lookup = new ra.StandardUI.frmLookup();

            lookup.FillList("Unloading Port", this.dsRef.Tables["PORT"], "",
                            "Code,Description", "Code,Description", "80,270", ",");
            lookup.ShowDialog();

            if (lookup.bSelect)
            {
                this.txtUnloading.Text = lookup.sSelected[0];
                this.lblUnloading.Text = lookup.sSelected[1];
            }
        }

        /// <summary>
        /// Only TRADER rows of CATEGORY 6 or 3 are offered. sSelected[0] is TRADER and sSelected[1]
        /// is NAME. txtPSACode_Validating searches TRADER without this category filter.
        /// </summary>
        private void btnPSACode_Click(object sender, System.EventArgs e)
        {
            ra.StandardUI.frmLookup lookup = new ra.StandardUI.frmLookup();

            lookup.FillList("PSA/SA", this.dsRef.Tables["TRADER"], "CATEGORY='6' or CATEGORY='3'",
                            "TRADER,NAME,AUTH_CODE", "Code,Name,Agent Code", "80,190,80", ",");
            lookup.ShowDialog();

            if (lookup.bSelect)
            {
                this.txtPSACode.Text = lookup.sSelected[0];
                this.lblPSACode.Text = lookup.sSelected[1];
            }
        }

        /// <summary>
        /// All save work, including messages and the control reset, happens in UpdateSelectedRow.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            UpdateSelectedRow();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();	
        }

        /// <summary>
        /// The shared layout is copied in first, because CopyFrom would replace captions and widths
        /// set before it.
        /// </summary>
        private void cmbOrigin_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            this.cmbOrigin.DisplayLayout.CopyFrom(StdMethod.InfraCellValueUtil.GetUltraComboLayout());
            e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
            e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
            e.Layout.Bands[0].Columns["Code"].Width = 60;
            e.Layout.Bands[0].Columns["Description"].Width = 270;
        }

        /// <summary>
        /// Each change to the combo text re-syncs lblOrigin with the combo's active row.
        /// </summary>
        private void cmbOrigin_TextChanged(object sender, System.EventArgs e)
        {
            UltraComboBox_Validated(this.cmbOrigin, this.lblOrigin, "Description");
        }

        /// <summary>
        /// Sets every top-level row's Select cell to match the box. Unchecking therefore also
        /// clears ticks that were set by hand.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkSelectAll.Checked)
            {
                foreach (UltraGridRow row in this.ugOBLList.Rows)
                {
                    row.Cells["chkbox"].Value = true;
                }
            }
            else
            {
                foreach (UltraGridRow row in this.ugOBLList.Rows)
                {
                    row.Cells["chkbox"].Value = false;                    
                }
            }
        }

        /// <summary>
        /// Only non-blank input is checked. A blank box leaves the label alone and, in
        /// UpdateSelectedRow, means the row's current loading port is kept. An unknown code shows a
        /// message, clears the box and label and refocuses the box. e.Cancel is not set. A match
        /// puts the PORT Description into the label; typing ABC, for example, searches with Code =
        /// 'ABC'.
        /// </summary>
        private void txtLoading_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string sLoadingPort;
            DataRow[] foundRows;
            DataRow row;

            if (!this.txtLoading.Text.Trim().Equals(""))
            {
                sLoadingPort = this.txtLoading.Text.Trim();
                foundRows = this.dsRef.Tables["PORT"].Select("Code = '" + SqlText(sLoadingPort) + "'");
                if (foundRows.Length == 0)
                {
                    MessageBox.Show("Invalid Loading Port.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.txtLoading.Text = "";
                    this.txtLoading.Focus();
                    lblLoading.Text = "";
                }
                else
                {
                    row = foundRows[0];
                    lblLoading.Text = row["Description"].ToString();
                }
            }
        }

        /// <summary>
        /// Same check as txtLoading_Validating, run against PORT for the destination box.
        /// </summary>
        private void txtDestination_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string sDestPort;
            DataRow[] foundRows;
            DataRow row;

            if (!this.txtDestination.Text.Trim().Equals(""))
            {
                sDestPort = this.txtDestination.Text.Trim();
                foundRows = this.dsRef.Tables["PORT"].Select("Code = '" + SqlText(sDestPort) + "'");
                if (foundRows.Length == 0)
                {
                    MessageBox.Show("Invalid Destination Port.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.txtDestination.Text = "";
                    this.txtDestination.Focus();
                    lblDestination.Text = "";
                }
                else
                {
                    row = foundRows[0];
                    lblDestination.Text = row["Description"].ToString();
                }
            }
        }

        /// <summary>
        /// Same check as txtLoading_Validating, run against PORT for the unloading box.
        /// </summary>
        private void txtUnloading_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string sUnloadingPort;
            DataRow[] foundRows;
            DataRow row;

            if (!this.txtUnloading.Text.Trim().Equals(""))
            {
                sUnloadingPort = this.txtUnloading.Text.Trim();
                foundRows = this.dsRef.Tables["PORT"].Select("Code = '" + SqlText(sUnloadingPort) + "'");
                if (foundRows.Length == 0)
                {
                    MessageBox.Show("Invalid Unloading Port.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.txtUnloading.Text = "";
                    this.txtUnloading.Focus();
                    lblUnloading.Text = "";
                }
                else
                {
                    row = foundRows[0];
                    lblUnloading.Text = row["Description"].ToString();
                }
            }
        }

        /// <summary>
        /// Matches the TRADER column of any TRADER row and shows its NAME in lblPSACode.
        /// UpdateSelectedRow later writes that label text to PARTNER.Name.
        /// </summary>
        private void txtPSACode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string sPSACode;
            DataRow[] foundRows;
            DataRow row;

            if (!this.txtPSACode.Text.Trim().Equals(""))
            {
                sPSACode = this.txtPSACode.Text.Trim();
                foundRows = this.dsRef.Tables["TRADER"].Select("TRADER = '" + SqlText(sPSACode) + "'");
                if (foundRows.Length == 0)
                {
                    MessageBox.Show("Invalid PSA/SA Code.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.txtPSACode.Text = "";
                    this.txtPSACode.Focus();
                    lblPSACode.Text = "";
                }
                else
                {
                    row = foundRows[0];
                    lblPSACode.Text = row["NAME"].ToString();
                }
            }
        }

        /// <summary>
        /// Runs after a fully successful save. Every field then starts blank, which means "keep the
        /// row's value" on the next save.
        /// </summary>
        private void ResetControls() 
        {
            this.cmbOrigin.Text = "";
            this.txtLoading.Text = "";
            this.txtDestination.Text = "";
            this.txtUnloading.Text = "";
            this.txtPSACode.Text = "";
            this.lblOrigin.Text = "";
            this.lblLoading.Text = "";
            this.lblDestination.Text = "";
            this.lblUnloading.Text = "";
            this.lblPSACode.Text = "";
        }

        /// <summary>
        /// A first pass only detects whether any row is ticked. A second pass processes each ticked
        /// row in turn: it updates SHIPMENT with the merged values, updates the PSA PARTNER row
        /// when the code matches a TRADER row, and flags MASTER_JOB complete when the
        /// mandatory-field check passes. Any failed statement sets isUpdated false, which
        /// suppresses the summary and the reset. Rows saved before the failure stay saved.
        /// </summary>
        private void UpdateSelectedRow()
        {
            bool bSelected = false;
            bool isUpdated = true;
            
            // The form values are read once here. For each blank field the locals are then
            // overwritten by every processed row, so the summary message shows the last processed
            // row's values for those fields.
            string sOrigin = this.cmbOrigin.Text.Trim();
            string sOriginDesc = this.lblOrigin.Text.Trim();

            string sLoadingPort = this.txtLoading.Text.Trim();
            string sLoadingPortDesc = this.lblLoading.Text.Trim();

            string sDestPort = this.txtDestination.Text.Trim();
            string sDestPortDesc = this.lblDestination.Text.Trim();

            string sUnloadingPort = this.txtUnloading.Text.Trim();
            string sUnloadingPortDesc = this.lblUnloading.Text.Trim();        

            string sPSACode = this.txtPSACode.Text.Trim();
            string sPSACodeDesc = this.lblPSACode.Text.Trim();
            // respctCtr counts every ticked row processed, even when its updates failed.
            // completeCtr counts only the jobs flagged complete.
            int respctCtr = 0;
            int completeCtr = 0;
            StringBuilder completeJobs = new StringBuilder();           
            
            foreach (UltraGridRow row in this.ugOBLList.Rows)
            {
                // Compares text, so a boolean true and the string "True" both count as ticked.
                if (row.Cells[0].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    bSelected = true;
                }
            }
                        
            // The method does not return here. The second loop simply finds no ticked rows, and
            // bSelected being false keeps the summary from showing.
            if(!bSelected)
            {
                MessageBox.Show("No Record(s) Selected!", "Update Record(s)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.cmbOrigin.Focus(); 
            }  
            
            foreach (UltraGridRow rw in this.ugOBLList.Rows)
            {
                UltraGridRow row = rw;
                if (row.Cells[0].Value.ToString().ToUpper().Equals("TRUE"))
                {                                     
                    string sJobNo = row.Cells["Job_No"].Value.ToString();
                    string r_sOrigin = row.Cells["Origin"].Value.ToString();
                    string r_sOriginDesc = row.Cells["OriginDesc"].Value.ToString();
                    string r_sLoadingPort = row.Cells["Load_Port"].Value.ToString();
                    string r_sLoadingPortDesc = row.Cells["Load_PortDesc"].Value.ToString();
                    string r_sDestPort = row.Cells["Dest_Port"].Value.ToString();
                    string r_sDestPortDesc = row.Cells["Dest_PortDesc"].Value.ToString();
                    string r_sUnloadingPort = row.Cells["Discharge_Port"].Value.ToString();
                    string r_sUnloadingPortDesc = row.Cells["Discharge_PortDesc"].Value.ToString();                    

                    // An empty form field means "keep the row's current value". The row's code and
                    // its stored description are copied in as a pair so SHIPMENT never gets a code
                    // with a mismatched description. The form field itself is tested, because the
                    // locals still hold the previous row's values.
                    if(this.cmbOrigin.Text.Trim().Equals(""))
                    {
                        sOrigin = r_sOrigin;
                        sOriginDesc = r_sOriginDesc;
                    }

                    if (this.txtLoading.Text.Trim().Equals(""))
                    {
                        sLoadingPort = r_sLoadingPort;
                        sLoadingPortDesc = r_sLoadingPortDesc;
                    }

                    if (this.txtDestination.Text.Trim().Equals(""))
                    {
                        sDestPort = r_sDestPort;
                        sDestPortDesc = r_sDestPortDesc;
                    }

                    if (this.txtUnloading.Text.Trim().Equals(""))
                    {
                        sUnloadingPort = r_sUnloadingPort;
                        sUnloadingPortDesc = r_sUnloadingPortDesc;
                    }

                    // All four code/description pairs are written every time, with blank fields
                    // carrying the row's own values. The WHERE clause tests only Job_No, so every
                    // SHIPMENT row of that job is changed.
                    if (!sql.ExecuteNonQuery("UPDATE SHIPMENT SET Origin = '" + SqlText(sOrigin) + "', OriginDesc = '" + SqlText(sOriginDesc) + "', Load_Port = '" + SqlText(sLoadingPort) + "'" +
                                             ", Load_PortDesc = '" + SqlText(sLoadingPortDesc) + "', Dest_Port = '" + SqlText(sDestPort) + "', Dest_PortDesc = '" + SqlText(sDestPortDesc) + "',"
                                             + " Discharge_Port = '" + SqlText(sUnloadingPort) + "', Discharge_PortDesc = '" + SqlText(sUnloadingPortDesc) + "'"
                                             + " WHERE Job_No = '" + SqlText(sJobNo) + "'"))
                    {
                        isUpdated = false;
                        MessageBox.Show(sql.GetErrorMsg);
                    }
                    else
                    {
                        // Clearing the tick keeps a saved row from being saved again on the next
                        // click without a rebind. Only the code cells are refreshed in the grid.
                        row.Cells["chkbox"].Value = false;
                        row.Cells["Origin"].Value = sOrigin;
                        row.Cells["Load_Port"].Value = sLoadingPort;
                        row.Cells["Dest_Port"].Value = sDestPort;                       
                        row.Cells["Discharge_Port"].Value = sUnloadingPort;                        
                    }                                 
                    
                    DataRow[] traderRows;
                    DataRow traderRow = null;
                    // When no TRADER row matches sPSACode, the PARTNER update is skipped and the
                    // job's current partner stays. isUpdated is also left untouched in that case.
                    traderRows = this.dsRef.Tables["TRADER"].Select("TRADER = '" + SqlText(sPSACode) + "'");

                    if (traderRows.Length > 0) 
                    {
                        traderRow = traderRows[0];
                        // Only the job's PARTNER rows with Type '6' under Manifest 'M' are
                        // changed. Name comes from lblPSACode; address, ROC number, auth code and
                        // org type come from the matched TRADER row.
                        if (!sql.ExecuteNonQuery("UPDATE PARTNER SET Code = '" + SqlText(sPSACode) + "', Name = '" + SqlText(sPSACodeDesc) + "'"
                            + ", Address1 = '" + SqlText(traderRow["ADDRESS1"].ToString()) + "', Address2 = '" + SqlText(traderRow["ADDRESS2"].ToString()) + "', Address3 = '" + SqlText(traderRow["ADDRESS3"].ToString()) + "'"
                            + ", Roc_no = '" + SqlText(traderRow["ROC_NO"].ToString()) + "', Auth_no = '" + SqlText(traderRow["AUTH_CODE"].ToString()) + "', OrgType = '" + SqlText(traderRow["ORG_TYPE"].ToString()) + "'"
                            + " WHERE Job_No = '" + SqlText(sJobNo) + "' AND Type = '6' AND Manifest = 'M'"))
                        {
                            isUpdated = false;
                            MessageBox.Show("Update into PARTNER table error!", "Update Record(s)", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        else 
                        {
                            row.Cells["Code"].Value = sPSACode;
                        }
                    }   
                            
                    // Counted whether or not the updates above succeeded.
                    respctCtr++;
                    // The completeness check runs after both updates, so it sees the values just
                    // saved. A job counts as complete only when the MASTER_JOB update succeeds.
                    if (IsMandatoryOBLEntriesCompleted(sJobNo) && sql.ExecuteNonQuery("UPDATE MASTER_JOB SET IsComplete = 1 WHERE Job_No = '" + SqlText(sJobNo) + "'"))
                    {
                        completeCtr++;
                        completeJobs.Append(sJobNo + "\n");
                        row.Cells["Complete"].Value = 1;
                    }  
                }
            }

            // Shown only when something was ticked and no statement failed. The codes shown are
            // the locals, which for blank fields hold the last processed row's values.
            if (isUpdated && bSelected)
            {
                MessageBox.Show("Record(s) Updated Successfully!\n\nOrigin --> " + sOrigin + "\nLoading Port --> " + sLoadingPort 
                    + "\nDestination Port --> " + sDestPort + "\nUnloading Port --> " + sUnloadingPort + "\nPSA Code --> " + sPSACode, 
                    "Update Record(s)", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ResetControls();
                // completeJobs is non-empty exactly when at least one job was flagged complete, so
                // it decides which of the two count messages appears.
                if (completeJobs.Length > 0)
                    System.Windows.Forms.MessageBox.Show(respctCtr + " record(s) successfully saved.\n" + completeCtr + " record(s) completed the OBL entries.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                else
                System.Windows.Forms.MessageBox.Show(respctCtr + " record(s) successfully saved.\nNone of the updated record(s) complete the OBL entries.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }           
        }

        /// <summary>
        /// Checks every mandatory OBL field for one job under manifest 'M' and returns true only if
        /// none is empty. It returns false when OpenRelatedTables fails, because then no check runs.
        /// </summary>
        private bool IsMandatoryOBLEntriesCompleted(string JobNo)
        {
            bool completeEntries = true;

            // Rows from an earlier job are cleared first, so the checks below see only this job's
            // rows, whatever OpenRelatedTables does to existing rows.
            if (sql.dsUser.Tables.Contains("RELATEDTB"))
                sql.dsUser.Tables["RELATEDTB"].Clear();

            if (sql.dsUser.Tables.Contains("RELATEDTB1"))
                sql.dsUser.Tables["RELATEDTB1"].Clear();

            if (sql.OpenRelatedTables("WHERE Job_No = '" + SqlText(JobNo) + "' AND Manifest = 'M'"))
            {
                // Every RELATEDTB row must have each listed field non-empty. A DBNull value
                // converts to an empty string, so a null field counts as missing.
                foreach (System.Data.DataRow currentRow in sql.dsUser.Tables["RELATEDTB"].Rows)
                {
                    if (currentRow["SCN_No"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["Decl_Type"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["Ocean_BL"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["Vessel_ID"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["Nationality"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["ShipFlag"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["Station"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["Voy_No"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["Origin"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["Port_Operator"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["Load_Port"].ToString().Equals(""))
                        completeEntries = false;

                    if (currentRow["Discharge_Port"].ToString().Equals(""))
                        completeEntries = false;
                    
                    if (currentRow["CargoDesc"].ToString().Equals(""))
                        completeEntries = false;
                }

                System.Data.DataRow[] currentRows;
                // Select("") returns all rows. The loop stops at the first gap, because
                // completeEntries is part of its condition. Each party Type (1, 2, 3, 6 and 9)
                // requires its own set of fields, and rows of any other Type are not checked. Type
                // 6 is the PSA party written by UpdateSelectedRow.
                currentRows = sql.dsUser.Tables["RELATEDTB1"].Select("");
                for (int row = 0; completeEntries && (row < currentRows.Length); row++)
                {
                    if (currentRows[row]["Type"].ToString().Equals("1"))
                    {
                        if (currentRows[row]["Code"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Name"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Address1"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Address2"].ToString().Equals(""))
                            completeEntries = false;
                    }
                    else if (currentRows[row]["Type"].ToString().Equals("2"))
                    {
                        if (currentRows[row]["Code"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Name"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Address1"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Address2"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Roc_no"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["OrgType"].ToString().Equals(""))
                            completeEntries = false;
                    }
                    else if (currentRows[row]["Type"].ToString().Equals("3"))
                    {
                        if (currentRows[row]["Code"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Name"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Address1"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Address2"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Address3"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Auth_no"].ToString().Equals(""))
                            completeEntries = false;
                    }
                    else if (currentRows[row]["Type"].ToString().Equals("6"))
                    {
                        if (currentRows[row]["Code"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Name"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Address1"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Address2"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Auth_no"].ToString().Equals(""))
                            completeEntries = false;
                    }
                    else if (currentRows[row]["Type"].ToString().Equals("9"))
                    {
                        if (currentRows[row]["Code"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Name"].ToString().Equals(""))
                            completeEntries = false;

                        if (currentRows[row]["Address1"].ToString().Equals(""))
                            completeEntries = false;
                    }
                }
            }
            else
                completeEntries = false;
            return completeEntries;
        }

        /// <summary>
        /// Lists SCNLIST, loaded in OpenTables, and copies only SCN_NO into the filter box. The box
        /// can also be typed into directly.
        /// </summary>
        private void btnSCNNoFilter_Click(object sender, System.EventArgs e)
        {
            ra.StandardUI.frmLookup lookup = new ra.StandardUI.frmLookup();

            lookup.FillList("Ship Call No", this.sql.dsUser.Tables["SCNLIST"], "",
                            "SCN_NO,JOB_NO,MANIFEST,VESSELID,VESSELNAME,VOYAGE_NO,ETA,ETD,PORT_OPERATOR,PORT_OPERATORDESC",
                            "SCN NO,Job No,Manifest,Vessel ID,Vessel Name,Voyage No,ETA,ETD,Port Operator,Port Operator Desc",
                            "70,70,70,70,70,70,70,70,70,70", ",");
            lookup.ShowDialog();

            if (lookup.bSelect)
            {
                this.txtSCNNoFilter.Text = lookup.sSelected[0];
            }
        }

        /// <summary>
        /// An empty box gives an empty filter. Otherwise the clause " AND b.SCN_No = '…'" is passed
        /// to OpenPortOBLList, using the untrimmed box text. On success the grid is rebound, which
        /// runs ugOBLList_InitializeLayout again.
        /// </summary>
        private void btnFind_Click(object sender, System.EventArgs e)
        {
            StringBuilder filter = new StringBuilder();
            string sFilter = "";
            bool success;

            if (!txtSCNNoFilter.Text.Equals(""))
                filter.Append(" AND b.SCN_No = '" + SqlText(txtSCNNoFilter.Text) + "'");

            sFilter = filter.ToString();
            success = sql.OpenPortOBLList(sFilter);
            if (!success)
                System.Windows.Forms.MessageBox.Show(sql.GetErrorMsg);
            else
            {
                this.ugOBLList.DataSource = sql.dsUser.Tables["PortOBLList"];
                this.ugOBLList.DataBind();
            }
        }
    }
}
