using System;
using System.Configuration;
using System.Data.SqlClient;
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
			Application.Run(CreateForm(args.Length > 0 ? args[0] : "", cn));
		}

		/// <summary>
		/// Creates the screen and sets what its opener sets.
		/// </summary>
		public static Form CreateForm(string name, SqlConnection cn)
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
					return listing;
			}
		}
	}
}
