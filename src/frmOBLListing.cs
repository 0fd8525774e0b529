/*
 * Lists ocean bill-of-lading jobs in a grid and lets the user filter, open, duplicate and delete
 * them. On load the form fills reference tables into dsRef and into sql.dsUser, then shows the
 * last week of records unless the NoListing setting is "1". Find builds a WHERE clause from the
 * filter controls and rebinds the grid to the OBLList table, to which a boolean Select column is
 * added and cleared. Delete uses those ticks and the MASTERJOB table to skip sent jobs. Edit, New
 * and Duplicate open child forms that share this form's connections and datasets, and the grid
 * reloads whenever the form is activated again.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;
using SolvoRio.StdLib.StdMethod;
using SolvoRio.StdValueList;
using SolvoRio.eManifest.Sql;

namespace SolvoRio.eManifest.OceanBL
{
	public partial class frmOBLListing : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox gbDate;
		private System.Windows.Forms.CheckBox chkDate;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label label7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtJobNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOCBLNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVslID;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSCNNo;
		private System.Windows.Forms.GroupBox gbButton;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDuplicate;
		private System.Windows.Forms.Button btnJobNo;
		private System.Windows.Forms.Button btnOBL;
		private System.Windows.Forms.Button btnVID;
		private System.Windows.Forms.Button btnSCN;
		private System.Windows.Forms.DateTimePicker mOpenDateFr;
		private System.Windows.Forms.DateTimePicker mOpenDateTo;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugOBLList;
		private System.Windows.Forms.Label label8;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbStatus;

		/// <summary>
		/// Set by the caller before the form loads; it is shown in lblUser and copied into every
		/// child form opened from here.
		/// </summary>
		public string sUser;
		private string sJobNo;
	
		System.ComponentModel.Container components = null;

		/// <summary>
		/// Its dsUser DataSet holds the OBLList, REFERENCE, SCNLIST and MASTERJOB tables read in
		/// this form, and it is handed by reference to frmOBL.
		/// </summary>
		public OBLSql sql = new OBLSql();
		public Sql.RefSql refsql=new SolvoRio.eManifest.Sql.RefSql();
		public OBLXml.OceanBL oblxml= new SolvoRio.eManifest.OBLXml.OceanBL();

		/// <summary>
		/// Reference tables filled once by OpenRefTable and shared with frmOBL; the Vessel ID
		/// lookup reads its VESSELID table.
		/// </summary>
		public DataSet dsRef = new DataSet();
		public string SystemID="";

		/// <summary>
		/// Scratch reference to the grid row being acted on; each handler reassigns it before use.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGridRow uRow = null;
		private PictureBox pictureBox1;
		private Button btnDeSelectAll;
		private Button btnSelectAll;
		
		/// <summary>
		/// Read once when the form is constructed; a missing key gives null, which makes the SCN
		/// lookup use the database list instead of SCN.xml.
		/// </summary>
		internal string UseSCNXml = System.Configuration.ConfigurationManager.AppSettings["UseSCNXML"];
		public DataSet dsXml = new DataSet();
		/// <summary>
		/// Stays "0" unless CheckListing finds the NoListing setting; "1" stops both the load and
		/// the activation from filling the grid.
		/// </summary>
		private string NoListing = "0";


		public frmOBLListing()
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
			if( disposing )
			{
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOBLListing));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.gbButton = new System.Windows.Forms.GroupBox();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnSCN = new System.Windows.Forms.Button();
            this.btnVID = new System.Windows.Forms.Button();
            this.btnOBL = new System.Windows.Forms.Button();
            this.btnJobNo = new System.Windows.Forms.Button();
            this.txtSCNNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtVslID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtOCBLNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtJobNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.gbDate = new System.Windows.Forms.GroupBox();
            this.mOpenDateFr = new System.Windows.Forms.DateTimePicker();
            this.mOpenDateTo = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ugOBLList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnDeSelectAll = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gbButton.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSCNNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVslID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOCBLNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNo)).BeginInit();
            this.gbDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugOBLList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbButton
            // 
            this.gbButton.Controls.Add(this.pictureBox1);
            this.gbButton.Controls.Add(this.btnDuplicate);
            this.gbButton.Controls.Add(this.btnDelete);
            this.gbButton.Controls.Add(this.btnNew);
            this.gbButton.Controls.Add(this.btnExit);
            this.gbButton.Controls.Add(this.btnEdit);
            this.gbButton.Location = new System.Drawing.Point(949, 134);
            this.gbButton.Name = "gbButton";
            this.gbButton.Size = new System.Drawing.Size(61, 234);
            this.gbButton.TabIndex = 3;
            this.gbButton.TabStop = false;
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDuplicate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDuplicate.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("btnDuplicate.Image")));
            this.btnDuplicate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDuplicate.Location = new System.Drawing.Point(8, 100);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(48, 40);
            this.btnDuplicate.TabIndex = 6;
            this.btnDuplicate.Text = "Duplicate";
            this.btnDuplicate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDuplicate.UseVisualStyleBackColor = false;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Location = new System.Drawing.Point(8, 144);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(48, 40);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNew.Location = new System.Drawing.Point(8, 12);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(48, 40);
            this.btnNew.TabIndex = 3;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnExit
            // 
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(8, 188);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(48, 40);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEdit.Location = new System.Drawing.Point(8, 56);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(48, 40);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDeSelectAll);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmbStatus);
            this.groupBox1.Controls.Add(this.btnSelectAll);
            this.groupBox1.Controls.Add(this.btnSCN);
            this.groupBox1.Controls.Add(this.btnVID);
            this.groupBox1.Controls.Add(this.btnOBL);
            this.groupBox1.Controls.Add(this.btnJobNo);
            this.groupBox1.Controls.Add(this.txtSCNNo);
            this.groupBox1.Controls.Add(this.txtVslID);
            this.groupBox1.Controls.Add(this.txtOCBLNo);
            this.groupBox1.Controls.Add(this.txtJobNo);
            this.groupBox1.Controls.Add(this.chkDate);
            this.groupBox1.Controls.Add(this.gbDate);
            this.groupBox1.Controls.Add(this.btnFind);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1000, 100);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(19, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 20);
            this.label8.TabIndex = 335;
            this.label8.Text = "Status";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbStatus
            // 
            this.cmbStatus.AutoSize = true;
            this.cmbStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "ValueListItem2";
            valueListItem1.DisplayText = "All";
            valueListItem2.DataValue = "ValueListItem0";
            valueListItem2.DisplayText = "New";
            valueListItem3.DataValue = "ValueListItem1";
            valueListItem3.DisplayText = "Sent";
            valueListItem4.DataValue = "ValueListItem3";
            valueListItem4.DisplayText = "Queue";
            valueListItem5.DataValue = "ValueListItem4";
            valueListItem5.DisplayText = "Error";
            this.cmbStatus.Items.Add(valueListItem1);
            this.cmbStatus.Items.Add(valueListItem2);
            this.cmbStatus.Items.Add(valueListItem3);
            this.cmbStatus.Items.Add(valueListItem4);
            this.cmbStatus.Items.Add(valueListItem5);
            this.cmbStatus.Location = new System.Drawing.Point(89, 17);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(130, 21);
            this.cmbStatus.TabIndex = 334;
            this.cmbStatus.Text = "All";
            // 
            // btnSCN
            // 
            this.btnSCN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSCN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSCN.Image = ((System.Drawing.Image)(resources.GetObject("btnSCN.Image")));
            this.btnSCN.Location = new System.Drawing.Point(390, 42);
            this.btnSCN.Name = "btnSCN";
            this.btnSCN.Size = new System.Drawing.Size(20, 20);
            this.btnSCN.TabIndex = 7;
            this.btnSCN.UseVisualStyleBackColor = false;
            this.btnSCN.Click += new System.EventHandler(this.btnSCN_Click);
            // 
            // btnVID
            // 
            this.btnVID.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnVID.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnVID.Image = ((System.Drawing.Image)(resources.GetObject("btnVID.Image")));
            this.btnVID.Location = new System.Drawing.Point(390, 17);
            this.btnVID.Name = "btnVID";
            this.btnVID.Size = new System.Drawing.Size(20, 20);
            this.btnVID.TabIndex = 5;
            this.btnVID.UseVisualStyleBackColor = false;
            this.btnVID.Click += new System.EventHandler(this.btnVID_Click);
            // 
            // btnOBL
            // 
            this.btnOBL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOBL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOBL.Image = ((System.Drawing.Image)(resources.GetObject("btnOBL.Image")));
            this.btnOBL.Location = new System.Drawing.Point(199, 66);
            this.btnOBL.Name = "btnOBL";
            this.btnOBL.Size = new System.Drawing.Size(20, 20);
            this.btnOBL.TabIndex = 3;
            this.btnOBL.UseVisualStyleBackColor = false;
            this.btnOBL.Click += new System.EventHandler(this.btnOBL_Click);
            // 
            // btnJobNo
            // 
            this.btnJobNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnJobNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnJobNo.Image = ((System.Drawing.Image)(resources.GetObject("btnJobNo.Image")));
            this.btnJobNo.Location = new System.Drawing.Point(199, 41);
            this.btnJobNo.Name = "btnJobNo";
            this.btnJobNo.Size = new System.Drawing.Size(20, 20);
            this.btnJobNo.TabIndex = 1;
            this.btnJobNo.UseVisualStyleBackColor = false;
            this.btnJobNo.Click += new System.EventHandler(this.btnJobNo_Click);
            // 
            // txtSCNNo
            // 
            this.txtSCNNo.AutoSize = true;
            this.txtSCNNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSCNNo.Location = new System.Drawing.Point(299, 42);
            this.txtSCNNo.MaxLength = 12;
            this.txtSCNNo.Name = "txtSCNNo";
            this.txtSCNNo.Size = new System.Drawing.Size(85, 21);
            this.txtSCNNo.TabIndex = 6;
            // 
            // txtVslID
            // 
            this.txtVslID.AutoSize = true;
            this.txtVslID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVslID.Location = new System.Drawing.Point(299, 17);
            this.txtVslID.MaxLength = 12;
            this.txtVslID.Name = "txtVslID";
            this.txtVslID.Size = new System.Drawing.Size(85, 21);
            this.txtVslID.TabIndex = 4;
            // 
            // txtOCBLNo
            // 
            this.txtOCBLNo.AutoSize = true;
            this.txtOCBLNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOCBLNo.Location = new System.Drawing.Point(89, 66);
            this.txtOCBLNo.MaxLength = 15;
            this.txtOCBLNo.Name = "txtOCBLNo";
            this.txtOCBLNo.Size = new System.Drawing.Size(104, 21);
            this.txtOCBLNo.TabIndex = 2;
            // 
            // txtJobNo
            // 
            this.txtJobNo.AutoSize = true;
            this.txtJobNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtJobNo.Location = new System.Drawing.Point(89, 41);
            this.txtJobNo.MaxLength = 12;
            this.txtJobNo.Name = "txtJobNo";
            this.txtJobNo.Size = new System.Drawing.Size(104, 21);
            this.txtJobNo.TabIndex = 0;
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(454, 20);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(81, 17);
            this.chkDate.TabIndex = 263;
            this.chkDate.Text = "Open Date ";
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // gbDate
            // 
            this.gbDate.Controls.Add(this.mOpenDateFr);
            this.gbDate.Controls.Add(this.mOpenDateTo);
            this.gbDate.Controls.Add(this.label4);
            this.gbDate.Controls.Add(this.label2);
            this.gbDate.Location = new System.Drawing.Point(447, 23);
            this.gbDate.Name = "gbDate";
            this.gbDate.Size = new System.Drawing.Size(322, 51);
            this.gbDate.TabIndex = 262;
            this.gbDate.TabStop = false;
            // 
            // mOpenDateFr
            // 
            this.mOpenDateFr.CustomFormat = "dd/MM/yyyy";
            this.mOpenDateFr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mOpenDateFr.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mOpenDateFr.Location = new System.Drawing.Point(56, 18);
            this.mOpenDateFr.Name = "mOpenDateFr";
            this.mOpenDateFr.Size = new System.Drawing.Size(110, 20);
            this.mOpenDateFr.TabIndex = 263;
            // 
            // mOpenDateTo
            // 
            this.mOpenDateTo.CustomFormat = "dd/MM/yyyy";
            this.mOpenDateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mOpenDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mOpenDateTo.Location = new System.Drawing.Point(202, 18);
            this.mOpenDateTo.Name = "mOpenDateTo";
            this.mOpenDateTo.Size = new System.Drawing.Size(110, 20);
            this.mOpenDateTo.TabIndex = 264;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 20);
            this.label4.TabIndex = 262;
            this.label4.Text = "From";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(174, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 20);
            this.label2.TabIndex = 88;
            this.label2.Text = "To";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFind
            // 
            this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFind.Location = new System.Drawing.Point(946, 55);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(48, 40);
            this.btnFind.TabIndex = 259;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(225, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 20);
            this.label6.TabIndex = 97;
            this.label6.Text = "SCN No";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(225, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 20);
            this.label5.TabIndex = 94;
            this.label5.Text = "Vessel ID";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(18, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 20);
            this.label3.TabIndex = 91;
            this.label3.Text = "Ocean BL";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 20);
            this.label1.TabIndex = 82;
            this.label1.Text = "Job No";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.Transparent;
            this.lblUser.Location = new System.Drawing.Point(874, -2);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(138, 31);
            this.lblUser.TabIndex = 268;
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.SteelBlue;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(-2, -1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1024, 31);
            this.label7.TabIndex = 267;
            this.label7.Text = " Listing";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ugOBLList
            // 
            this.ugOBLList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugOBLList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugOBLList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugOBLList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ugOBLList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.ugOBLList.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.None;
            this.ugOBLList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ugOBLList.DisplayLayout.Override.RowPreviewAppearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.LightBlue;
            this.ugOBLList.DisplayLayout.Override.RowSelectorAppearance = appearance2;
            this.ugOBLList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ugOBLList.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
            this.ugOBLList.Location = new System.Drawing.Point(10, 140);
            this.ugOBLList.Name = "ugOBLList";
            this.ugOBLList.Size = new System.Drawing.Size(933, 419);
            this.ugOBLList.TabIndex = 269;
            this.ugOBLList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugOBLList_MouseDown);
            this.ugOBLList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugOBLList_InitializeLayout);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.Location = new System.Drawing.Point(783, 72);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(72, 23);
            this.btnSelectAll.TabIndex = 336;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnDeSelectAll
            // 
            this.btnDeSelectAll.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDeSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeSelectAll.Location = new System.Drawing.Point(861, 72);
            this.btnDeSelectAll.Name = "btnDeSelectAll";
            this.btnDeSelectAll.Size = new System.Drawing.Size(72, 23);
            this.btnDeSelectAll.TabIndex = 337;
            this.btnDeSelectAll.Text = "DeSelect All";
            this.btnDeSelectAll.UseVisualStyleBackColor = false;
            this.btnDeSelectAll.Click += new System.EventHandler(this.btnDeSelectAll_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Gainsboro;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(11, 102);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(41, 36);
            this.pictureBox1.TabIndex = 270;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // frmOBLListing
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1022, 582);
            this.Controls.Add(this.ugOBLList);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbButton);
            this.Name = "frmOBLListing";
            this.Text = "Ocean Bill of Lading - Listing";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmOBLListing_Load);
            this.Activated += new System.EventHandler(this.frmOBLListing_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOBLListing_FormClosing);
            this.gbButton.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSCNNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVslID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOCBLNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNo)).EndInit();
            this.gbDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugOBLList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The reference tables must be opened before anything else, because the lookups and the
		/// delete check read them.
		/// </summary>
		private void frmOBLListing_Load(object sender, System.EventArgs e)
		{
			lblUser.Text=sUser;
			OpenRefTable();
			CheckListing();
			// The grid stays empty when NoListing is "1" until the user presses Find.
			if (NoListing!="1") LoadGrid();
			// The date range starts disabled and only chkDate turns it on, so Find ignores the
			// pickers until the box is ticked.
			gbDate.Enabled=false;
			SetUI();
			txtJobNo.Focus();
			// Pre-fills From a week back; To keeps the picker default of the current date.
			mOpenDateFr.Value=DateTime.Today.AddDays(-7);
		}

		/// <summary>
		/// Reloads the default last-week listing, discarding any result of an earlier Find.
		/// </summary>
		private void LoadGrid()
		{
			try
			{
				// When OpenOBLList returns false, the grid keeps whatever it was showing before.
				if (sql.OpenOBLList(GetOneWeekRecord()))
				{
					// The Contains check keeps Add from throwing when the table already carries
					// the column.
					if (!sql.dsUser.Tables["OBLList"].Columns.Contains("Select"))
					  sql.dsUser.Tables["OBLList"].Columns.Add("Select",typeof(bool));
					ugOBLList.DataSource=sql.dsUser.Tables["OBLList"];
					ugOBLList.DataBind();
					// Fresh data starts with every Select cell false instead of DBNull. DelRecord
					// compares the cell with Equals(true), and the "Select=true" filter depends on
					// real boolean values.
					deSelectAll();
				}
			}
			catch (Exception ex)
			{}
		}

		/// <summary>
		/// Builds the default WHERE clause covering eight calendar days: run on day D, it spans D-7
		/// at 00:00:00 through D at 23:59:59.
		/// </summary>
		private string GetOneWeekRecord()
		{
			string FromDate,ToDate,strText;
			DateTime dDate;
			dDate=DateTime.Now;
			dDate= dDate.AddDays(-7);
			// Both ends go through InfraCellValueUtil.ToDate before only their date part is
			// formatted, and the time is fixed in the format string.
			dDate=InfraCellValueUtil.ToDate(dDate);

			FromDate=dDate.ToString("yyyy-MM-dd 00:00:00");
			dDate=DateTime.Now;
			dDate=InfraCellValueUtil.ToDate(dDate);
			ToDate=dDate.ToString("yyyy-MM-dd 23:59:59");
			strText="";
			// Only formatted dates are spliced in, so no user text enters this clause.
			strText=" where b.Manifest='M' AND r.DOC_ID = 'OBL' and R.CREATE_DATE>='"+FromDate+"' and R.CREATE_DATE<='"+ToDate+"' ";
			return strText;
		}

		/// <summary>
		/// Same filter as GetOneWeekRecord, narrowed to today alone, from 00:00:00 to 23:59:59.
		/// </summary>
		private string GetOneDayRecord()
		{
			string FromDate,ToDate,strText;
			FromDate=SolvoRio.StdLib.StdMethod.InfraCellValueUtil.ToDate(DateTime.Now).ToString("yyyy-MM-dd 00:00:00");
			ToDate=SolvoRio.StdLib.StdMethod.InfraCellValueUtil.ToDate(DateTime.Now).ToString("yyyy-MM-dd 23:59:59");
			strText="";
			strText=" where b.Manifest='M' AND r.DOC_ID = 'OBL' and R.CREATE_DATE>='"+FromDate+"' and R.CREATE_DATE<='"+ToDate+"' ";
			return strText;
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// An empty job number makes OpenFrmOBL put the detail form in new mode.
			OpenFrmOBL("",false,"","","","");
		}

		/// <summary>
		/// Wires a new frmOBL to this form's connections and to the same dsRef and sql.dsUser
		/// objects, so the child works on the data already loaded here. An empty sJobNo selects new
		/// mode and any other value selects edit mode; the Activated handler refreshes this list
		/// when focus returns.
		/// </summary>
		public void OpenFrmOBL(string sJobNo,bool bSent,string ResType,string MessageType,string SCNNO,string OBLNo)
		{
			frmOBL frmBL = new frmOBL();
			frmBL.sql.SetConnection=sql.GetConnection;
			frmBL.refsql.SetConnection=refsql.GetConnection;
			frmBL.JobNo=sJobNo;
			frmBL.dsRef=dsRef;
			frmBL.dsSCN=sql.dsUser;
			frmBL.sqlSCN.SetConnection=sql.GetConnection;
			frmBL.sqlSCN.dsUser=sql.dsUser;
			frmBL.bSent=bSent;
			frmBL.SystemID=SystemID;
			frmBL.ResType=ResType;
			frmBL.MessageType=MessageType;
			frmBL.SCNNo=SCNNO;
			frmBL.OBLNo=OBLNo;
			if (sJobNo=="")
				frmBL.SetNewMode();
			else
				frmBL.SetEditMode();
			frmBL.sUser = sUser;
			Form frmBase=frmBL;
			clsStd.OpenMDILayer2(this,ref frmBase);
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Do you want to exit?", "eManifest Enterprise", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes) Close();
		}

		/// <summary>
		/// Also handles clicks on the picture box placed over the Duplicate button. Nothing happens
		/// when no row is active.
		/// </summary>
		private void btnDuplicate_Click(object sender, System.EventArgs e)
		{
			uRow = this.ugOBLList.ActiveRow;
			if (uRow!=null)
			{
				string sJobNo=uRow.Cells["Job_No"].Value.ToString().Trim();
				frmDuplicateOBL frmLoad = new frmDuplicateOBL();
				frmLoad.sql.SetConnection=sql.GetConnection;
				frmLoad.refsql.SetConnection=refsql.GetConnection;
				frmLoad.sUser = sUser;
				frmLoad.sOldJobNo=sJobNo;
				frmLoad.SystemID=SystemID;
				frmLoad.MessageType=uRow.Cells["MessageType"].Value.ToString().Trim();
				// Modal, so the reload below runs only after the duplicate dialog closes.
				frmLoad.ShowDialog();  
				LoadGrid();
			}
		}

		/// <summary>
		/// Runs when the grid binds to OBLList. AllowUpdate and Edit clicks are turned on, but
		/// every column is then disabled except Select, which leaves the tick box as the only
		/// editable cell.
		/// </summary>
		private void ugOBLList_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			try
			{
				this.ugOBLList.DisplayLayout.AutoFitColumns =true;
				this.ugOBLList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
				this.ugOBLList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;

				this.ugOBLList.DisplayLayout.Override.RowAlternateAppearance.BackColor=Color.WhiteSmoke;
				this.ugOBLList.DisplayLayout.Override.RowPreviewAppearance.BackColor=Color.LightGreen;
				this.ugOBLList.DisplayLayout.Appearance.BackColor=Color.White;
				this.ugOBLList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
				this.ugOBLList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
				this.ugOBLList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
				this.ugOBLList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
				this.ugOBLList.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.None;
				this.ugOBLList.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
				this.ugOBLList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
				this.ugOBLList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
				this.ugOBLList.DisplayLayout.Override.HeaderClickAction=Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
				this.ugOBLList.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
				// Cleared so that rebinding does not pile up value lists from earlier layouts.
				this.ugOBLList.DisplayLayout.ValueLists.Clear();

				// Each column name must exist in OBLList; a missing one throws, and the catch ends
				// the setup there, so the settings after it are skipped.
				e.Layout.Bands[0].Columns["Agent_Code"].Hidden=true;
				e.Layout.Bands[0].Columns["Send_Status"].Hidden=true;
				e.Layout.Bands[0].Columns["ETA"].Hidden=true;

				e.Layout.Bands[0].Columns["Job_No"].Header.Caption="Job No";
				e.Layout.Bands[0].Columns["Decl_Type"].Header.Caption="Declaration Type";
				e.Layout.Bands[0].Columns["SCN_No"].Header.Caption="SCN No";
				e.Layout.Bands[0].Columns["Vessel_ID"].Header.Caption="Vessel ID";
				e.Layout.Bands[0].Columns["Vessel_Name"].Header.Caption="Vessel Name";
				e.Layout.Bands[0].Columns["Ocean_BL"].Header.Caption="Ocean BL";
				e.Layout.Bands[0].Columns["Voy_No"].Header.Caption="Voyage No";
				e.Layout.Bands[0].Columns["Create_Date"].Header.Caption="Open Date";
				e.Layout.Bands[0].Columns["Create_Date"].Format="dd/MM/yyyy HH:mm";
				e.Layout.Bands[0].Columns["RES_TYPE"].Header.Caption="Status";
				e.Layout.Bands[0].Columns["Complete"].Header.Caption="Complete";
				e.Layout.Bands[0].Columns["Complete"].CellAppearance.TextHAlign=Infragistics.Win.HAlign.Center;
			
				//ValueList
				e.Layout.Bands[0].Columns["MessageType"].ValueList=ValueListSetting.GetEManifestMsgTypeValueList();
				e.Layout.Bands[0].Columns["Send_Status"].ValueList=ValueListSetting.GetJobSendStatusValueList();
				e.Layout.Bands[0].Columns["Complete"].ValueList=ValueListSetting.GetEManifestIsCompleteValueList();
				e.Layout.Bands[0].Columns["Decl_Type"].ValueList=ValueListSetting.GetEManifestDeclTypeValueList();
				e.Layout.Bands[0].Columns["RES_TYPE"].ValueList=ValueListSetting.GetDeclarationListingValueList();

				//Width
				e.Layout.Bands[0].Columns["Job_No"].Width=100;
				e.Layout.Bands[0].Columns["Decl_Type"].Width=130;
				e.Layout.Bands[0].Columns["MessageType"].Width=130;
				e.Layout.Bands[0].Columns["SCN_No"].Width=70;
				e.Layout.Bands[0].Columns["Vessel_ID"].Width=70;
				e.Layout.Bands[0].Columns["Vessel_Name"].Width=120;
				e.Layout.Bands[0].Columns["Ocean_BL"].Width=130;
				e.Layout.Bands[0].Columns["Voy_No"].Width=70;
				e.Layout.Bands[0].Columns["Create_Date"].Width=130;
				e.Layout.Bands[0].Columns["RES_TYPE"].Width=80;
				e.Layout.Bands[0].Columns["Complete"].Width=70;

				//Amendment columns
				e.Layout.Bands[0].Columns["AmendStatus"].ValueList=ValueListSetting.GetJobSendStatusValueList();
				e.Layout.Bands[0].Columns["AmendStatus"].Header.Caption="Amend Status";
				e.Layout.Bands[0].Columns["AmendType"].Header.Caption="Amendment";
				e.Layout.Bands[0].Columns["Voy_No"].Header.Caption="Voy.No";				
				e.Layout.Bands[0].Columns["AmendStatus"].Width=100;
				e.Layout.Bands[0].Columns["AmendType"].Width=90;
				e.Layout.Bands[0].Columns["AmendType"].ValueList=ValueListSetting.GetEManifestAmendTypeList();
				// MessageType stays in the row although hidden, because Edit and Duplicate read it
				// from the cell.
				e.Layout.Bands[0].Columns["MessageType"].Hidden=true;

				// Disables all columns first; the lines below then re-enable only Select and move
				// it to the leftmost position.
				for (int i=0;i<ugOBLList.DisplayLayout.Bands[0].Columns.Count;i++)
				{
					ugOBLList.DisplayLayout.Bands[0].Columns[i].CellActivation=Activation.Disabled;
				}
                ugOBLList.DisplayLayout.Bands[0].Columns["Select"].Hidden = false;

                ugOBLList.DisplayLayout.Bands[0].Columns["Select"].Header.Caption = "Select";
                ugOBLList.DisplayLayout.Bands[0].Columns["Select"].Header.VisiblePosition = 0;
                ugOBLList.DisplayLayout.Bands[0].Columns["Select"].CellActivation = Activation.AllowEdit;
                ugOBLList.DisplayLayout.Bands[0].Columns["Select"].Width = 50;
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// A double click opens the row made active by the first click; if no row is active,
		/// btnEdit_Click returns without doing anything.
		/// </summary>
		private void ugOBLList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Clicks == 2) btnEdit_Click(sender, e);
		}

		/// <summary>
		/// Opens the active row in frmOBL. The response type decides whether the job counts as
		/// sent, and an error response asks for confirmation first.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			bool bSent=false;
			uRow = this.ugOBLList.ActiveRow;
			string JobNo,ResType;
			
			if (uRow==null) return;

			JobNo = uRow.Cells["Job_No"].Value.ToString().Trim();
			ResType= uRow.Cells["RES_TYPE"].Value.ToString().Trim();

			// 01P, TTT and 963 open the job as unsent and editable; any other code, such as 01S,
			// passes bSent=true.
			if (ResType.Equals("01P") || ResType.Equals("TTT") || ResType.Equals("963")) 
				bSent=false; 
			else 
				bSent=true;

			// 963 is the Customs error code; answering No leaves the form without opening
			// anything.
			if (ResType=="963")
			{
				if (MessageBox.Show("This job has received Customs Error.\nAre you sure you want to do error correction for this job?", "Reset Error Job", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return ;
			}
			
			OpenFrmOBL(JobNo,bSent,ResType,uRow.Cells["MessageType"].Value.ToString().Trim(),uRow.Cells["scn_no"].Value.ToString().Trim(),uRow.Cells["Ocean_BL"].Value.ToString().Trim());

		}

		/// <summary>
		/// Looks the job up by primary key in MASTERJOB, so that table needs its key set for Find
		/// to work. Any Send_Status other than "P" counts as sent. A job missing from the table
		/// returns false and is treated as deletable.
		/// </summary>
		private bool CheckSentJob(string JobNo)
		{
			bool IsSentJob=false;
			object[] aValues = new object[1];
			aValues[0]=JobNo;

			DataRow row=sql.dsUser.Tables["MASTERJOB"].Rows.Find(aValues);
			if (row!=null)
			{
				if(!row["Send_Status"].ToString().Equals("P"))
				{
					IsSentJob=true;
				}
				else
				{
					IsSentJob=false;
				}
			}
			return IsSentJob;
		}

		private void cmbDate_CheckedChanged(object sender, System.EventArgs e)
		{
			chkDate.Checked=gbDate.Enabled;
		}

		/// <summary>
		/// Counts the ticked rows for the prompt, lets DelRecord do the work, then reloads the
		/// default listing even when the user answered No.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataRow[] rows;
				// "Select=true" counts ticked rows in the DataTable. DelRecord walks the grid rows
				// instead, so the two agree only while the grid is bound to this same table.
				rows=sql.dsUser.Tables["OBLList"].Select("Select=true");
				if (!rows.Length.Equals(0))
				{
					if (MessageBox.Show("Do you want to delete this " + rows.Length.ToString() + " Job(s)?", "eManifest Enterprise", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
					{
						if (DelRecord()) 
						{
							// deleteMsg was just set by DelRecord and tells apart jobs that were
							// deleted and sent jobs that were skipped.
							MessageBox.Show(deleteMsg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				else
				{
					MessageBox.Show("Please select at least 1 record to delete.", "Information");
					return;
				}
				LoadGrid();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
			}
		}

		/// <summary>
		/// Result text of the last DelRecord run; it is kept between calls and only overwritten
		/// when DelRecord reaches its end.
		/// </summary>
		string deleteMsg = "";
		/// <summary>
		/// Walks the grid rows, skips ticked jobs that CheckSentJob reports as sent, and asks the
		/// database layer to delete the rest. A failed delete returns false at once, after earlier
		/// rows in the loop may already be gone, and deleteMsg is then left unchanged.
		/// </summary>
		private bool DelRecord()
		{
			string strJobNos = "";
			int sentCount = 0;
			int deleted = 0;

			try
			{
				uRow=ugOBLList.ActiveRow;
				foreach (UltraGridRow row in this.ugOBLList.Rows)
				{
					// The cell holds a real boolean because LoadGrid and Find clear every Select
					// after binding.
					if (row.Cells["Select"].Value.Equals(true))
					{
						uRow = row;
						if (uRow!=null)
						{
							if (CheckSentJob(uRow.Cells["Job_No"].Value.ToString().Trim()))
							{
								strJobNos += uRow.Cells["Job_No"].Value.ToString().Trim() + ", ";
								sentCount++;
							}
							else
							{
								deleted++;
								// oblxml is one shared object; its job and response fields are
								// overwritten for each row before the delete call.
								oblxml.JobInfo.JobNo=uRow.Cells["Job_No"].Value.ToString().Trim();

								oblxml.Resp.SysID="EME";
								oblxml.Resp.DocID="OBL";
								oblxml.Resp.ResType="01P";
								oblxml.Resp.ResCounter=1;
								oblxml.Resp.SendCode = uRow.Cells["Job_No"].Value.ToString().Trim();

								if (!sql.UpdateMASTERJOBFILE_DELETE("DELETE",oblxml))
									return false;
							}
						}
					}
				}
				if (!strJobNos.Equals(""))
				{
					// Drops the trailing ", ": sent jobs J1 and J2 collect as "J1, J2, " and
					// become "J1, J2".
					strJobNos = strJobNos.Remove(strJobNos.Length - 2);
					deleteMsg = "Delete Successfully!\n(" + sentCount.ToString() + " sent job cannot be deleted: " + strJobNos + ")";
				}
				else
					deleteMsg = "Delete Successfully!";

				// When every ticked job was sent, this replaces the success text, so the user sees
				// that nothing was deleted.
				if (deleted == 0)
				{
					deleteMsg = "No job deleted!\n(" + sentCount.ToString() + " sent job cannot be deleted: " + strJobNos + ")";
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
				return false;
			}
		}
		
		/// <summary>
		/// Each chosen filter adds a fragment ending in " AND "; the last four characters are
		/// trimmed off and the remainder is appended to the fixed Manifest and DOC_ID conditions.
		/// </summary>
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			string Q="";
			string strText="";
			if (chkDate.Checked)
			{
				if (mOpenDateFr.Value > mOpenDateTo.Value)  
					MessageBox.Show("Invalid Date Range !","Information",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}

			StringBuilder strQuery = new StringBuilder();
			// Because cmbStatus lets the user type, any text other than these five labels adds no
			// status filter and works like All.
			if (cmbStatus.Text.Equals("Sent")) strQuery.Append("r.RES_TYPE IN ('01S') AND ");
			if (cmbStatus.Text.Equals("New")) strQuery.Append("r.RES_TYPE IN ('01P') AND ");
			if (cmbStatus.Text.Equals("Queue")) strQuery.Append("r.RES_TYPE IN ('01G') AND ");
			if (cmbStatus.Text.Equals("Error")) strQuery.Append("r.RES_TYPE IN ('TTT','963') AND ");
			if (cmbStatus.Text.Equals("All")) strQuery.Append("");
			// Doubling quotes keeps typed text inside its SQL literal, so O'NEIL becomes
			// 'O''NEIL'.
			if (!txtJobNo.Text.Equals("")) strQuery.Append(" b.Job_No= '"+txtJobNo.Text.Replace("'","''")+"'"+" " +" AND ");
			if (!txtSCNNo.Text.Equals("")) strQuery.Append(" b.SCN_No='"+txtSCNNo.Text.Replace("'","''")+"'" + " AND ");
			if (!txtOCBLNo.Text.Equals("")) strQuery.Append(" b.Ocean_BL='"+txtOCBLNo.Text.Replace("'","''")+"'" + " AND ");
			if (!txtVslID.Text.Equals("")) strQuery.Append(" b.Vessel_ID = '"+txtVslID.Text.Replace("'","''")+"'" + " AND ");
			// This range only applies while chkDate is ticked; its dates are formatted with
			// slashes, unlike the dashed format in GetOneWeekRecord.
			if (chkDate.Checked) strQuery.Append(" R.CREATE_DATE>='" + mOpenDateFr.Value.ToString("yyyy/MM/dd") + " 00:00:00' and R.CREATE_DATE<='" + mOpenDateTo.Value.ToString("yyyy/MM/dd") + " 23:59:59' AND ");

			Q = strQuery.ToString();

			if (!Q.Equals(""))
			{
				// Removes the final "AND ", which leaves a trailing space. For status New alone,
				// "r.RES_TYPE IN ('01P') AND " becomes "r.RES_TYPE IN ('01P') ".
				Q = Q.Substring(0,Q.Length - 4);
				strText=" where b.Manifest='M' AND r.DOC_ID = 'OBL' AND " + Q;
			}
			else
				strText=" where b.Manifest = 'M' AND r.DOC_ID = 'OBL' ";

			if (sql.OpenOBLList(strText))
			{
				if (!sql.dsUser.Tables["OBLList"].Columns.Contains("Select"))
					sql.dsUser.Tables["OBLList"].Columns.Add("Select",typeof(bool));
				ugOBLList.DataSource=sql.dsUser.Tables["OBLList"];
				ugOBLList.DataBind();
				// Clears the ticks so that DelRecord's Equals(true) test and the Select=true
				// filter see booleans and not DBNull.
				deSelectAll();
			}
		}

		private void chkDate_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkDate.Checked)
				gbDate.Enabled=true;
			else
				gbDate.Enabled=false;
		}

		/// <summary>
		/// Runs each time the form regains focus, including the return from frmOBL, and replaces
		/// any Find result with the last-week listing.
		/// </summary>
		private void frmOBLListing_Activated(object sender, System.EventArgs e)
		{
			if (NoListing!="1")  LoadGrid();
		}
		
		/// <summary>
		/// Each load runs regardless of earlier failures; a failure only shows that loader's error
		/// message. The sql loads fill sql.dsUser with the REFERENCE, SCNLIST and MASTERJOB tables
		/// that the lookups and CheckSentJob read.
		/// </summary>
		private void OpenRefTable()
		{
			if (!sql.OpenReference("")) MessageBox.Show(sql.GetErrorMsg);
			if (!refsql.OpenDeclType(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenPort(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenDeclType(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenCustomStation(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenTrader(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenOrgType(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenPackage(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenCargoClass(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenPaymentType(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenUnit(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenGWeightUnit(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenTariff(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenConSize(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenConType(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenConStatus(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenMoveStatus(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenSealParty(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenTrdContact(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenCountry(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenSCN(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenVesselID(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenPortOpr(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!sql.OpenSCN("")) MessageBox.Show(sql.GetErrorMsg);
			if (!sql.OpenSCNNO("")) MessageBox.Show(sql.GetErrorMsg);
			if (!sql.OpenSCNList("")) MessageBox.Show(sql.GetErrorMsg);
			if (!sql.OpenSCNTrader("")) MessageBox.Show(sql.GetErrorMsg);
			if (!sql.OpenSA("")) MessageBox.Show(sql.GetErrorMsg);
			if (!sql.OpenMASTERJOB("")) MessageBox.Show(sql.GetErrorMsg);
			if (!refsql.OpenUNDGCode(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenIMOClass(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
		}

		/// <summary>
		/// Shows one lookup dialog for nOption 1 to 4: job, ocean BL, vessel or SCN. The first
		/// column of the chosen row is written into the matching text box.
		/// </summary>
		private void LookUpForm(int nOption)
		{
			// The pieces join into one comma list of seven names, Job_No through SCN_No, one for
			// each of the seven widths given below.
			string jobColumns = "Job_No,ETA"+","+"Code,Name"+","+"Ocean_BL"+","+"Vessel_ID"+","+"SCN_No";
			// Same columns with Ocean_BL first, so sSelected[0] returns the BL number instead of
			// the job number.
			string oblColumns = "Ocean_BL"+","+"Job_No,ETA"+","+"Code,Name"+","+"Vessel_ID"+","+"SCN_No";
			string jobHeaders = "Job No,ETA"+","+"Code,Name"+","+"Ocean BL"+","+"Vessel ID"+","+"SCN No";
			string oblHeaders = "Ocean BL"+","+"Job No,ETA"+","+"Code,Name"+","+"Vessel ID"+","+"SCN No";
			
			//Vessel ID
			string vesselColumns = "VSL_ID,VSL_DESC,VSL_TYPE,DESCRIPTION,VSL_NAT,VSL_PORT";
			string vesselHeaders = "Vessel ID,Description,Ship Type,Ship Type Desc ,Nationality, Reg Port";
			//SCN
			string scnColumns = "SCN_NO,JOB_NO,MANIFEST,VESSELID,VESSELNAME,VOYAGE_NO,ETA,ETD,PORT_OPERATOR,PORT_OPERATORDESC";
			string scnHeaders = "SCN NO,Job No,Manifest,Vessel ID,Vessel Name,Voyage No,ETA,ETD,Port Operator,Port Operator Desc";
			
			ra.StandardUI.frmLookup frmLU = new ra.StandardUI.frmLookup();				

			switch (nOption)
			{
				case 1:
					frmLU.FillList("Lookup Job No",sql.dsUser.Tables["REFERENCE"],"",jobColumns,jobHeaders,"70,150,70,70,70,70,70",",");
					break;
				case 2:
					frmLU.FillList("Lookup Ocean BL No",sql.dsUser.Tables["REFERENCE"],"",oblColumns,oblHeaders,"70,70,150,70,70,70,70",",");
					break;
				case 3:
					frmLU.FillList("Vessel ID",dsRef.Tables["VESSELID"],"",vesselColumns,vesselHeaders,"60,160,60,60,60",",");
					break;
				case 4:
					frmLU.FillList("Ship Call No",sql.dsUser.Tables["SCNLIST"],"",scnColumns,scnHeaders,"70,70,70,70,70,70,70,70,70,70",",");	
					break;                
			}

			frmLU.ShowDialog();
			// bSelect is false when the dialog is closed without a choice, and the text boxes then
			// stay as they were.
			if (frmLU.bSelect)
			{
				switch (nOption)
				{
					case 1:
						this.txtJobNo.Text = frmLU.sSelected[0];
						break;
					case 2:
						this.txtOCBLNo.Text = frmLU.sSelected[0];
						break;
					case 3:
						this.txtVslID.Text = frmLU.sSelected[0];
						break;
					case 4:
						this.txtSCNNo.Text = frmLU.sSelected[0];
						break;
				}
			}
		}

		private void btnJobNo_Click(object sender, System.EventArgs e)
		{
			LookUpForm(1);
		}

		private void btnOBL_Click(object sender, System.EventArgs e)
		{
			LookUpForm(2);
		}

		private void btnVID_Click(object sender, System.EventArgs e)
		{
			LookUpForm(3);
		}

		/// <summary>
		/// With UseSCNXml set to "1", SCN numbers come from SCN.xml in the working directory; any
		/// other value uses the SCNLIST table through LookUpForm.
		/// </summary>
		private void btnSCN_Click(object sender, System.EventArgs e)
		{
			if (UseSCNXml!="1")
			{
				LookUpForm(4);
			}
			else
			{
				ra.StandardUI.frmLookup frmLU = new ra.StandardUI.frmLookup();
				dsXml = new DataSet();
				// FileShare.ReadWrite lets the file be opened while another process has it open
				// for writing.
				FileStream fsIn1 = new FileStream("SCN.xml",FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
				try
				{
					// DTDs are ignored and no resolver is set, so no external entities are fetched
					// while the file is read.
					using (System.Xml.XmlReader xmlIn = System.Xml.XmlReader.Create(fsIn1, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }))
						dsXml.ReadXml(xmlIn);
				}
				finally
				{
					// Closed in finally so the handle is released even when parsing throws.
					fsIn1.Close();
				}
				// Expects the XML to produce a table named SCNINFO with these six columns.
				frmLU.FillList("Ship Call No",dsXml.Tables["SCNINFO"],"","SCN_NO,VSL_ID,VSL_NAME,VOYNO,ETA,ETD","SCN NO,Vessel ID,Vessel Name,Voyage No,ETA,ETD","70,70,70,70,70,70",",");
				frmLU.ShowDialog();
				if (frmLU.bSelect)
				{
					this.txtSCNNo.Text = frmLU.sSelected[0].Trim();
				}
			}
		}

		private void frmOBLListing_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Without the NoListing key the default "0" stays, and the form lists records on load and
		/// on activation.
		/// </summary>
		private void CheckListing()
		{
			if (System.Configuration.ConfigurationManager.AppSettings["NoListing"]!=null)
				NoListing=System.Configuration.ConfigurationManager.AppSettings["NoListing"];
		}

		/// <summary>
		/// Captions for the buttons that the designer leaves without text or image.
		/// </summary>
		private void SetUI()
		{
			btnNew.Text="New";
			btnEdit.Text="Edit";
			btnDelete.Text="Delete";
			btnExit.Text="Exit";
			btnFind.Text="Find";
		}

        /// <summary>
        /// Works on the DataTable; the bound grid shows the change. Returns quietly if OBLList has
        /// not been loaded yet.
        /// </summary>
        private void deSelectAll()
        {
            if (!sql.dsUser.Tables.Contains("OBLList")) return;
            foreach (DataRow row in sql.dsUser.Tables["OBLList"].Rows)
            {
                row["Select"] = false;
            }
        }
        /// <summary>
        /// Ticks every loaded row, so a following Delete covers the whole listing.
        /// </summary>
        private void SelectAll()
        {
            if (!sql.dsUser.Tables.Contains("OBLList")) return;
            foreach (DataRow row in sql.dsUser.Tables["OBLList"].Rows)
            {
                row["Select"] = true;
            }
        }
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll();
        }
        private void btnDeSelectAll_Click(object sender, EventArgs e)
        {
            deSelectAll();
        }
	}
}
