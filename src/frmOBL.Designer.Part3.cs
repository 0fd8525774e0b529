/*
 * Sets position, size, input limits, colours and event handlers for the cargo, dangerous-goods,
 * vehicle and container controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;

namespace SolvoRio.eManifest.OceanBL
{
    public partial class frmOBL : System.Windows.Forms.Form
    {
        /// <summary>
        /// Expects the control fields to exist already, because it sets their properties without
        /// creating them.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOBL));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            cmbGrossUnit.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbGrossUnit.DisplayMember = "";
            this.cmbGrossUnit.Location = new System.Drawing.Point(644, 14);
            this.cmbGrossUnit.Name = "cmbGrossUnit";
            this.cmbGrossUnit.Size = new System.Drawing.Size(55, 21);
            this.cmbGrossUnit.TabIndex = 6;
            this.cmbGrossUnit.ValueMember = "";
            this.cmbGrossUnit.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbGrossUnit_InitializeLayout);
            this.cmbGrossUnit.TextChanged += new System.EventHandler(this.CommonCombo_TextChanged);
            this.cmbGrossUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(439, 85);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(82, 20);
            this.label35.TabIndex = 285;
            this.label35.Text = "Payment Type";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label35.Visible = false;
            // 
            // btnHS
            // 
            this.btnHS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnHS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHS.Image = ((System.Drawing.Image)(resources.GetObject("btnHS.Image")));
            this.btnHS.Location = new System.Drawing.Point(400, 14);
            this.btnHS.Name = "btnHS";
            this.btnHS.Size = new System.Drawing.Size(20, 20);
            this.btnHS.TabIndex = 4;
            this.btnHS.UseVisualStyleBackColor = false;
            this.btnHS.Click += new System.EventHandler(this.btnHS_Click);
            // 
            // cmbPayType
            // 
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbPayType.Appearance = appearance15;
            this.cmbPayType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            cmbPayType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            cmbPayType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbPayType.DisplayMember = "";
            this.cmbPayType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbPayType.Location = new System.Drawing.Point(527, 85);
            this.cmbPayType.Name = "cmbPayType";
            this.cmbPayType.Size = new System.Drawing.Size(127, 21);
            this.cmbPayType.TabIndex = 4;
            this.cmbPayType.ValueMember = "";
            this.cmbPayType.Visible = false;
            this.cmbPayType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbPayType_InitializeLayout);
            this.cmbPayType.TextChanged += new System.EventHandler(this.CommonCombo_TextChanged);
            this.cmbPayType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // btnGross
            // 
            this.btnGross.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGross.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGross.Image = ((System.Drawing.Image)(resources.GetObject("btnGross.Image")));
            this.btnGross.Location = new System.Drawing.Point(704, 13);
            this.btnGross.Name = "btnGross";
            this.btnGross.Size = new System.Drawing.Size(20, 20);
            this.btnGross.TabIndex = 7;
            this.btnGross.UseVisualStyleBackColor = false;
            this.btnGross.Click += new System.EventHandler(this.btnGross_Click);
            // 
            // btnMatricsUnit
            // 
            this.btnMatricsUnit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMatricsUnit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMatricsUnit.Image = ((System.Drawing.Image)(resources.GetObject("btnMatricsUnit.Image")));
            this.btnMatricsUnit.Location = new System.Drawing.Point(704, 37);
            this.btnMatricsUnit.Name = "btnMatricsUnit";
            this.btnMatricsUnit.Size = new System.Drawing.Size(20, 20);
            this.btnMatricsUnit.TabIndex = 10;
            this.btnMatricsUnit.UseVisualStyleBackColor = false;
            this.btnMatricsUnit.Click += new System.EventHandler(this.btnMatricsUnit_Click);
            // 
            // btnMeasure
            // 
            this.btnMeasure.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMeasure.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMeasure.Image = ((System.Drawing.Image)(resources.GetObject("btnMeasure.Image")));
            this.btnMeasure.Location = new System.Drawing.Point(704, 61);
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.Size = new System.Drawing.Size(20, 20);
            this.btnMeasure.TabIndex = 13;
            this.btnMeasure.UseVisualStyleBackColor = false;
            this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(193, 12);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(95, 20);
            this.label43.TabIndex = 154;
            this.label43.Text = "Harmonised Code";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCargoClass
            // 
            this.btnCargoClass.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCargoClass.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCargoClass.Image = ((System.Drawing.Image)(resources.GetObject("btnCargoClass.Image")));
            this.btnCargoClass.Location = new System.Drawing.Point(163, 14);
            this.btnCargoClass.Name = "btnCargoClass";
            this.btnCargoClass.Size = new System.Drawing.Size(20, 20);
            this.btnCargoClass.TabIndex = 1;
            this.btnCargoClass.UseVisualStyleBackColor = false;
            this.btnCargoClass.Click += new System.EventHandler(this.btnCargoClass_Click);
            // 
            // cmbCargoClass
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbCargoClass.Appearance = appearance7;
            this.cmbCargoClass.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            cmbCargoClass.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            cmbCargoClass.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbCargoClass.DisplayMember = "";
            this.cmbCargoClass.Location = new System.Drawing.Point(102, 13);
            this.cmbCargoClass.Name = "cmbCargoClass";
            this.cmbCargoClass.Size = new System.Drawing.Size(57, 21);
            this.cmbCargoClass.TabIndex = 0;
            this.cmbCargoClass.ValueMember = "";
            this.cmbCargoClass.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbCargoClass_InitializeLayout);
            this.cmbCargoClass.TextChanged += new System.EventHandler(this.cmbCargoClass_TextChanged);
            this.cmbCargoClass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // txtCargoDesc1
            // 
            this.txtCargoDesc1.AcceptsReturn = true;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtCargoDesc1.Appearance = appearance2;
            this.txtCargoDesc1.AutoSize = true;
            this.txtCargoDesc1.Location = new System.Drawing.Point(102, 36);
            this.txtCargoDesc1.MaxLength = 0;
            this.txtCargoDesc1.Multiline = true;
            this.txtCargoDesc1.Name = "txtCargoDesc1";
            this.txtCargoDesc1.Size = new System.Drawing.Size(321, 45);
            this.txtCargoDesc1.TabIndex = 2;
            this.txtCargoDesc1.ValueChanged += new System.EventHandler(this.txtCargoDesc1_ValueChanged);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(-2, 32);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(97, 26);
            this.label34.TabIndex = 298;
            this.label34.Text = "Goods Description";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(421, 61);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(84, 20);
            this.label37.TabIndex = 281;
            this.label37.Text = "Measurement";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(421, 37);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(84, 20);
            this.label38.TabIndex = 279;
            this.label38.Text = "Matrics Freight";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(421, 13);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(84, 20);
            this.label39.TabIndex = 277;
            this.label39.Text = "Gross Weight";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(25, 13);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(72, 20);
            this.label40.TabIndex = 276;
            this.label40.Text = "Cargo Class";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uGrossWght
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.uGrossWght.Appearance = appearance4;
            this.uGrossWght.Location = new System.Drawing.Point(511, 14);
            this.uGrossWght.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uGrossWght.MaskInput = "nnnnnnnnnnnnnn.nnnn";
            this.uGrossWght.MaxValue = ((long)(99999999999999));
            this.uGrossWght.MinValue = 0;
            this.uGrossWght.Name = "uGrossWght";
            this.uGrossWght.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uGrossWght.Size = new System.Drawing.Size(127, 21);
            this.uGrossWght.TabIndex = 5;
            this.uGrossWght.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // uMatrics
            // 
            this.uMatrics.Location = new System.Drawing.Point(511, 38);
            this.uMatrics.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uMatrics.MaskInput = "nnnnnnnnnnnnnn.nnnn";
            this.uMatrics.MaxValue = ((long)(99999999999999));
            this.uMatrics.MinValue = 0;
            this.uMatrics.Name = "uMatrics";
            this.uMatrics.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uMatrics.Size = new System.Drawing.Size(127, 21);
            this.uMatrics.TabIndex = 8;
            this.uMatrics.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // uMeasurement
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.uMeasurement.Appearance = appearance6;
            this.uMeasurement.Location = new System.Drawing.Point(511, 62);
            this.uMeasurement.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uMeasurement.MaskInput = "nnnnnnnnnnnnnn.nnnn";
            this.uMeasurement.MaxValue = ((long)(99999999999999));
            this.uMeasurement.MinValue = 0;
            this.uMeasurement.Name = "uMeasurement";
            this.uMeasurement.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uMeasurement.Size = new System.Drawing.Size(127, 21);
            this.uMeasurement.TabIndex = 11;
            this.uMeasurement.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // lblCargoClass
            // 
            this.lblCargoClass.Location = new System.Drawing.Point(9, 36);
            this.lblCargoClass.Name = "lblCargoClass";
            this.lblCargoClass.Size = new System.Drawing.Size(191, 20);
            this.lblCargoClass.TabIndex = 332;
            this.lblCargoClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCargoClass.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.txtExtraDesc);
            this.tabPage2.Controls.Add(this.label94);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(745, 78);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Extra Desciption";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtExtraDesc
            // 
            this.txtExtraDesc.AcceptsReturn = true;
            appearance3.BackColor = System.Drawing.Color.White;
            this.txtExtraDesc.Appearance = appearance3;
            this.txtExtraDesc.AutoSize = true;
            this.txtExtraDesc.Location = new System.Drawing.Point(98, 6);
            this.txtExtraDesc.MaxLength = 0;
            this.txtExtraDesc.Multiline = true;
            this.txtExtraDesc.Name = "txtExtraDesc";
            this.txtExtraDesc.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExtraDesc.Size = new System.Drawing.Size(638, 67);
            this.txtExtraDesc.TabIndex = 299;
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(3, 7);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(88, 26);
            this.label94.TabIndex = 300;
            this.label94.Text = "Extra Description";
            this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblModeCargo
            // 
            this.lblModeCargo.BackColor = System.Drawing.Color.Beige;
            this.lblModeCargo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeCargo.Location = new System.Drawing.Point(707, 0);
            this.lblModeCargo.Name = "lblModeCargo";
            this.lblModeCargo.Size = new System.Drawing.Size(45, 20);
            this.lblModeCargo.TabIndex = 335;
            this.lblModeCargo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblModeCargo.Visible = false;
            // 
            // gbPack
            // 
            this.gbPack.Controls.Add(this.lblPackType);
            this.gbPack.Controls.Add(this.cmbPackType);
            this.gbPack.Controls.Add(this.uItemQty);
            this.gbPack.Controls.Add(this.label41);
            this.gbPack.Controls.Add(this.label42);
            this.gbPack.Controls.Add(this.btnPackType);
            this.gbPack.Controls.Add(this.txtCargoDesc2);
            this.gbPack.Location = new System.Drawing.Point(12, 0);
            this.gbPack.Name = "gbPack";
            this.gbPack.Size = new System.Drawing.Size(356, 92);
            this.gbPack.TabIndex = 16;
            this.gbPack.TabStop = false;
            this.gbPack.Text = "Packaging";
            // 
            // lblPackType
            // 
            this.lblPackType.Location = new System.Drawing.Point(174, 45);
            this.lblPackType.Name = "lblPackType";
            this.lblPackType.Size = new System.Drawing.Size(176, 37);
            this.lblPackType.TabIndex = 333;
            this.lblPackType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPackType
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbPackType.Appearance = appearance8;
            this.cmbPackType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            cmbPackType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            cmbPackType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbPackType.DisplayMember = "";
            this.cmbPackType.Location = new System.Drawing.Point(102, 47);
            this.cmbPackType.Name = "cmbPackType";
            this.cmbPackType.Size = new System.Drawing.Size(45, 21);
            this.cmbPackType.TabIndex = 1;
            this.cmbPackType.ValueMember = "";
            this.cmbPackType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbPackType_InitializeLayout);
            this.cmbPackType.TextChanged += new System.EventHandler(this.cmbPackType_TextChanged);
            this.cmbPackType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // uItemQty
            // 
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            this.uItemQty.Appearance = appearance9;
            this.uItemQty.Location = new System.Drawing.Point(102, 23);
            this.uItemQty.MaxValue = 99999999;
            this.uItemQty.Name = "uItemQty";
            this.uItemQty.PromptChar = ' ';
            this.uItemQty.Size = new System.Drawing.Size(69, 21);
            this.uItemQty.TabIndex = 0;
            this.uItemQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(9, 49);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(88, 20);
            this.label41.TabIndex = 267;
            this.label41.Text = "Package Type";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(25, 27);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(72, 20);
            this.label42.TabIndex = 265;
            this.label42.Text = "Packages No";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPackType
            // 
            this.btnPackType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPackType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPackType.Image = ((System.Drawing.Image)(resources.GetObject("btnPackType.Image")));
            this.btnPackType.Location = new System.Drawing.Point(151, 48);
            this.btnPackType.Name = "btnPackType";
            this.btnPackType.Size = new System.Drawing.Size(20, 20);
            this.btnPackType.TabIndex = 2;
            this.btnPackType.UseVisualStyleBackColor = false;
            this.btnPackType.Click += new System.EventHandler(this.btnPackType_Click);
            // 
            // txtCargoDesc2
            // 
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.txtCargoDesc2.Appearance = appearance10;
            this.txtCargoDesc2.AutoSize = true;
            this.txtCargoDesc2.Location = new System.Drawing.Point(258, 19);
            this.txtCargoDesc2.MaxLength = 70;
            this.txtCargoDesc2.Name = "txtCargoDesc2";
            this.txtCargoDesc2.Size = new System.Drawing.Size(29, 21);
            this.txtCargoDesc2.TabIndex = 3;
            this.txtCargoDesc2.Visible = false;
            this.txtCargoDesc2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // gbMark
            // 
            this.gbMark.Controls.Add(this.txtMarking);
            this.gbMark.Location = new System.Drawing.Point(374, 0);
            this.gbMark.Name = "gbMark";
            this.gbMark.Size = new System.Drawing.Size(327, 92);
            this.gbMark.TabIndex = 17;
            this.gbMark.TabStop = false;
            this.gbMark.Text = "Marking And Nos [maximum 350 characters]";
            // 
            // txtMarking
            // 
            this.txtMarking.AcceptsReturn = true;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtMarking.Appearance = appearance11;
            this.txtMarking.AutoSize = true;
            this.txtMarking.Location = new System.Drawing.Point(6, 17);
            this.txtMarking.MaxLength = 350;
            this.txtMarking.Multiline = true;
            this.txtMarking.Name = "txtMarking";
            this.txtMarking.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMarking.Size = new System.Drawing.Size(315, 68);
            this.txtMarking.TabIndex = 5;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.pnDG);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(765, 208);
            // 
            // pnDG
            // 
            this.pnDG.Controls.Add(this.chkDG);
            this.pnDG.Controls.Add(this.gbDG);
            this.pnDG.Location = new System.Drawing.Point(14, 3);
            this.pnDG.Name = "pnDG";
            this.pnDG.Size = new System.Drawing.Size(629, 183);
            this.pnDG.TabIndex = 295;
            // 
            // chkDG
            // 
            this.chkDG.AutoSize = true;
            this.chkDG.Location = new System.Drawing.Point(35, 6);
            this.chkDG.Name = "chkDG";
            this.chkDG.Size = new System.Drawing.Size(42, 17);
            this.chkDG.TabIndex = 294;
            this.chkDG.Text = "DG";
            this.chkDG.UseVisualStyleBackColor = true;
            this.chkDG.CheckedChanged += new System.EventHandler(this.chkDG_CheckedChanged);
            // 
            // gbDG
            // 
            this.gbDG.Controls.Add(this.lblIMOClass);
            this.gbDG.Controls.Add(this.cmbLPKClass);
            this.gbDG.Controls.Add(this.label64);
            this.gbDG.Controls.Add(this.txtPropShipName);
            this.gbDG.Controls.Add(this.uNumFlashPoint);
            this.gbDG.Controls.Add(this.label65);
            this.gbDG.Controls.Add(this.label66);
            this.gbDG.Controls.Add(this.label67);
            this.gbDG.Controls.Add(this.label68);
            this.gbDG.Controls.Add(this.cmbIMO);
            this.gbDG.Controls.Add(this.cmbUNDG);
            this.gbDG.Controls.Add(this.btnUNDG);
            this.gbDG.Controls.Add(this.btnIMOClass);
            this.gbDG.Location = new System.Drawing.Point(19, 6);
            this.gbDG.Name = "gbDG";
            this.gbDG.Size = new System.Drawing.Size(577, 174);
            this.gbDG.TabIndex = 293;
            this.gbDG.TabStop = false;
            // 
            // lblIMOClass
            // 
            this.lblIMOClass.Location = new System.Drawing.Point(216, 45);
            this.lblIMOClass.Name = "lblIMOClass";
            this.lblIMOClass.Size = new System.Drawing.Size(294, 20);
            this.lblIMOClass.TabIndex = 334;
            this.lblIMOClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLPKClass
            // 
            this.cmbLPKClass.AutoSize = true;
            this.cmbLPKClass.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbLPKClass.Location = new System.Drawing.Point(128, 67);
            this.cmbLPKClass.Name = "cmbLPKClass";
            this.cmbLPKClass.Size = new System.Drawing.Size(100, 21);
            this.cmbLPKClass.TabIndex = 284;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(3, 115);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(119, 21);
            this.label64.TabIndex = 283;
            this.label64.Text = "Proper Shipping Name";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPropShipName
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.txtPropShipName.Appearance = appearance13;
            this.txtPropShipName.AutoSize = true;
            this.txtPropShipName.Location = new System.Drawing.Point(128, 115);
            this.txtPropShipName.MaxLength = 70;
            this.txtPropShipName.Name = "txtPropShipName";
            this.txtPropShipName.Size = new System.Drawing.Size(316, 21);
            this.txtPropShipName.TabIndex = 282;
            // 
            // uNumFlashPoint
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.uNumFlashPoint.Appearance = appearance14;
            this.uNumFlashPoint.Location = new System.Drawing.Point(128, 91);
            this.uNumFlashPoint.MaskInput = "-nnnnn";
            this.uNumFlashPoint.MaxValue = 99999;
            this.uNumFlashPoint.MinValue = -99999;
            this.uNumFlashPoint.Name = "uNumFlashPoint";
            this.uNumFlashPoint.PromptChar = ' ';
            this.uNumFlashPoint.Size = new System.Drawing.Size(73, 21);
            this.uNumFlashPoint.TabIndex = 281;
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(50, 92);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(72, 20);
            this.label65.TabIndex = 280;
            this.label65.Text = "Flash Point";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(50, 68);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(72, 20);
            this.label66.TabIndex = 279;
            this.label66.Text = "LPK Class";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(50, 43);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(72, 20);
            this.label67.TabIndex = 278;
            this.label67.Text = "IMO Class";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(50, 20);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(72, 20);
            this.label68.TabIndex = 277;
            this.label68.Text = "UNDG Code";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIMO
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.cmbIMO.Appearance = appearance17;
            this.cmbIMO.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            cmbIMO.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            cmbIMO.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbIMO.DisplayMember = "";
            this.cmbIMO.Location = new System.Drawing.Point(128, 43);
            this.cmbIMO.Name = "cmbIMO";
            this.cmbIMO.Size = new System.Drawing.Size(58, 21);
            this.cmbIMO.TabIndex = 13;
            this.cmbIMO.ValueMember = "";
            this.cmbIMO.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbIMO_InitializeLayout);
            this.cmbIMO.TextChanged += new System.EventHandler(this.cmbIMO_TextChanged);
            // 
            // cmbUNDG
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.cmbUNDG.Appearance = appearance19;
            this.cmbUNDG.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            cmbUNDG.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            cmbUNDG.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbUNDG.DisplayMember = "";
            this.cmbUNDG.Location = new System.Drawing.Point(128, 19);
            this.cmbUNDG.Name = "cmbUNDG";
            this.cmbUNDG.Size = new System.Drawing.Size(73, 21);
            this.cmbUNDG.TabIndex = 11;
            this.cmbUNDG.ValueMember = "";
            this.cmbUNDG.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbUNDG_InitializeLayout);
            this.cmbUNDG.TextChanged += new System.EventHandler(this.cmbUNDG_TextChanged);
            // 
            // btnUNDG
            // 
            this.btnUNDG.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUNDG.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUNDG.Image = ((System.Drawing.Image)(resources.GetObject("btnUNDG.Image")));
            this.btnUNDG.Location = new System.Drawing.Point(205, 19);
            this.btnUNDG.Name = "btnUNDG";
            this.btnUNDG.Size = new System.Drawing.Size(20, 20);
            this.btnUNDG.TabIndex = 12;
            this.btnUNDG.UseVisualStyleBackColor = false;
            this.btnUNDG.Click += new System.EventHandler(this.btnUNDG_Click);
            // 
            // btnIMOClass
            // 
            this.btnIMOClass.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnIMOClass.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnIMOClass.Image = ((System.Drawing.Image)(resources.GetObject("btnIMOClass.Image")));
            this.btnIMOClass.Location = new System.Drawing.Point(190, 44);
            this.btnIMOClass.Name = "btnIMOClass";
            this.btnIMOClass.Size = new System.Drawing.Size(20, 20);
            this.btnIMOClass.TabIndex = 14;
            this.btnIMOClass.UseVisualStyleBackColor = false;
            this.btnIMOClass.Click += new System.EventHandler(this.btnIMOClass_Click);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ChkBoxDel);
            this.ultraTabPageControl6.Controls.Add(this.grpVehicle);
            this.ultraTabPageControl6.Controls.Add(this.grpCarButton);
            this.ultraTabPageControl6.Controls.Add(this.ugVehicle);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(765, 208);
            // 
            // ChkBoxDel
            // 
            this.ChkBoxDel.AutoSize = true;
            this.ChkBoxDel.Location = new System.Drawing.Point(14, 0);
            this.ChkBoxDel.Name = "ChkBoxDel";
            this.ChkBoxDel.Size = new System.Drawing.Size(15, 14);
            this.ChkBoxDel.TabIndex = 368;
            this.ChkBoxDel.UseVisualStyleBackColor = true;
            this.ChkBoxDel.CheckedChanged += new System.EventHandler(this.ChkBoxDel_CheckedChanged);
            // 
            // grpVehicle
            // 
            this.grpVehicle.Controls.Add(this.cmbCountry);
            this.grpVehicle.Controls.Add(this.label89);
            this.grpVehicle.Controls.Add(this.lblRunningNo);
            this.grpVehicle.Controls.Add(this.txtMake);
            this.grpVehicle.Controls.Add(this.label87);
            this.grpVehicle.Controls.Add(this.label85);
            this.grpVehicle.Controls.Add(this.cmbYearManf);
            this.grpVehicle.Controls.Add(this.txtCC);
            this.grpVehicle.Controls.Add(this.label82);
            this.grpVehicle.Controls.Add(this.label88);
            this.grpVehicle.Controls.Add(this.txtEngineNo);
            this.grpVehicle.Controls.Add(this.rdNew);
            this.grpVehicle.Controls.Add(this.label83);
            this.grpVehicle.Controls.Add(this.rdUse);
            this.grpVehicle.Controls.Add(this.txtModel);
            this.grpVehicle.Controls.Add(this.lblModeCar);
            this.grpVehicle.Controls.Add(this.label84);
            this.grpVehicle.Controls.Add(this.label86);
            this.grpVehicle.Controls.Add(this.txtChasisNo);
            this.grpVehicle.Location = new System.Drawing.Point(441, 1);
            this.grpVehicle.Name = "grpVehicle";
            this.grpVehicle.Size = new System.Drawing.Size(276, 200);
            this.grpVehicle.TabIndex = 365;
            this.grpVehicle.TabStop = false;
            // 
            // cmbCountry
            // 
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbCountry.Appearance = appearance24;
            this.cmbCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            cmbCountry.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            cmbCountry.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbCountry.DisplayMember = "";
            this.cmbCountry.Location = new System.Drawing.Point(206, 116);
            this.cmbCountry.MaxLength = 2;
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(64, 21);
            this.cmbCountry.TabIndex = 370;
            this.cmbCountry.ValueMember = "";
            this.cmbCountry.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbCountry_InitializeLayout);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(120, 119);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(85, 13);
            this.label89.TabIndex = 368;
            this.label89.Text = "Country of Origin";
            // 
            // lblRunningNo
            // 
            this.lblRunningNo.BackColor = System.Drawing.Color.Beige;
            this.lblRunningNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunningNo.Location = new System.Drawing.Point(222, 143);
            this.lblRunningNo.Name = "lblRunningNo";
            this.lblRunningNo.Size = new System.Drawing.Size(48, 20);
            this.lblRunningNo.TabIndex = 367;
            this.lblRunningNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMake
            // 
            appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtMake.Appearance = appearance20;
            this.txtMake.AutoSize = true;
            this.txtMake.Location = new System.Drawing.Point(67, 9);
            this.txtMake.MaxLength = 35;
            this.txtMake.Multiline = true;
            this.txtMake.Name = "txtMake";
            this.txtMake.Size = new System.Drawing.Size(203, 21);
            this.txtMake.TabIndex = 357;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(35, 116);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(21, 13);
            this.label87.TabIndex = 352;
            this.label87.Text = "CC";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(3, 93);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(60, 13);
            this.label85.TabIndex = 346;
            this.label85.Text = "Engine No.";
            // 
            // cmbYearManf
            // 
            this.cmbYearManf.AllowDrop = true;
            this.cmbYearManf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbYearManf.FormattingEnabled = true;
            this.cmbYearManf.Items.AddRange(new object[] {
            "1950",
            "1951",
            "1952",
            "1953",
            "1954",
            "1955",
            "1956",
            "1957",
            "1958",
            "1959",
            "1960",
            "1961",
            "1962",
            "1963",
            "1964",
            "1965",
            "1966",
            "1967",
            "1968",
            "1969",
            "1970",
            "1971",
            "1972",
            "1973",
            "1974",
            "1975",
            "1976",
            "1977",
            "1978",
            "1979",
            "1980",
            "1981",
            "1982",
            "1983",
            "1984",
            "1985",
            "1986",
            "1987",
            "1988",
            "1989",
            "1990",
            "1991",
            "1992",
            "1993",
            "1994",
            "1995",
            "1996",
            "1997",
            "1998",
            "1999",
            "2000",
            "2001",
            "2002",
            "2003",
            "2004",
            "2005",
            "2006",
            "2007",
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020",
            "2021",
            "2022",
            "2023",
            "2024",
            "2025",
            "2026",
            "2027",
            "2028",
            "2029",
            "2030",
            "2031",
            "2032",
            "2033",
            "2034",
            "2035",
            "2036",
            "2037",
            "2038",
            "2039",
            "2040",
            "2041",
            "2042",
            "2043",
            "2044",
            "2045",
            "2046",
            "2047",
            "2048",
            "2049",
            "2050"});
            this.cmbYearManf.Location = new System.Drawing.Point(67, 140);
            this.cmbYearManf.Name = "cmbYearManf";
            this.cmbYearManf.Size = new System.Drawing.Size(67, 21);
            this.cmbYearManf.TabIndex = 362;
            // 
            // txtCC
            // 
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtCC.Appearance = appearance26;
            this.txtCC.Location = new System.Drawing.Point(67, 116);
            this.txtCC.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.txtCC.MaskInput = "nnnn.nn";
            this.txtCC.MaxValue = ((long)(9999999999));
            this.txtCC.MinValue = 0;
            this.txtCC.Name = "txtCC";
            this.txtCC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtCC.Size = new System.Drawing.Size(47, 21);
            this.txtCC.TabIndex = 361;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(17, 11);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(35, 13);
            this.label82.TabIndex = 340;
            this.label82.Text = "Brand";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(3, 144);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(65, 13);
            this.label88.TabIndex = 354;
            this.label88.Text = "Year Manuf.";
            // 
            // txtEngineNo
            // 
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtEngineNo.Appearance = appearance27;
            this.txtEngineNo.AutoSize = true;
            this.txtEngineNo.Location = new System.Drawing.Point(67, 90);
            this.txtEngineNo.MaxLength = 20;
            this.txtEngineNo.Name = "txtEngineNo";
            this.txtEngineNo.Size = new System.Drawing.Size(203, 21);
            this.txtEngineNo.TabIndex = 360;
            this.txtEngineNo.Leave += new System.EventHandler(this.txtEngineNo_Leave);
            // 
            // rdNew
            // 
            this.rdNew.AutoSize = true;
            this.rdNew.Checked = true;
            this.rdNew.Location = new System.Drawing.Point(67, 174);
            this.rdNew.Name = "rdNew";
            this.rdNew.Size = new System.Drawing.Size(47, 17);
            this.rdNew.TabIndex = 363;
            this.rdNew.TabStop = true;
            this.rdNew.Text = "New";
            this.rdNew.UseVisualStyleBackColor = true;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(15, 36);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(36, 13);
            this.label83.TabIndex = 342;
            this.label83.Text = "Model";
            // 
            // rdUse
            // 
            this.rdUse.AutoSize = true;
            this.rdUse.Location = new System.Drawing.Point(120, 174);
            this.rdUse.Name = "rdUse";
            this.rdUse.Size = new System.Drawing.Size(44, 17);
            this.rdUse.TabIndex = 364;
            this.rdUse.Text = "Use";
            this.rdUse.UseVisualStyleBackColor = true;
            // 
            // txtModel
            // 
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtModel.Appearance = appearance28;
            this.txtModel.AutoSize = true;
            this.txtModel.Location = new System.Drawing.Point(67, 36);
            this.txtModel.MaxLength = 20;
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(203, 21);
            this.txtModel.TabIndex = 358;
            // 
            // lblModeCar
            // 
            this.lblModeCar.BackColor = System.Drawing.Color.Beige;
            this.lblModeCar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeCar.Location = new System.Drawing.Point(222, 170);
            this.lblModeCar.Name = "lblModeCar";
            this.lblModeCar.Size = new System.Drawing.Size(48, 20);
            this.lblModeCar.TabIndex = 356;
            this.lblModeCar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(3, 63);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(58, 13);
            this.label84.TabIndex = 344;
            this.label84.Text = "Chasis No.";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(3, 176);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(53, 13);
            this.label86.TabIndex = 348;
            this.label86.Text = "Use/New";
            // 
            // txtChasisNo
            // 
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtChasisNo.Appearance = appearance30;
            this.txtChasisNo.AutoSize = true;
            this.txtChasisNo.Location = new System.Drawing.Point(67, 63);
            this.txtChasisNo.MaxLength = 20;
            this.txtChasisNo.Name = "txtChasisNo";
            this.txtChasisNo.Size = new System.Drawing.Size(203, 21);
            this.txtChasisNo.TabIndex = 359;
            this.txtChasisNo.Leave += new System.EventHandler(this.txtChasisNo_Leave);
            // 
            // grpCarButton
            // 
            this.grpCarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCarButton.Controls.Add(this.btnDup);
            this.grpCarButton.Controls.Add(this.btnDeleteCar);
            this.grpCarButton.Controls.Add(this.btnSaveCar);
            this.grpCarButton.Controls.Add(this.btnEditCar);
            this.grpCarButton.Controls.Add(this.btnCancelCar);
            this.grpCarButton.Controls.Add(this.btnNewCar);
            this.grpCarButton.Location = new System.Drawing.Point(720, 0);
            this.grpCarButton.Name = "grpCarButton";
            this.grpCarButton.Size = new System.Drawing.Size(44, 201);
            this.grpCarButton.TabIndex = 355;
            this.grpCarButton.TabStop = false;
            // 
            // btnDup
            // 
            this.btnDup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDup.Image = ((System.Drawing.Image)(resources.GetObject("btnDup.Image")));
            this.btnDup.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnDup.Location = new System.Drawing.Point(8, 170);
            this.btnDup.Name = "btnDup";
            this.btnDup.Size = new System.Drawing.Size(30, 28);
            this.btnDup.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnDup, "Duplicate");
            this.btnDup.UseVisualStyleBackColor = false;
            this.btnDup.Click += new System.EventHandler(this.btnDup_Click);
            // 
            // btnDeleteCar
            // 
            this.btnDeleteCar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteCar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteCar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteCar.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteCar.Image")));
            this.btnDeleteCar.Location = new System.Drawing.Point(7, 70);
            this.btnDeleteCar.Name = "btnDeleteCar";
            this.btnDeleteCar.Size = new System.Drawing.Size(30, 28);
            this.btnDeleteCar.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnDeleteCar, "Delete");
            this.btnDeleteCar.UseVisualStyleBackColor = false;
            this.btnDeleteCar.Click += new System.EventHandler(this.btnDeleteCar_Click);
            // 
            // btnSaveCar
            // 
            this.btnSaveCar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSaveCar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveCar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveCar.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveCar.Image")));
            this.btnSaveCar.Location = new System.Drawing.Point(7, 99);
            this.btnSaveCar.Name = "btnSaveCar";
            this.btnSaveCar.Size = new System.Drawing.Size(30, 28);
            this.btnSaveCar.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnSaveCar, "Save");
            this.btnSaveCar.UseVisualStyleBackColor = false;
            this.btnSaveCar.Click += new System.EventHandler(this.btnSaveCar_Click);
            // 
            // btnEditCar
            // 
            this.btnEditCar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnEditCar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditCar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditCar.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCar.Image")));
            this.btnEditCar.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnEditCar.Location = new System.Drawing.Point(7, 41);
            this.btnEditCar.Name = "btnEditCar";
            this.btnEditCar.Size = new System.Drawing.Size(30, 28);
            this.btnEditCar.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnEditCar, "Edit");
            this.btnEditCar.UseVisualStyleBackColor = false;
            this.btnEditCar.Click += new System.EventHandler(this.btnEditCar_Click);
            // 
            // btnCancelCar
            // 
            this.btnCancelCar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancelCar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelCar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelCar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelCar.Image")));
            this.btnCancelCar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancelCar.Location = new System.Drawing.Point(7, 128);
            this.btnCancelCar.Name = "btnCancelCar";
            this.btnCancelCar.Size = new System.Drawing.Size(30, 26);
            this.btnCancelCar.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnCancelCar, "Cancel");
            this.btnCancelCar.UseVisualStyleBackColor = false;
            this.btnCancelCar.Click += new System.EventHandler(this.btnCancelCar_Click);
            // 
            // btnNewCar
            // 
            this.btnNewCar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNewCar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewCar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewCar.Image = ((System.Drawing.Image)(resources.GetObject("btnNewCar.Image")));
            this.btnNewCar.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnNewCar.Location = new System.Drawing.Point(7, 12);
            this.btnNewCar.Name = "btnNewCar";
            this.btnNewCar.Size = new System.Drawing.Size(30, 28);
            this.btnNewCar.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnNewCar, "New");
            this.btnNewCar.UseVisualStyleBackColor = false;
            this.btnNewCar.Click += new System.EventHandler(this.btnNewCar_Click);
            // 
            // ugVehicle
            // 
            this.ugVehicle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugVehicle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugVehicle.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugVehicle.Location = new System.Drawing.Point(3, 7);
            this.ugVehicle.Name = "ugVehicle";
            this.ugVehicle.Size = new System.Drawing.Size(432, 194);
            this.ugVehicle.TabIndex = 339;
            this.ugVehicle.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugVehicle_InitializeLayout);
            this.ugVehicle.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugVehicle_CellChange);
            this.ugVehicle.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugVehicle_AfterSelectChange);
            this.ugVehicle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugVehicle_MouseDown);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.btnDelContainerisedALL);
            this.ultraTabPageControl3.Controls.Add(this.btnSaveContainerisedALL);
            this.ultraTabPageControl3.Controls.Add(this.groupBox4);
            this.ultraTabPageControl3.Controls.Add(this.btnDelContainerised);
            this.ultraTabPageControl3.Controls.Add(this.btnSaveContainerised);
            this.ultraTabPageControl3.Controls.Add(this.ugEqpmItem);
            this.ultraTabPageControl3.Controls.Add(this.ugEqpm);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(765, 208);
            // 
            // btnDelContainerisedALL
            // 
            this.btnDelContainerisedALL.Location = new System.Drawing.Point(407, 111);
            this.btnDelContainerisedALL.Name = "btnDelContainerisedALL";
            this.btnDelContainerisedALL.Size = new System.Drawing.Size(44, 23);
            this.btnDelContainerisedALL.TabIndex = 347;
            this.btnDelContainerisedALL.Text = "<<";
            this.btnDelContainerisedALL.Click += new System.EventHandler(this.btnDelContainerisedALL_Click);
            // 
            // btnSaveContainerisedALL
            // 
            this.btnSaveContainerisedALL.Location = new System.Drawing.Point(407, 24);
            this.btnSaveContainerisedALL.Name = "btnSaveContainerisedALL";
            this.btnSaveContainerisedALL.Size = new System.Drawing.Size(44, 23);
            this.btnSaveContainerisedALL.TabIndex = 346;
            this.btnSaveContainerisedALL.Text = ">>";
            this.btnSaveContainerisedALL.Click += new System.EventHandler(this.btnSaveContainerisedALL_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.gbContainerised);
            this.groupBox4.Controls.Add(this.panel3);
            this.groupBox4.Controls.Add(this.ugContainerised);
            this.groupBox4.Location = new System.Drawing.Point(799, 18);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(67, 19);
            this.groupBox4.TabIndex = 345;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "groupBox4";
            this.groupBox4.Visible = false;
            // 
            // gbContainerised
            // 
            this.gbContainerised.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbContainerised.Controls.Add(this.lblModeContrised);
            this.gbContainerised.Controls.Add(this.label59);
            this.gbContainerised.Controls.Add(this.lblBilContrised);
            this.gbContainerised.Controls.Add(this.label60);
            this.gbContainerised.Controls.Add(this.lblContbil);
            this.gbContainerised.Controls.Add(this.txtMoveStatusC);
            this.gbContainerised.Controls.Add(this.txtContStatusC);
            this.gbContainerised.Controls.Add(this.txtContSizeC);
            this.gbContainerised.Controls.Add(this.txtSealPartyC);
            this.gbContainerised.Controls.Add(this.cmbContNo);
            this.gbContainerised.Controls.Add(this.txtSealNoC);
            this.gbContainerised.Controls.Add(this.label48);
        }
    }
}
