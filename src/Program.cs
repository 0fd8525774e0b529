using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace SolvoRio.eManifest.OceanBL
{
	/// <summary>
	/// Starts the program: the OBL listing, or the screen named by the first argument.
	/// </summary>
	public static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OceanBL"].ConnectionString);
			cn.Open();
			Application.Run(CreateForm(args.Length > 0 ? args[0] : "", cn, args.Skip(1).ToArray()));
		}

		/// <summary>
		/// Creates the screen and sets what its opener sets; "nil" also takes the SCN No and, for an
		/// existing declaration, its Job No.
		/// </summary>
		public static Form CreateForm(string name, SqlConnection cn, params string[] more)
		{
			switch (name.ToLower())
			{
				case "assignscn":
					frmAssignSCN assignScn = new frmAssignSCN();
					assignScn.SetSqlConnection = cn;
					assignScn.SetRefSqlConnection = cn;
					assignScn.SetFormLabel = "Assign SCN";
					assignScn.SetLabel = "Assign SCN";
					return assignScn;
				case "assignport":
					frmAssignPort assignPort = new frmAssignPort();
					assignPort.SetSqlConnection = cn;
					assignPort.SetRefSqlConnection = cn;
					assignPort.SetFormLabel = "Assign Port";
					assignPort.SetLabel = "Assign Port";
					return assignPort;
				case "maintainscn":
					frmMaintainSCN2 maintainScn = new frmMaintainSCN2();
					maintainScn.SetSqlConnection = cn;
					maintainScn.SetRefSqlConnection = cn;
					maintainScn.SetFormLabel = "SCN Maintenance";
					maintainScn.SetLabel = "SCN Maintenance";
					return maintainScn;
				default:
					frmOBLListing listing = new frmOBLListing();
					listing.sql.SetConnection = cn;
					listing.refsql.SetConnection = cn;
					listing.sUser = Environment.UserName;
					listing.SystemID = ConfigurationManager.AppSettings["SystemID"];
					if (name.ToLower() == "nil")
						listing.Shown += delegate { OpenNil(listing, cn, more[0], more.Length > 1 ? more[1] : ""); };
					return listing;
			}
		}

		/// <summary>
		/// Opens a NIL manifest declaration of ship call sSCNNo as its listing would: new without a
		/// Job No, else in edit mode, unsent only for the response types 01P, TTT and 963.
		/// </summary>
		static void OpenNil(frmOBLListing listing, SqlConnection cn, string sSCNNo, string sJobNo)
		{
			string sResType = "";
			if (sJobNo != "")
			{
				SqlCommand cmd = new SqlCommand("SELECT RES_TYPE FROM LATEST_RESPONSE WHERE JOB_NO = @Job_No AND DOC_ID = 'OBL'", cn);
				cmd.Parameters.Add("@Job_No", SqlDbType.NVarChar, 14).Value = sJobNo;
				sResType = Convert.ToString(cmd.ExecuteScalar()).Trim();
			}
			bool bSent = sJobNo != "" && sResType != "01P" && sResType != "TTT" && sResType != "963";
			listing.OpenFrmOBL(sJobNo, bSent, sResType, "NIL", sSCNNo, "NIL");
		}
	}
}
