/*
 * Lays out trader, notify party, forwarder and cargo controls and wires their event handlers.
 */
namespace SolvoRio.eManifest.OceanBL {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    public partial class frmOBL : System.Windows.Forms.Form {

	    private void InitializeComponentPart2() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmOBL));
            global::Infragistics.Win.Appearance appearance58 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance99 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance127 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance76 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance77 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance78 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance79 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance80 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance102 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance107 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance120 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance122 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance140 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance154 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance160 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance163 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance164 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance165 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance166 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance124 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance125 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance3 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance9 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance10 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance11 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance13 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance126 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance32 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance33 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance34 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance35 = new global::Infragistics.Win.Appearance();
            // 
            // txtSAAdd1
            // 
            this.txtSAAdd1.Size = new System.Drawing.Size(255, 21);
            this.txtSAAdd1.TabIndex = 4;
            this.txtSAAdd1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(25, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 20);
            this.label23.TabIndex = 318;
            this.label23.Text = "SA Code";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSAName
            // 
            appearance58.BackColor = System.Drawing.Color.LightCyan;
            appearance58.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance58.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtSAName.Appearance = appearance58;
            this.txtSAName.AutoSize = true;
            this.txtSAName.Enabled = false;
            this.txtSAName.Location = new System.Drawing.Point(370, 23);
            this.txtSAName.MaxLength = 35;
            this.txtSAName.Name = "txtSAName";
            this.txtSAName.Size = new System.Drawing.Size(256, 21);
            this.txtSAName.TabIndex = 3;
            this.txtSAName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.groupBox3);
            this.ultraTabPageControl11.Controls.Add(this.groupBox2);
            this.ultraTabPageControl11.Controls.Add(this.groupBox1);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(21, 2);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(872, 344);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.gbUpdateNP);
            this.groupBox3.Controls.Add(this.btnShippingLineTab);
            this.groupBox3.Controls.Add(this.btnNotify);
            this.groupBox3.Controls.Add(this.txtNotifyROC);
            this.groupBox3.Controls.Add(this.txtNotifyAdd3);
            this.groupBox3.Controls.Add(this.txtNotifyAdd2);
            this.groupBox3.Controls.Add(this.txtNotifyAdd1);
            this.groupBox3.Controls.Add(this.txtNotifyName);
            this.groupBox3.Controls.Add(this.txtNotify);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label47);
            this.groupBox3.Controls.Add(this.label45);
            this.groupBox3.Controls.Add(this.label46);
            this.groupBox3.Location = new System.Drawing.Point(17, 218);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(846, 118);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Notify Party";
            // 
            // gbUpdateNP
            // 
            this.gbUpdateNP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gbUpdateNP.Controls.Add(this.btnUpdateMasterNP);
            this.gbUpdateNP.Controls.Add(this.txtNPCode);
            this.gbUpdateNP.Controls.Add(this.label92);
            this.gbUpdateNP.Location = new System.Drawing.Point(753, 8);
            this.gbUpdateNP.Name = "gbUpdateNP";
            this.gbUpdateNP.Size = new System.Drawing.Size(87, 78);
            this.gbUpdateNP.TabIndex = 313;
            this.gbUpdateNP.Visible = false;
            // 
            // btnUpdateMasterNP
            // 
            this.btnUpdateMasterNP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateMasterNP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateMasterNP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateMasterNP.Location = new System.Drawing.Point(5, 39);
            this.btnUpdateMasterNP.Name = "btnUpdateMasterNP";
            this.btnUpdateMasterNP.Size = new System.Drawing.Size(76, 35);
            this.btnUpdateMasterNP.TabIndex = 104;
            this.btnUpdateMasterNP.Text = "Update Master";
            this.btnUpdateMasterNP.UseVisualStyleBackColor = false;
            this.btnUpdateMasterNP.Click += new System.EventHandler(this.btnUpdateMasterNP_Click);
            // 
            // txtNPCode
            // 
            appearance99.BackColor = System.Drawing.Color.LightCyan;
            appearance99.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance99.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNPCode.Appearance = appearance99;
            this.txtNPCode.AutoSize = true;
            this.txtNPCode.Location = new System.Drawing.Point(5, 16);
            this.txtNPCode.MaxLength = 6;
            this.txtNPCode.Name = "txtNPCode";
            this.txtNPCode.Size = new System.Drawing.Size(76, 21);
            this.txtNPCode.TabIndex = 102;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(3, 1);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(66, 13);
            this.label92.TabIndex = 103;
            this.label92.Text = "Trader Code";
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnShippingLineTab
            // 
            this.btnShippingLineTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShippingLineTab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnShippingLineTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShippingLineTab.Location = new System.Drawing.Point(730, 89);
            this.btnShippingLineTab.Name = "btnShippingLineTab";
            this.btnShippingLineTab.Size = new System.Drawing.Size(111, 24);
            this.btnShippingLineTab.TabIndex = 22;
            this.btnShippingLineTab.Text = "Shipping Line";
            this.btnShippingLineTab.UseVisualStyleBackColor = false;
            this.btnShippingLineTab.Click += new System.EventHandler(this.btnShippingLineTab_Click);
            this.btnShippingLineTab.Leave += new System.EventHandler(this.btnShippingLineTab_Leave);
            this.btnShippingLineTab.Enter += new System.EventHandler(this.btnShippingLineTab_Enter);
            // 
            // btnNotify
            // 
            this.btnNotify.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNotify.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNotify.Image = ((System.Drawing.Image)(resources.GetObject("btnNotify.Image")));
            this.btnNotify.Location = new System.Drawing.Point(146, 16);
            this.btnNotify.Name = "btnNotify";
            this.btnNotify.Size = new System.Drawing.Size(20, 20);
            this.btnNotify.TabIndex = 16;
            this.btnNotify.UseVisualStyleBackColor = false;
            this.btnNotify.Click += new System.EventHandler(this.btnNotify_Click);
            // 
            // txtNotifyROC
            // 
            appearance127.BackColor = System.Drawing.Color.White;
            appearance127.BackColorDisabled = System.Drawing.Color.White;
            appearance127.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNotifyROC.Appearance = appearance127;
            this.txtNotifyROC.AutoSize = true;
            this.txtNotifyROC.Location = new System.Drawing.Point(79, 40);
            this.txtNotifyROC.MaxLength = 14;
            this.txtNotifyROC.Name = "txtNotifyROC";
            this.txtNotifyROC.Size = new System.Drawing.Size(100, 21);
            this.txtNotifyROC.TabIndex = 17;
            this.txtNotifyROC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // txtNotifyAdd3
            // 
            appearance76.BackColor = System.Drawing.Color.White;
            this.txtNotifyAdd3.Appearance = appearance76;
            this.txtNotifyAdd3.AutoSize = true;
            this.txtNotifyAdd3.Location = new System.Drawing.Point(450, 89);
            this.txtNotifyAdd3.MaxLength = 35;
            this.txtNotifyAdd3.Name = "txtNotifyAdd3";
            this.txtNotifyAdd3.Size = new System.Drawing.Size(256, 21);
            this.txtNotifyAdd3.TabIndex = 21;
            this.txtNotifyAdd3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // txtNotifyAdd2
            // 
            appearance77.BackColor = System.Drawing.Color.White;
            this.txtNotifyAdd2.Appearance = appearance77;
            this.txtNotifyAdd2.AutoSize = true;
            this.txtNotifyAdd2.Location = new System.Drawing.Point(450, 65);
            this.txtNotifyAdd2.MaxLength = 35;
            this.txtNotifyAdd2.Name = "txtNotifyAdd2";
            this.txtNotifyAdd2.Size = new System.Drawing.Size(256, 21);
            this.txtNotifyAdd2.TabIndex = 20;
            this.txtNotifyAdd2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // txtNotifyAdd1
            // 
            appearance78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtNotifyAdd1.Appearance = appearance78;
            this.txtNotifyAdd1.AutoSize = true;
            this.txtNotifyAdd1.Location = new System.Drawing.Point(450, 41);
            this.txtNotifyAdd1.MaxLength = 35;
            this.txtNotifyAdd1.Name = "txtNotifyAdd1";
            this.txtNotifyAdd1.Size = new System.Drawing.Size(256, 21);
            this.txtNotifyAdd1.TabIndex = 19;
            this.txtNotifyAdd1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // txtNotifyName
            // 
            appearance79.BackColor = System.Drawing.Color.LightCyan;
            appearance79.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance79.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNotifyName.Appearance = appearance79;
            this.txtNotifyName.AutoSize = true;
            this.txtNotifyName.Location = new System.Drawing.Point(450, 17);
            this.txtNotifyName.MaxLength = 35;
            this.txtNotifyName.Name = "txtNotifyName";
            this.txtNotifyName.Size = new System.Drawing.Size(256, 21);
            this.txtNotifyName.TabIndex = 18;
            this.txtNotifyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // txtNotify
            // 
            appearance80.BackColor = System.Drawing.Color.LightCyan;
            appearance80.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance80.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNotify.Appearance = appearance80;
            this.txtNotify.AutoSize = true;
            this.txtNotify.Location = new System.Drawing.Point(79, 16);
            this.txtNotify.MaxLength = 6;
            this.txtNotify.Name = "txtNotify";
            this.txtNotify.Size = new System.Drawing.Size(63, 21);
            this.txtNotify.TabIndex = 15;
            this.txtNotify.ValueChanged += new System.EventHandler(this.txtNotify_Leave);
            this.txtNotify.Leave += new System.EventHandler(this.txtNotify_Leave);
            this.txtNotify.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 312;
            this.label1.Text = "ROC No";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(30, 16);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(42, 20);
            this.label47.TabIndex = 309;
            this.label47.Text = "Code";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(371, 42);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(72, 20);
            this.label45.TabIndex = 311;
            this.label45.Text = "Address";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(373, 18);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(70, 20);
            this.label46.TabIndex = 310;
            this.label46.Text = "Name";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.gbUpdateOT);
            this.groupBox2.Controls.Add(this.btnOversea);
            this.groupBox2.Controls.Add(this.txtOversea);
            this.groupBox2.Controls.Add(this.txtOverseaAdd3);
            this.groupBox2.Controls.Add(this.label53);
            this.groupBox2.Controls.Add(this.txtOverseaAdd2);
            this.groupBox2.Controls.Add(this.label52);
            this.groupBox2.Controls.Add(this.txtOverseaAdd1);
            this.groupBox2.Controls.Add(this.label44);
            this.groupBox2.Controls.Add(this.txtOverseaName);
            this.groupBox2.Location = new System.Drawing.Point(17, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(846, 94);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Oversea Trader";
            // 
            // gbUpdateOT
            // 
            this.gbUpdateOT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gbUpdateOT.Controls.Add(this.btnUpdateMasterOT);
            this.gbUpdateOT.Controls.Add(this.txtOTCode);
            this.gbUpdateOT.Controls.Add(this.label90);
            this.gbUpdateOT.Location = new System.Drawing.Point(753, 8);
            this.gbUpdateOT.Name = "gbUpdateOT";
            this.gbUpdateOT.Size = new System.Drawing.Size(87, 83);
            this.gbUpdateOT.TabIndex = 105;
            this.gbUpdateOT.Visible = false;
            // 
            // btnUpdateMasterOT
            // 
            this.btnUpdateMasterOT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateMasterOT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateMasterOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateMasterOT.Location = new System.Drawing.Point(5, 39);
            this.btnUpdateMasterOT.Name = "btnUpdateMasterOT";
            this.btnUpdateMasterOT.Size = new System.Drawing.Size(76, 35);
            this.btnUpdateMasterOT.TabIndex = 104;
            this.btnUpdateMasterOT.Text = "Update Master";
            this.btnUpdateMasterOT.UseVisualStyleBackColor = false;
            this.btnUpdateMasterOT.Click += new System.EventHandler(this.btnUpdateMasterOT_Click);
            // 
            // txtOTCode
            // 
            appearance102.BackColor = System.Drawing.Color.LightCyan;
            appearance102.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance102.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtOTCode.Appearance = appearance102;
            this.txtOTCode.AutoSize = true;
            this.txtOTCode.Location = new System.Drawing.Point(5, 16);
            this.txtOTCode.MaxLength = 6;
            this.txtOTCode.Name = "txtOTCode";
            this.txtOTCode.Size = new System.Drawing.Size(76, 21);
            this.txtOTCode.TabIndex = 102;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(3, 1);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(66, 13);
            this.label90.TabIndex = 103;
            this.label90.Text = "Trader Code";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOversea
            // 
            this.btnOversea.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOversea.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOversea.Image = ((System.Drawing.Image)(resources.GetObject("btnOversea.Image")));
            this.btnOversea.Location = new System.Drawing.Point(146, 14);
            this.btnOversea.Name = "btnOversea";
            this.btnOversea.Size = new System.Drawing.Size(20, 20);
            this.btnOversea.TabIndex = 10;
            this.btnOversea.UseVisualStyleBackColor = false;
            this.btnOversea.Click += new System.EventHandler(this.btnOversea_Click);
            // 
            // txtOversea
            // 
            appearance107.BackColor = System.Drawing.Color.LightCyan;
            appearance107.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance107.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtOversea.Appearance = appearance107;
            this.txtOversea.AutoSize = true;
            this.txtOversea.Location = new System.Drawing.Point(79, 14);
            this.txtOversea.MaxLength = 6;
            this.txtOversea.Name = "txtOversea";
            this.txtOversea.Size = new System.Drawing.Size(63, 21);
            this.txtOversea.TabIndex = 9;
            this.txtOversea.ValueChanged += new System.EventHandler(this.txtOversea_Leave);
            this.txtOversea.Leave += new System.EventHandler(this.txtOversea_Leave);
            this.txtOversea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // txtOverseaAdd3
            // 
            appearance120.BackColor = System.Drawing.Color.White;
            this.txtOverseaAdd3.Appearance = appearance120;
            this.txtOverseaAdd3.AutoSize = true;
            this.txtOverseaAdd3.Location = new System.Drawing.Point(450, 67);
            this.txtOverseaAdd3.MaxLength = 35;
            this.txtOverseaAdd3.Name = "txtOverseaAdd3";
            this.txtOverseaAdd3.Size = new System.Drawing.Size(256, 21);
            this.txtOverseaAdd3.TabIndex = 14;
            this.txtOverseaAdd3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(31, 15);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(42, 20);
            this.label53.TabIndex = 98;
            this.label53.Text = "Code";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOverseaAdd2
            // 
            appearance122.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtOverseaAdd2.Appearance = appearance122;
            this.txtOverseaAdd2.AutoSize = true;
            this.txtOverseaAdd2.Location = new System.Drawing.Point(450, 43);
            this.txtOverseaAdd2.MaxLength = 35;
            this.txtOverseaAdd2.Name = "txtOverseaAdd2";
            this.txtOverseaAdd2.Size = new System.Drawing.Size(256, 21);
            this.txtOverseaAdd2.TabIndex = 13;
            this.txtOverseaAdd2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(2, 38);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(70, 20);
            this.label52.TabIndex = 100;
            this.label52.Text = "Name";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOverseaAdd1
            // 
            appearance140.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtOverseaAdd1.Appearance = appearance140;
            this.txtOverseaAdd1.AutoSize = true;
            this.txtOverseaAdd1.Location = new System.Drawing.Point(450, 19);
            this.txtOverseaAdd1.MaxLength = 35;
            this.txtOverseaAdd1.Name = "txtOverseaAdd1";
            this.txtOverseaAdd1.Size = new System.Drawing.Size(256, 21);
            this.txtOverseaAdd1.TabIndex = 12;
            this.txtOverseaAdd1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(371, 19);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(72, 20);
            this.label44.TabIndex = 103;
            this.label44.Text = "Address";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOverseaName
            // 
            appearance154.BackColor = System.Drawing.Color.LightCyan;
            appearance154.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance154.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtOverseaName.Appearance = appearance154;
            this.txtOverseaName.AutoSize = true;
            this.txtOverseaName.Location = new System.Drawing.Point(79, 38);
            this.txtOverseaName.MaxLength = 35;
            this.txtOverseaName.Name = "txtOverseaName";
            this.txtOverseaName.Size = new System.Drawing.Size(287, 21);
            this.txtOverseaName.TabIndex = 11;
            this.txtOverseaName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gbUpdateLT);
            this.groupBox1.Controls.Add(this.btnOrg);
            this.groupBox1.Controls.Add(this.txtLocal);
            this.groupBox1.Controls.Add(this.cmbOrgType);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.btnLocal);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtlocalROC);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtLocalAdd3);
            this.groupBox1.Controls.Add(this.label50);
            this.groupBox1.Controls.Add(this.txtLocalAdd2);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.txtLocalAdd1);
            this.groupBox1.Controls.Add(this.txtLocalName);
            this.groupBox1.Location = new System.Drawing.Point(17, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(846, 113);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Local Trader";
            // 
            // gbUpdateLT
            // 
            this.gbUpdateLT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gbUpdateLT.Controls.Add(this.btnUpdateMasterLT);
            this.gbUpdateLT.Controls.Add(this.txtLTCode);
            this.gbUpdateLT.Controls.Add(this.label91);
            this.gbUpdateLT.Location = new System.Drawing.Point(754, 9);
            this.gbUpdateLT.Name = "gbUpdateLT";
            this.gbUpdateLT.Size = new System.Drawing.Size(87, 83);
            this.gbUpdateLT.TabIndex = 273;
            this.gbUpdateLT.Visible = false;
            // 
            // btnUpdateMasterLT
            // 
            this.btnUpdateMasterLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateMasterLT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateMasterLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateMasterLT.Location = new System.Drawing.Point(5, 39);
            this.btnUpdateMasterLT.Name = "btnUpdateMasterLT";
            this.btnUpdateMasterLT.Size = new System.Drawing.Size(76, 35);
            this.btnUpdateMasterLT.TabIndex = 104;
            this.btnUpdateMasterLT.Text = "Update Master";
            this.btnUpdateMasterLT.UseVisualStyleBackColor = false;
            this.btnUpdateMasterLT.Click += new System.EventHandler(this.btnUpdateMasterLT_Click);
            // 
            // txtLTCode
            // 
            appearance160.BackColor = System.Drawing.Color.LightCyan;
            appearance160.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance160.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtLTCode.Appearance = appearance160;
            this.txtLTCode.AutoSize = true;
            this.txtLTCode.Location = new System.Drawing.Point(5, 16);
            this.txtLTCode.MaxLength = 6;
            this.txtLTCode.Name = "txtLTCode";
            this.txtLTCode.Size = new System.Drawing.Size(76, 21);
            this.txtLTCode.TabIndex = 102;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(3, 1);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(66, 13);
            this.label91.TabIndex = 103;
            this.label91.Text = "Trader Code";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOrg
            // 
            this.btnOrg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOrg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOrg.Image = ((System.Drawing.Image)(resources.GetObject("btnOrg.Image")));
            this.btnOrg.Location = new System.Drawing.Point(346, 62);
            this.btnOrg.Name = "btnOrg";
            this.btnOrg.Size = new System.Drawing.Size(20, 20);
            this.btnOrg.TabIndex = 4;
            this.btnOrg.UseVisualStyleBackColor = false;
            this.btnOrg.Click += new System.EventHandler(this.btnOrg_Click);
            // 
            // txtLocal
            // 
            appearance166.BackColor = System.Drawing.Color.LightCyan;
            appearance166.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance166.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtLocal.Appearance = appearance166;
            this.txtLocal.AutoSize = true;
            this.txtLocal.Location = new System.Drawing.Point(79, 13);
            this.txtLocal.MaxLength = 6;
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.Size = new System.Drawing.Size(63, 21);
            this.txtLocal.TabIndex = 0;
            this.txtLocal.ValueChanged += new System.EventHandler(this.txtLocal_Leave);
            this.txtLocal.Leave += new System.EventHandler(this.txtLocal_Leave);
            this.txtLocal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // cmbOrgType
            // 
            this.cmbOrgType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbOrgType.DisplayMember = "";
            this.cmbOrgType.Location = new System.Drawing.Point(79, 61);
            this.cmbOrgType.Name = "cmbOrgType";
            this.cmbOrgType.Size = new System.Drawing.Size(261, 21);
            this.cmbOrgType.TabIndex = 3;
            this.cmbOrgType.ValueMember = "";
            this.cmbOrgType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbOrgType_InitializeLayout);
            this.cmbOrgType.TextChanged += new System.EventHandler(this.CommonCombo_TextChanged);
            this.cmbOrgType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(371, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 20);
            this.label10.TabIndex = 49;
            this.label10.Text = "Address";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLocal
            // 
            this.btnLocal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLocal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLocal.Image = ((System.Drawing.Image)(resources.GetObject("btnLocal.Image")));
            this.btnLocal.Location = new System.Drawing.Point(146, 13);
            this.btnLocal.Name = "btnLocal";
            this.btnLocal.Size = new System.Drawing.Size(20, 20);
            this.btnLocal.TabIndex = 1;
            this.btnLocal.UseVisualStyleBackColor = false;
            this.btnLocal.Click += new System.EventHandler(this.btnLocal_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(31, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 20);
            this.label12.TabIndex = 44;
            this.label12.Text = "Code";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtlocalROC
            // 
            appearance163.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance163.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtlocalROC.Appearance = appearance163;
            this.txtlocalROC.AutoSize = true;
            this.txtlocalROC.Location = new System.Drawing.Point(79, 37);
            this.txtlocalROC.MaxLength = 14;
            this.txtlocalROC.Name = "txtlocalROC";
            this.txtlocalROC.Size = new System.Drawing.Size(100, 21);
            this.txtlocalROC.TabIndex = 2;
            this.txtlocalROC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(374, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 20);
            this.label11.TabIndex = 46;
            this.label11.Text = "Name";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLocalAdd3
            // 
            appearance164.BackColor = System.Drawing.Color.White;
            this.txtLocalAdd3.Appearance = appearance164;
            this.txtLocalAdd3.AutoSize = true;
            this.txtLocalAdd3.Location = new System.Drawing.Point(450, 84);
            this.txtLocalAdd3.MaxLength = 35;
            this.txtLocalAdd3.Name = "txtLocalAdd3";
            this.txtLocalAdd3.Size = new System.Drawing.Size(256, 21);
            this.txtLocalAdd3.TabIndex = 8;
            this.txtLocalAdd3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(4, 37);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(68, 20);
            this.label50.TabIndex = 83;
            this.label50.Text = "ROC No";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLocalAdd2
            // 
            appearance165.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtLocalAdd2.Appearance = appearance165;
            this.txtLocalAdd2.AutoSize = true;
            this.txtLocalAdd2.Location = new System.Drawing.Point(450, 60);
            this.txtLocalAdd2.MaxLength = 35;
            this.txtLocalAdd2.Name = "txtLocalAdd2";
            this.txtLocalAdd2.Size = new System.Drawing.Size(256, 21);
            this.txtLocalAdd2.TabIndex = 7;
            this.txtLocalAdd2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(2, 61);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 20);
            this.label26.TabIndex = 272;
            this.label26.Text = "Org Type";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLocalAdd1
            // 
            appearance124.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtLocalAdd1.Appearance = appearance124;
            this.txtLocalAdd1.AutoSize = true;
            this.txtLocalAdd1.Location = new System.Drawing.Point(450, 36);
            this.txtLocalAdd1.MaxLength = 35;
            this.txtLocalAdd1.Name = "txtLocalAdd1";
            this.txtLocalAdd1.Size = new System.Drawing.Size(256, 21);
            this.txtLocalAdd1.TabIndex = 6;
            this.txtLocalAdd1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // txtLocalName
            // 
            appearance125.BackColor = System.Drawing.Color.LightCyan;
            appearance125.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance125.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtLocalName.Appearance = appearance125;
            this.txtLocalName.AutoSize = true;
            this.txtLocalName.Location = new System.Drawing.Point(450, 12);
            this.txtLocalName.MaxLength = 35;
            this.txtLocalName.Name = "txtLocalName";
            this.txtLocalName.Size = new System.Drawing.Size(256, 21);
            this.txtLocalName.TabIndex = 5;
            this.txtLocalName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.groupBox5);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(872, 344);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.txtFWAgentCode);
            this.groupBox5.Controls.Add(this.label79);
            this.groupBox5.Controls.Add(this.btnLookupFWCode);
            this.groupBox5.Controls.Add(this.txtFWCode);
            this.groupBox5.Controls.Add(this.txtFWAddress3);
            this.groupBox5.Controls.Add(this.label51);
            this.groupBox5.Controls.Add(this.txtFWAddress2);
            this.groupBox5.Controls.Add(this.label77);
            this.groupBox5.Controls.Add(this.txtFWAddress1);
            this.groupBox5.Controls.Add(this.label78);
            this.groupBox5.Controls.Add(this.txtFWName);
            this.groupBox5.Location = new System.Drawing.Point(8, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(846, 107);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Freight Forwarder";
            // 
            // txtFWAgentCode
            // 
            appearance126.BackColor = System.Drawing.Color.LightCyan;
            appearance126.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance126.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtFWAgentCode.Appearance = appearance126;
            this.txtFWAgentCode.AutoSize = true;
            this.txtFWAgentCode.Enabled = false;
            this.txtFWAgentCode.Location = new System.Drawing.Point(79, 65);
            this.txtFWAgentCode.MaxLength = 14;
            this.txtFWAgentCode.Name = "txtFWAgentCode";
            this.txtFWAgentCode.ReadOnly = true;
            this.txtFWAgentCode.Size = new System.Drawing.Size(100, 21);
            this.txtFWAgentCode.TabIndex = 313;
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(4, 66);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(68, 20);
            this.label79.TabIndex = 314;
            this.label79.Text = "Agent Code";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLookupFWCode
            // 
            this.btnLookupFWCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLookupFWCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLookupFWCode.Image = ((System.Drawing.Image)(resources.GetObject("btnLookupFWCode.Image")));
            this.btnLookupFWCode.Location = new System.Drawing.Point(146, 17);
            this.btnLookupFWCode.Name = "btnLookupFWCode";
            this.btnLookupFWCode.Size = new System.Drawing.Size(20, 20);
            this.btnLookupFWCode.TabIndex = 10;
            this.btnLookupFWCode.UseVisualStyleBackColor = false;
            this.btnLookupFWCode.Click += new System.EventHandler(this.btnLookupFWCode_Click);
            // 
            // txtFWCode
            // 
            appearance3.BackColor = System.Drawing.Color.LightCyan;
            appearance3.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtFWCode.Appearance = appearance3;
            this.txtFWCode.AutoSize = true;
            this.txtFWCode.Enabled = false;
            this.txtFWCode.Location = new System.Drawing.Point(79, 17);
            this.txtFWCode.MaxLength = 6;
            this.txtFWCode.Name = "txtFWCode";
            this.txtFWCode.ReadOnly = true;
            this.txtFWCode.Size = new System.Drawing.Size(63, 21);
            this.txtFWCode.TabIndex = 9;
            // 
            // txtFWAddress3
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.txtFWAddress3.Appearance = appearance9;
            this.txtFWAddress3.AutoSize = true;
            this.txtFWAddress3.Location = new System.Drawing.Point(379, 66);
            this.txtFWAddress3.MaxLength = 35;
            this.txtFWAddress3.Name = "txtFWAddress3";
            this.txtFWAddress3.Size = new System.Drawing.Size(256, 21);
            this.txtFWAddress3.TabIndex = 14;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(31, 17);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(42, 20);
            this.label51.TabIndex = 98;
            this.label51.Text = "Code";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFWAddress2
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtFWAddress2.Appearance = appearance10;
            this.txtFWAddress2.AutoSize = true;
            this.txtFWAddress2.Location = new System.Drawing.Point(379, 42);
            this.txtFWAddress2.MaxLength = 35;
            this.txtFWAddress2.Name = "txtFWAddress2";
            this.txtFWAddress2.Size = new System.Drawing.Size(256, 21);
            this.txtFWAddress2.TabIndex = 13;
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(2, 41);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(70, 20);
            this.label77.TabIndex = 100;
            this.label77.Text = "Name";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFWAddress1
            // 
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtFWAddress1.Appearance = appearance11;
            this.txtFWAddress1.AutoSize = true;
            this.txtFWAddress1.Location = new System.Drawing.Point(379, 18);
            this.txtFWAddress1.MaxLength = 35;
            this.txtFWAddress1.Name = "txtFWAddress1";
            this.txtFWAddress1.Size = new System.Drawing.Size(256, 21);
            this.txtFWAddress1.TabIndex = 12;
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(300, 18);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(72, 20);
            this.label78.TabIndex = 103;
            this.label78.Text = "Address";
            this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFWName
            // 
            appearance13.BackColor = System.Drawing.Color.LightCyan;
            appearance13.BackColorDisabled = System.Drawing.Color.LightCyan;
            appearance13.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtFWName.Appearance = appearance13;
            this.txtFWName.AutoSize = true;
            this.txtFWName.Enabled = false;
            this.txtFWName.Location = new System.Drawing.Point(79, 41);
            this.txtFWName.MaxLength = 35;
            this.txtFWName.Name = "txtFWName";
            this.txtFWName.ReadOnly = true;
            this.txtFWName.Size = new System.Drawing.Size(220, 21);
            this.txtFWName.TabIndex = 11;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.tabControl1);
            this.ultraTabPageControl2.Controls.Add(this.lblModeCargo);
            this.ultraTabPageControl2.Controls.Add(this.gbPack);
            this.ultraTabPageControl2.Controls.Add(this.gbMark);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(21, 2);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(765, 208);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 97);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(753, 107);
            this.tabControl1.TabIndex = 334;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.gbCargoDtls);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(745, 78);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Cargo Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbCargoDtls
            // 
            this.gbCargoDtls.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.gbCargoDtls.Controls.Add(this.txtHSCode);
            this.gbCargoDtls.Controls.Add(this.cmbHSCode);
            this.gbCargoDtls.Controls.Add(this.cmbMeasurementUnit);
            this.gbCargoDtls.Controls.Add(this.cmbMatricsUnit);
            this.gbCargoDtls.Controls.Add(this.cmbGrossUnit);
            this.gbCargoDtls.Controls.Add(this.label35);
            this.gbCargoDtls.Controls.Add(this.btnHS);
            this.gbCargoDtls.Controls.Add(this.cmbPayType);
            this.gbCargoDtls.Controls.Add(this.btnGross);
            this.gbCargoDtls.Controls.Add(this.btnMatricsUnit);
            this.gbCargoDtls.Controls.Add(this.btnMeasure);
            this.gbCargoDtls.Controls.Add(this.label43);
            this.gbCargoDtls.Controls.Add(this.btnCargoClass);
            this.gbCargoDtls.Controls.Add(this.cmbCargoClass);
            this.gbCargoDtls.Controls.Add(this.txtCargoDesc1);
            this.gbCargoDtls.Controls.Add(this.label34);
            this.gbCargoDtls.Controls.Add(this.label37);
            this.gbCargoDtls.Controls.Add(this.label38);
            this.gbCargoDtls.Controls.Add(this.label39);
            this.gbCargoDtls.Controls.Add(this.label40);
            this.gbCargoDtls.Controls.Add(this.uGrossWght);
            this.gbCargoDtls.Controls.Add(this.uMatrics);
            this.gbCargoDtls.Controls.Add(this.uMeasurement);
            this.gbCargoDtls.Controls.Add(this.lblCargoClass);
            this.gbCargoDtls.Location = new System.Drawing.Point(4, -8);
            this.gbCargoDtls.Name = "gbCargoDtls";
            this.gbCargoDtls.Size = new System.Drawing.Size(740, 112);
            this.gbCargoDtls.TabIndex = 18;
            this.gbCargoDtls.TabStop = false;
            // 
            // txtHSCode
            // 
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.txtHSCode.Appearance = appearance32;
            this.txtHSCode.AutoSize = true;
            this.txtHSCode.Location = new System.Drawing.Point(294, 13);
            this.txtHSCode.MaxLength = 70;
            this.txtHSCode.Name = "txtHSCode";
            this.txtHSCode.ReadOnly = true;
            this.txtHSCode.Size = new System.Drawing.Size(100, 21);
            this.txtHSCode.TabIndex = 333;
            // 
            // cmbHSCode
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            this.cmbHSCode.Appearance = appearance33;
            this.cmbHSCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbHSCode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbHSCode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbHSCode.DisplayMember = "";
            this.cmbHSCode.Location = new System.Drawing.Point(102, 36);
            this.cmbHSCode.Name = "cmbHSCode";
            this.cmbHSCode.Size = new System.Drawing.Size(93, 21);
            this.cmbHSCode.TabIndex = 3;
            this.cmbHSCode.ValueMember = "";
            this.cmbHSCode.Visible = false;
            this.cmbHSCode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbHSCode_InitializeLayout);
            this.cmbHSCode.TextChanged += new System.EventHandler(this.cmbHSCode_TextChanged);
            this.cmbHSCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // cmbMeasurementUnit
            // 
            appearance34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbMeasurementUnit.Appearance = appearance34;
            this.cmbMeasurementUnit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbMeasurementUnit.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbMeasurementUnit.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbMeasurementUnit.DisplayMember = "";
            this.cmbMeasurementUnit.Location = new System.Drawing.Point(644, 62);
            this.cmbMeasurementUnit.Name = "cmbMeasurementUnit";
            this.cmbMeasurementUnit.Size = new System.Drawing.Size(55, 21);
            this.cmbMeasurementUnit.TabIndex = 12;
            this.cmbMeasurementUnit.ValueMember = "";
            this.cmbMeasurementUnit.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbMeasurementUnit_InitializeLayout);
            this.cmbMeasurementUnit.TextChanged += new System.EventHandler(this.CommonCombo_TextChanged);
            this.cmbMeasurementUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // cmbMatricsUnit
            // 
            this.cmbMatricsUnit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbMatricsUnit.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbMatricsUnit.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbMatricsUnit.DisplayMember = "";
            this.cmbMatricsUnit.Location = new System.Drawing.Point(644, 37);
            this.cmbMatricsUnit.Name = "cmbMatricsUnit";
            this.cmbMatricsUnit.Size = new System.Drawing.Size(55, 21);
            this.cmbMatricsUnit.TabIndex = 9;
            this.cmbMatricsUnit.ValueMember = "";
            this.cmbMatricsUnit.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbMatricsUnit_InitializeLayout);
            this.cmbMatricsUnit.TextChanged += new System.EventHandler(this.CommonCombo_TextChanged);
            this.cmbMatricsUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommonKeyDown);
            // 
            // cmbGrossUnit
            // 
            appearance35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbGrossUnit.Appearance = appearance35;
            this.cmbGrossUnit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbGrossUnit.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            }
            }
}
