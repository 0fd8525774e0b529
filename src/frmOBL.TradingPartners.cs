/*
 * Fills the trading-party sections of the form from the cached TRADER table in dsRef, and lets the
 * user add or change trader master records from the same boxes. Each code box's Leave handler
 * looks the code up and copies the first matching row into the name, address and related boxes, or
 * clears them when nothing matches. Typing "?" skips the lookup; for the oversea, local and notify
 * parties it also shows an update group box where a new code is keyed. That box's button checks
 * the code, calls SaveMaster to INSERT or UPDATE the TRADER row from the visible boxes, reloads
 * dsRef through refsql.OpenTrader and writes the saved code back into the party box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using SolvoRio.MSSqlConnect;
using SolvoRio.eManifest.Sql;
using SolvoRio.eManifest.OBLXml;
using SolvoRio.raStandardLib.PIPs;
using SolvoRio.eManifest.CommonXML;
namespace SolvoRio.eManifest.OceanBL
{
	public partial class frmOBL : System.Windows.Forms.Form
	{
		#region "Variables"

		private static string sCargoDesc1 = "";

		#endregion

    

		/// <summary>
		/// Only rows of category '3' match. On a match the box is rewritten with the stored code.
		/// With no match the typed code stays and the dependent boxes are cleared. Unlike the
		/// oversea, local and notify handlers, "?" here offers no update group box.
		/// </summary>
		private void txtSACode_Leave(object sender, System.EventArgs e)
		{			
			if(txtSACode.Text.Trim()!="?")
			{
				// Each single quote is doubled so the code stays one literal in the filter
				// expression, e.g. O'NEIL gives TRADER='O''NEIL'.
				System.Data.DataRow[] dbRows=dsRef.Tables["TRADER"].Select("TRADER='" + txtSACode.Text.Replace("'", "''") + "' AND  (CATEGORY='3')");
				if(dbRows.Length>0)
				{
					System.Data.DataRow dr=dbRows[0];
					txtSACode.Text=dr["TRADER"].ToString();
					txtSAName.Text=dr["NAME"].ToString();
					txtSAAdd1.Text=dr["ADDRESS1"].ToString();
					txtSAAdd2.Text=dr["ADDRESS2"].ToString();
					txtSAAdd3.Text=dr["ADDRESS3"].ToString();
					txtSAAgent.Text=dr["AUTH_CODE"].ToString();
				}
				else
				{
					txtSAName.Text="";
					txtSAAdd1.Text="";
					txtSAAdd2.Text="";
					txtSAAdd3.Text="";
					txtSAAgent.Text="";
				}	
				
			}

		}

		/// <summary>
		/// Same lookup as txtSACode_Leave but accepts category '6' or '3'. When several rows match,
		/// only the first one Select returns is used.
		/// </summary>
		private void txtPSACode_Leave(object sender, System.EventArgs e)
		{
			if(txtPSACode.Text.Trim()!="?")
			{
				System.Data.DataRow[] dbRows=dsRef.Tables["TRADER"].Select("TRADER='" + txtPSACode.Text.Replace("'", "''") + "' AND  (CATEGORY='6' OR CATEGORY='3')");
				if(dbRows.Length>0)
				{
					System.Data.DataRow dr=dbRows[0];
					txtPSACode.Text=dr["TRADER"].ToString();
					txtPSAName.Text=dr["NAME"].ToString();
					txtPSAAdd1.Text=dr["ADDRESS1"].ToString();
					txtPSAAdd2.Text=dr["ADDRESS2"].ToString();
					txtPSAAdd3.Text=dr["ADDRESS3"].ToString();
					txtPSAAgent.Text=dr["AUTH_CODE"].ToString();
				}
				else
				{
					txtPSAName.Text="";
					txtPSAAdd1.Text="";
					txtPSAAdd2.Text="";
					txtPSAAdd3.Text="";
					txtPSAAgent.Text="";
				}	
			}

		}

		/// <summary>
		/// Looks up category '2' rows and also fills the ROC number and organisation type.
		/// chkUpdateMasterLT runs even when "?" skipped the lookup, and that is how the local
		/// update box appears.
		/// </summary>
		private void txtLocal_Leave(object sender, System.EventArgs e)
		{
			// With "?" the name and address boxes are left as they are, so what the user types
			// there becomes the data SaveMaster("LT") writes.
			if(txtLocal.Text.Trim()!="?")
			{
				System.Data.DataRow[] dbRows=dsRef.Tables["TRADER"].Select("TRADER='" + txtLocal.Text.Replace("'", "''") + "' AND  CATEGORY='2'");
				if(dbRows.Length>0)
				{
					System.Data.DataRow dr=dbRows[0];
					txtLocal.Text=dr["TRADER"].ToString();
					txtLocalName.Text=dr["NAME"].ToString();
					txtLocalAdd1.Text=dr["ADDRESS1"].ToString();
					txtLocalAdd2.Text=dr["ADDRESS2"].ToString();
					txtLocalAdd3.Text=dr["ADDRESS3"].ToString();
					txtlocalROC.Text=dr["ROC_NO"].ToString();
					cmbOrgType.Value=dr["ORG_TYPE"].ToString();
				}
				else
				{
					txtLocalName.Text="";
					txtLocalAdd1.Text="";
					txtLocalAdd2.Text="";
					txtLocalAdd3.Text="";
					txtlocalROC.Text="";
					cmbOrgType.Value="";
				}	
			}
			chkUpdateMasterLT();
		}

        /// <summary>
        /// Looks up category '1' rows. Only name and address are filled, because SaveMaster writes
        /// an empty ROC number and organisation type for this party.
        /// </summary>
        private void txtOversea_Leave(object sender, System.EventArgs e)
        {
            if (txtOversea.Text.Trim() != "?")
            {
                System.Data.DataRow[] dbRows = dsRef.Tables["TRADER"].Select("TRADER='" + txtOversea.Text.Replace("'", "''") + "' AND CATEGORY='1'");
                if (dbRows.Length > 0)
                {
                    System.Data.DataRow dr = dbRows[0];
                    txtOversea.Text = dr["TRADER"].ToString();
                    txtOverseaName.Text = dr["NAME"].ToString();
                    txtOverseaAdd1.Text = dr["ADDRESS1"].ToString();
                    txtOverseaAdd2.Text = dr["ADDRESS2"].ToString();
                    txtOverseaAdd3.Text = dr["ADDRESS3"].ToString();
                }
                else
                {
                    txtOverseaName.Text = "";
                    txtOverseaAdd1.Text = "";
                    txtOverseaAdd2.Text = "";
                    txtOverseaAdd3.Text = "";
                }
            }
            chkUpdateMasterOT();
        }

        /// <summary>
        /// Shows the oversea update box only while the code box holds "?", ignoring surrounding
        /// spaces. Clearing txtOTCode each time stops a code from an earlier save being offered
        /// again.
        /// </summary>
        private void chkUpdateMasterOT()
        {
            if (txtOversea.Text.Trim() != "?")
            {
                gbUpdateOT.Visible = false;
            }
            else
            {
                txtOTCode.Text = "";
                gbUpdateOT.Visible = true;
            }
        }
        
        /// <summary>
        /// Same rule as chkUpdateMasterOT for the local party box and txtLTCode.
        /// </summary>
        private void chkUpdateMasterLT()
        {
            if (txtLocal.Text.Trim() != "?")
            {
                gbUpdateLT.Visible = false;
            }
            else
            {
                txtLTCode.Text = "";
                gbUpdateLT.Visible = true;
            }
        }

        /// <summary>
        /// Same rule as chkUpdateMasterOT for the notify party box and txtNPCode.
        /// </summary>
        private void chkUpdateMasterNP()
        {
            if (txtNotify.Text.Trim() != "?")
            {
                gbUpdateNP.Visible = false;
            }
            else
            {
                txtNPCode.Text = "";
                gbUpdateNP.Visible = true;
            }
        }

		/// <summary>
		/// The filter has no category condition, so a trader row of any category can fill the
		/// notify party.
		/// </summary>
		private void txtNotify_Leave(object sender, System.EventArgs e)
		{		
			if(txtNotify.Text.Trim()!="?")
			{
				System.Data.DataRow[] dbRows=dsRef.Tables["TRADER"].Select("TRADER='" + txtNotify.Text.Replace("'", "''") + "'");
				if(dbRows.Length>0)
				{
					System.Data.DataRow dr=dbRows[0];
					txtNotify.Text=dr["TRADER"].ToString();

					txtNotifyAdd1.Text=dr["ADDRESS1"].ToString();
					txtNotifyAdd2.Text=dr["ADDRESS2"].ToString();
					txtNotifyAdd3.Text=dr["ADDRESS3"].ToString();
					txtNotifyROC.Text=dr["ROC_NO"].ToString();
					txtNotifyName.Text=dr["NAME"].ToString();
				}
				else
				{
					txtNotifyName.Text="";
					txtNotifyAdd1.Text="";
					txtNotifyAdd2.Text="";
					txtNotifyAdd3.Text="";
					txtNotifyROC.Text="";
				}	
				
			}

			chkUpdateMasterNP();
		}
        
        /// <summary>
        /// The order matters. The code is checked first, then saved. dsRef is reloaded so later
        /// Leave lookups find the new row. Only then is the code copied into txtOversea. Setting
        /// Text from code does not raise Leave, so the typed details stay. A failed reload only
        /// shows its message and the steps go on.
        /// </summary>
        private void btnUpdateMasterOT_Click(object sender, System.EventArgs e)
        {
            bool statusChkMandatory = updateMasterOTChkMandatory();
            if (!statusChkMandatory) return;
            
            if (SaveMaster("OT"))
            {
                if (!refsql.OpenTrader(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
                txtOversea.Text = txtOTCode.Text.ToString();

                gbUpdateOT.Visible = false;
            }
        }

        /// <summary>
        /// Returns true only after the statement runs and the success message is shown. A No to the
        /// overwrite question, a failed statement or an exception all return false. Callers pass
        /// only "OT", "LT" or "NP".
        /// </summary>
        private bool SaveMaster(string Category)
        {
            bool saveStatus = false;
            bool updateStatus = false;
            string sqlStatement = "";
            string traderCode = "";
            string traderName = "";
            string traderAdd1 = "";
            string traderAdd2 = "";
            string traderAdd3 = "";

            string roc_no = "";
            string org_type = "";
            string traderCategory = "";

            // This first switch only reads the code needed for the existence check below.
            switch (Category)
            { 
                case "OT":
                    traderCode = txtOTCode.Text.ToString();
                    break;
                case "LT":
                    traderCode = txtLTCode.Text.ToString();
                    break;
                case "NP":
                    traderCode = txtNPCode.Text.ToString();
                    break;
            }

            // The check uses the in-memory TRADER table, so it is only as current as the last
            // OpenTrader load.
            System.Data.DataRow[] dbRows = dsRef.Tables["TRADER"].Select("TRADER='" + traderCode.Replace("'", "''") + "'");
            if (dbRows.Length > 0)
            {
                // No is the default button. Answering No returns false with nothing written.
                DialogResult dlgResult = MessageBox.Show("Trader Code already exist. Continue with update existing record?", "Record Exist", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgResult == DialogResult.No)
                {
                    return false;
                }
                else
                {
                    updateStatus = true;
                }
            }
            else updateStatus = false;

            try
            {
                // Values come from the same boxes the lookups fill. The category written is fixed
                // per party: "1" for oversea, "2" for local, "9" for notify.
                switch (Category)
                {
                    case "OT":
                        traderCode = txtOTCode.Text.ToString();
                        traderName = txtOverseaName.Text.ToString();
                        traderAdd1 = txtOverseaAdd1.Text.ToString();
                        traderAdd2 = txtOverseaAdd2.Text.ToString();
                        traderAdd3 = txtOverseaAdd3.Text.ToString();

                        roc_no = "";
                        traderCategory = "1";
                        org_type = "";
                        break;
                    case "LT":
                        traderCode = txtLTCode.Text.ToString();
                        traderName = txtLocalName.Text.ToString();
                        traderAdd1 = txtLocalAdd1.Text.ToString();
                        traderAdd2 = txtLocalAdd2.Text.ToString();
                        traderAdd3 = txtLocalAdd3.Text.ToString();
                        roc_no = txtlocalROC.Text.ToString();
                        org_type = cmbOrgType.Value.ToString();
                        traderCategory = "2";
                        
                        break;
                    case "NP":
                        traderCode = txtNPCode.Text.ToString();
                        traderName = txtNotifyName.Text.ToString();
                        traderAdd1 = txtNotifyAdd1.Text.ToString();
                        traderAdd2 = txtNotifyAdd2.Text.ToString();
                        traderAdd3 = txtNotifyAdd3.Text.ToString();
                        roc_no = txtNotifyROC.Text.ToString();
                        traderCategory = "9";
                        org_type = "";
                        break;
                }

                // Quotes are doubled after reading and before concatenation, so a value like
                // O'NEIL is stored as typed rather than ending the SQL literal.
                traderCode = traderCode.Replace("'", "''");
                traderName = traderName.Replace("'", "''");
                traderAdd1 = traderAdd1.Replace("'", "''");
                traderAdd2 = traderAdd2.Replace("'", "''");
                traderAdd3 = traderAdd3.Replace("'", "''");
                roc_no = roc_no.Replace("'", "''");
                org_type = org_type.Replace("'", "''");

                // UPDATE also rewrites CATEGORY with the current path's code. A local trader
                // updated through the notify box becomes '9'. The local lookup, which filters on
                // '2', then no longer finds it, while the unfiltered notify lookup still does.
                if (!updateStatus)
                {
                    sqlStatement = "INSERT INTO TRADER (TRADER,ROC_NO,NAME,ADDRESS1,ADDRESS2,ADDRESS3,CATEGORY,ORG_TYPE) VALUES ('" +
                                        traderCode + "','" + roc_no + "','" + traderName + "','" + traderAdd1 + "','" + traderAdd2 + "','" + traderAdd3 + "','" + traderCategory + "','" + org_type + "')";
                }
                else
                {
                    sqlStatement = "UPDATE TRADER SET NAME='" + traderName + "',ROC_NO='" + roc_no + "',  ADDRESS1='" + traderAdd1 + "',ADDRESS2='" + traderAdd2 +
                        "',ADDRESS3='" + traderAdd3 + "',  CATEGORY='" + traderCategory + "',ORG_TYPE='" + org_type + "'  WHERE TRADER='" + traderCode + "'";
                    
                }

                // On failure the error text from refsql is shown and false is returned before the
                // success message.
                if (!refsql.ExecNonQuery(sqlStatement))
                {
                    MessageBox.Show(refsql.GetErrorMsg);
                    return false;
                }
                
                MessageBox.Show("Save Successful","Save");
                saveStatus = true;

            }
            catch(Exception ex)
            {
                // The exception leaves saveStatus false, so the calling button skips the reload
                // and keeps the update box open.
                ra.StandardUI.raMsgBox.GeneralError(ex.Message +"\n"+ex.StackTrace, "Open Table Trading Partner-Trader");
            }

            return saveStatus;
        }

        /// <summary>
        /// Only text that is exactly empty is rejected; a code of spaces passes. On rejection,
        /// focus moves back to the code box so the user can key it in.
        /// </summary>
        private bool updateMasterOTChkMandatory()
        {
            if (txtOTCode.Text.ToString().Equals(""))
            {
                MessageBox.Show("Oversea Trader Code Empty. Please key in Oversea Trader Code.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtOTCode.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same check as updateMasterOTChkMandatory for txtLTCode.
        /// </summary>
        private bool updateMasterLTChkMandatory()
        {
            if (txtLTCode.Text.ToString().Equals(""))
            {
                MessageBox.Show("Local Trader Code Empty. Please key in Local Trader Code.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtLTCode.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same check as updateMasterOTChkMandatory for txtNPCode.
        /// </summary>
        private bool updateMasterNPChkMandatory()
        {
            if (txtNPCode.Text.ToString().Equals(""))
            {
                MessageBox.Show("Notify Party Trader Code Empty. Please key in Notify Party Trader Code.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtNPCode.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same sequence as btnUpdateMasterOT_Click for the local party: check, save with category
        /// "2", reload dsRef, copy the code into txtLocal, hide the box.
        /// </summary>
        private void btnUpdateMasterLT_Click(object sender, System.EventArgs e)
        {
            bool statusChkMandatory = updateMasterLTChkMandatory();
            if (!statusChkMandatory) return;

            if (SaveMaster("LT"))
            {
                if (!refsql.OpenTrader(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
                txtLocal.Text = txtLTCode.Text.ToString();                
                gbUpdateLT.Visible = false;
            }
        }

        /// <summary>
        /// Same sequence as btnUpdateMasterOT_Click for the notify party, saving with category "9"
        /// and copying the code into txtNotify.
        /// </summary>
        private void btnUpdateMasterNP_Click(object sender, System.EventArgs e)
        {
            bool statusChkMandatory = updateMasterNPChkMandatory();
            if (!statusChkMandatory) return;

            if (SaveMaster("NP"))
            {
                if (!refsql.OpenTrader(dsRef)) MessageBox.Show(refsql.GetErrorMsg);
                txtNotify.Text = txtNPCode.Text.ToString();
                gbUpdateNP.Visible = false;
            }
        }

        /// <summary>
        /// dsSCN is replaced only when OpenSCNNO succeeds. On failure the error is shown and the
        /// previously loaded data set stays in use.
        /// </summary>
        private void btnRefreshSCN_Click(object sender, System.EventArgs e)
        {
            if (!sqlSCN.OpenSCNNO("")) MessageBox.Show(sqlSCN.GetErrorMsg);
            else dsSCN = sqlSCN.dsUser;
        }


	}
	
}
