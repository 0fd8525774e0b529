/*
 * Partial of the ocean BL form that reacts to the declaration-type combo and sets up the look of
 * its grids and drop-down combos. When the declaration type changes, cmbDeclType_TextChanged reads
 * the code from the combo's active row into the shared uRow and declType fields. It then relabels
 * the reference field, enables or clears the destination, discharge and transshipment port inputs
 * through EnableControlCombo, and may default a port code from the company record. The
 * InitializeLayout handlers copy a shared layout, then set captions, widths and hidden columns.
 * The cargo grid handlers open the cargo editor on double-click or Enter and refresh the dependent
 * panels when the selection changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using SolvoRio.StdLib.StdMethod;

namespace SolvoRio.eManifest.OceanBL
{
	public partial class frmOBL : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs on every text change of cmbDeclType. The result depends on the combo having an
		/// active row whose Code cell holds one of the four codes in the switch. Any other code
		/// leaves the form as it is. With no active row the combo value is reset to an empty
		/// string.
		/// </summary>
		private void cmbDeclType_TextChanged(object sender, System.EventArgs e)
		{
			// uRow is a form-level field, so after this handler it still points at the selected
			// declaration row for any other code that reads it.
			uRow = cmbDeclType.ActiveRow;

			if (uRow != null)
			{
				// declType is stored on the form as a string, which is why the cases compare
				// against "23", "22", "28" and "28A" rather than numbers.
				declType = (uRow.Cells["Code"].Value).ToString();

				// When MessageType is "NIL", declType is still recorded above, but no field is
				// relabelled, enabled or cleared.
				if (MessageType != "NIL") 
				{
					switch (declType)
					{
						// Example: code "23" calls EnableControlCombo(true, true, false), which
						// leaves destination and discharge editable and empties txtTrans and
						// lblTrans.
						case "23": //BL
							lblOCBL.Text="Ocean BL";
							ChangeColorComboDest(false);
							EnableControl2ndCarrier(false);
							EnableControlCombo(true, true, false);
							
							//--fill in with PKG or BWH 14/01/2019 --
							if(txtDisch.Text=="") 
							{
								// Sets the default port to "MYPKG" first. The company query below
								// can only replace it with "MYBWH", so the field is never left
								// empty on this path. A port the user already typed is kept,
								// because this block runs only when txtDisch is empty.
								txtDisch.Text="MYPKG";
								OBLSql x=new OBLSql();
								x.SetConnection=sql.GetConnection;
								// Loads the company record with a separate OBLSql instance on the
								// form's existing connection. Only the state column of the first
								// COMPANY row decides the default.
								x.OpenCompany("");
								if( x.dsUser.Tables["COMPANY"].Rows[0]["state"].ToString().Equals("PG"))
								{
									txtDisch.Text="MYBWH";
								}
								//-- force fill description
								if(txtDisch.Text!="")
								{ DataRow[] row=dsRef.Tables["PORT"].Select("code='"+txtDisch.Text+"'");
									// Column index 1 of the matching PORT row is shown as the port
									// description. When the code is not in dsRef's PORT table,
									// lblDisch keeps its previous text.
									if(row.Length>0) {lblDisch.Text=row[0][1].ToString();}
								}
							}

							//--end 14/01/2019
							
							txtNotifyAdd1.Appearance.BackColor=Color.FromArgb(255,255,192);
							// Only this case sets txtDest back to white. The other cases leave its
							// colour as it was.
							txtDest.Appearance.BackColor=Color.White;
							break;

						// A booking note defaults the loading port (txtLoad/lblLoad) rather than
						// the discharge port. It uses the same company-state rule and PORT lookup
						// as the BL case.
						case "22": //Booking Note
							lblOCBL.Text="Booking Ref No.";
							ChangeColorComboDest(false);
							EnableControl2ndCarrier(false);
							EnableControlCombo(true, true, false);
							
							//--fill in with PKG or BWH 14/01/2019 --
							if(txtLoad.Text=="") 
							{
								txtLoad.Text="MYPKG";
								OBLSql x=new OBLSql();
								x.SetConnection=sql.GetConnection;
								x.OpenCompany("");
								if( x.dsUser.Tables["COMPANY"].Rows[0]["state"].ToString().Equals("PG"))
								{
									txtLoad.Text="MYBWH";
								}
								//-- force fill description
								if(txtLoad.Text!="")
								{ DataRow[] row=dsRef.Tables["PORT"].Select("code='"+txtLoad.Text+"'");
									if(row.Length>0) {lblLoad.Text=row[0][1].ToString();}
								}

							}
							//--end 14/01/2019
							
							txtNotifyAdd1.Appearance.BackColor=Color.White;
							// Unlike the BL case, the notify-address field is shown white here
							// rather than light yellow.
							break;

						// The transshipment codes pass true to all three flags, so the
						// transshipment port stays editable and nothing is cleared. The
						// second-carrier controls are enabled through
						// EnableControl2ndCarrier(true).
						case "28": //Transshipment - Carrier A
							lblOCBL.Text="Ocean BL";
							ChangeColorComboDest(true);
							EnableControl2ndCarrier(true);
							EnableControlCombo(true, true, true);
							txtNotifyAdd1.Appearance.BackColor=Color.FromArgb(255,255,192);
							break;

						// Shares the enabling of the Carrier A case and the "Booking Ref No."
						// label of the booking note. txtNotifyAdd1's colour is not changed here,
						// so it keeps whatever an earlier selection set.
						case "28A": //Transshipment - Carrier B
							lblOCBL.Text="Booking Ref No.";
							ChangeColorComboDest(true);
							EnableControl2ndCarrier(true);
							EnableControlCombo(true, true, true);
							break;
					}
				}
			}
			else cmbDeclType.Value = "";
		}

		/// <summary>
		/// Each flag pairs one text box with its lookup button: 1 for destination, 2 for discharge
		/// and 3 for transshipment. A false flag both disables the pair and wipes the code and its
		/// description label. Switching a field off and back on therefore loses the earlier value.
		/// </summary>
		private void EnableControlCombo(bool bEnable1, bool bEnable2, bool bEnable3)
		{
			txtDest.Enabled = bEnable1;
			txtDisch.Enabled = bEnable2;
			txtTrans.Enabled = bEnable3;

			btnDest.Enabled = bEnable1;
			btnDisch.Enabled = bEnable2;
			btnTrans.Enabled = bEnable3;

			if(bEnable1 == false)
			{
				txtDest.Text = "";
				lblDest.Text = "";
			}
			
			if(bEnable2 == false)
			{
				txtDisch.Text = "";
				lblDisch.Text = "";
			}
			
			if(bEnable3 == false)
			{
				txtTrans.Text = "";
				lblTrans.Text = "";
			}
		}

		private void ChangeColorComboDest(bool bChange)
		{
		}

		/// <summary>
		/// True shows the discharge box light yellow (255,255,192) and false shows it white.
		/// </summary>
		private void ChangeColorComboDisch(bool bChange)
		{
			if(bChange) txtDisch.Appearance.BackColor = Color.FromArgb(255,255,192);
			else txtDisch.Appearance.BackColor = Color.White;
		}
		
		/// <summary>
		/// The colours run the opposite way to ChangeColorComboDisch. True gives LightCyan and
		/// false gives the light yellow (255,255,192).
		/// </summary>
		private void ChangeColorOBL(bool bChange)
		{
			if(bChange) txtOCBL.Appearance.BackColor = Color.LightCyan;
			else txtOCBL.Appearance.BackColor = Color.FromArgb(255,255,192);
		}
	
		/// <summary>
		/// Makes the containerised grid read-only, since adding, deleting and updating rows are all
		/// turned off. Columns auto-fit and rows can be resized freely. The bound source must
		/// supply Container_no, Job_no and Item_No columns for the per-column settings at the end.
		/// </summary>
		private void ugContainerised_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			ugContainerised.DisplayLayout.AutoFitColumns = true;
			ugContainerised.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
			ugContainerised.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
			
			ugContainerised.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.WhiteSmoke;
			ugContainerised.DisplayLayout.Override.RowPreviewAppearance.BackColor = Color.LightBlue;
			ugContainerised.DisplayLayout.Appearance.BackColor = Color.White;
			
			ugContainerised.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			ugContainerised.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			ugContainerised.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
			ugContainerised.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
			ugContainerised.DisplayLayout.Override.BorderStyleRowSelector = UIElementBorderStyle.None;
			ugContainerised.DisplayLayout.Override.RowSizing = RowSizing.Free;
			ugContainerised.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;

			// Only the container number gets a readable caption. Job and item numbers stay in the
			// data but are hidden from view.
			e.Layout.Bands[0].Columns["Container_no"].Header.Caption	= "Container No";
			e.Layout.Bands[0].Columns["Job_no"].Hidden					= true;
			e.Layout.Bands[0].Columns["Item_No"].Hidden					= true;
		}

		/// <summary>
		/// Gives the container-number drop-down the same read-only, borderless style as the
		/// containerised grid, but without auto-fit. It captions the five visible columns and hides
		/// the reefer temperature, supplier, movement and contact columns that the bound source
		/// also carries.
		/// </summary>
		private void cmbContNo_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbContNo.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
			cmbContNo.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
			
			cmbContNo.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.WhiteSmoke;
			cmbContNo.DisplayLayout.Override.RowPreviewAppearance.BackColor = Color.LightBlue;
			cmbContNo.DisplayLayout.Appearance.BackColor = Color.White;
			
			cmbContNo.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			cmbContNo.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			cmbContNo.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
			cmbContNo.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
			cmbContNo.DisplayLayout.Override.BorderStyleRowSelector = UIElementBorderStyle.None;
			cmbContNo.DisplayLayout.Override.RowSizing = RowSizing.Free;
			cmbContNo.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;

			e.Layout.Bands[0].Columns["Container_no"].Header.Caption = "Container No";
			e.Layout.Bands[0].Columns["Container_Size"].Header.Caption = "Container Size";
			e.Layout.Bands[0].Columns["Container_Status"].Header.Caption = "Container Status";
			e.Layout.Bands[0].Columns["Seal_number"].Header.Caption = "Seal No";
			e.Layout.Bands[0].Columns["Seal_party"].Header.Caption = "Seal Party";

			e.Layout.Bands[0].Columns["Job_no"].Hidden					= true;
			e.Layout.Bands[0].Columns["temperature_storage"].Hidden		= true;
			e.Layout.Bands[0].Columns["temperature_storageF"].Hidden	= true;
			e.Layout.Bands[0].Columns["temperature_transport"].Hidden	= true;
			e.Layout.Bands[0].Columns["temperature_transportF"].Hidden	= true;
			e.Layout.Bands[0].Columns["container_supplier"].Hidden		= true;
			e.Layout.Bands[0].Columns["container_movement"].Hidden		= true;
			e.Layout.Bands[0].Columns["refercontact"].Hidden			= true;
		}

		private void cmbNationality_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Each combo handler first copies the shared combo layout from InfraCellValueUtil,
			// then overrides per-column captions and widths. The bound source must have Code and
			// Description columns.
			cmbNationality.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 80;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbShipFlag_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbShipFlag.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 80;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbCS_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbCS.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 80;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbNationality2_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbNationality2.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 80;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbShipFlag2_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbShipFlag2.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 80;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbConSize_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Container-size entries use narrower columns (45 and 90) than most other code lists.
			cmbConSize.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 45;
			e.Layout.Bands[0].Columns["Description"].Width = 90;
		}

		private void cmbContStatus_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbContStatus.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 40;
			e.Layout.Bands[0].Columns["Description"].Width = 150;
		}

		private void cmbMoveStatus_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbMoveStatus.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 40;
			e.Layout.Bands[0].Columns["Description"].Width = 150;
		}

		private void cmbSealParty_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbSealParty.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 40;
			e.Layout.Bands[0].Columns["Description"].Width = 150;
		}

		private void cmbReefer_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// The reefer list exposes Name instead of Description, so its caption and width are
			// set on that column.
			cmbReefer.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Name"].Header.Caption = "Name";
			e.Layout.Bands[0].Columns["Code"].Width = 80;
			e.Layout.Bands[0].Columns["Name"].Width = 200;
		}

		private void cmbPackType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbPackType.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 40;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbHSCode_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbHSCode.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 100;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbCargoClass_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbCargoClass.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 80;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbPayType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbPayType.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 40;
			e.Layout.Bands[0].Columns["Description"].Width = 100;
		}


		private void cmbGrossUnit_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbGrossUnit.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			// The three unit combos set only column widths and leave the column captions as they
			// are.
			e.Layout.Bands[0].Columns["Code"].Width = 50;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbMatricsUnit_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbMatricsUnit.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Width = 50;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbMeasurementUnit_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbMeasurementUnit.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Width = 50;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void cmbDeclType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbDeclType.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 40;
			e.Layout.Bands[0].Columns["Description"].Width = 160;
		}

		private void cmbPort_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// The port list's description column is Desc1, captioned "Description" here and
			// widened to 270.
			cmbPort.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Desc1"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 60;
			e.Layout.Bands[0].Columns["Desc1"].Width = 270;
		}

		private void cmbOrgType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbOrgType.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 40;
			e.Layout.Bands[0].Columns["Description"].Width = 250;
		}

		private void cmbCountry_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbCountry.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 80;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		private void ugCargo_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// The cargo grid takes the shared grid layout, not the combo layout. It shows only
			// cargo number, package number and type, and hides every other cargo column listed
			// below.
			ugCargo.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraGridLayout());

			e.Layout.Bands[0].Columns["Item_No"].Header.Caption		= "Cargo No";
			e.Layout.Bands[0].Columns["Package_No"].Header.Caption	= "Package No";
			e.Layout.Bands[0].Columns["Package_Type"].Header.Caption= "Package Type";
			
			e.Layout.Bands[0].Columns["Job_No"].Hidden					= true;
			e.Layout.Bands[0].Columns["Cargo_Type"].Hidden				= true;
			e.Layout.Bands[0].Columns["Cargo_Desc1"].Hidden				= true;
			e.Layout.Bands[0].Columns["Cargo_Desc2"].Hidden				= true;
			e.Layout.Bands[0].Columns["Payment_Type"].Hidden			= true;
			e.Layout.Bands[0].Columns["Cargo_Class"].Hidden				= true;
			e.Layout.Bands[0].Columns["Cargo_ClassDesc"].Hidden			= true;
			e.Layout.Bands[0].Columns["mark_nos"].Hidden				= true;
			e.Layout.Bands[0].Columns["gross_weight"].Hidden			= true;
			e.Layout.Bands[0].Columns["gross_weight_unit"].Hidden		= true;
			e.Layout.Bands[0].Columns["measurement"].Hidden				= true;
			e.Layout.Bands[0].Columns["measurement_unit"].Hidden		= true;
			e.Layout.Bands[0].Columns["matrics"].Hidden					= true;
			e.Layout.Bands[0].Columns["matrics_unit"].Hidden			= true;
			e.Layout.Bands[0].Columns["harmonisedcode"].Hidden			= true;
		}
		
		/// <summary>
		/// Opens the cargo editor on double-click, but only while bSent is false. The hit test maps
		/// the mouse point to a grid element and asks it for its row. A click on a header or on
		/// empty space yields no row and is ignored.
		/// </summary>
		private void ugCargo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(!bSent)
			{
				UIElement oElement = ugCargo.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X,e.Y));
				UltraGridRow oRow = (UltraGridRow)oElement.GetContext(typeof(UltraGridRow));

				if(oRow==null) return;
				if(e.Clicks==2) { btnEditCargo_Click(sender, e); }
			}
		}

		/// <summary>
		/// Refreshes everything that depends on the chosen cargo line in a fixed order: cargo
		/// details, then the containerised grid, then the vehicle grid. It ends by preparing a new
		/// vehicle entry and disabling the vehicle controls.
		/// </summary>
		private void ugCargo_AfterSelectedChanged(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			FillCargoData();
			FillContainerised();
			LoadVehicleGrid();
			InitNewVehicle();
			EnableControlVehicle(false, false);
		}

		private void ugCargo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter opens the editor for the active row, and unlike the
			// double-click path it does not check bSent.
			if(e.KeyCode==Keys.Enter)
			{
				// Requires an active row, so pressing Enter on an empty grid does nothing.
				if(ugCargo.ActiveRow != null) btnEditCargo_Click(sender, e);
			}
		}

		/// <summary>
		/// KeyDown handler shared by the single-line entry fields: Enter moves on to the next
		/// control in tab order, as Tab does (from the focused control, which for a combo is its
		/// inner text box).
		/// </summary>
		private void CommonKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				this.ProcessTabKey(true);
			}
		}
	}
}
