/*
 * Gives each test class one SQL Server connection, built from the config setting OceanBL, and
 * hands it to every OBLSql it creates. xUnit disposes the fixture, and with it the connection,
 * after the class's last test. The static helpers make a job number no other test uses and a bill
 * filled before any save, so tests can predict what the database returns.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using SolvoRio.raStandardLib.PIPs;

namespace SolvoRio.eManifest.OceanBL.Tests
{
	/// <summary>One connection to the database named by the program's setting "OceanBL" (scripts/start-db.sh).</summary>
	public class DbFixture : IDisposable
	{
		/// <summary>
		/// Static, so the numbering carries across all fixtures. Tests run one at a time under the
		/// assembly attribute in ListingTests, so the plain increment has no concurrent callers.
		/// </summary>
		static int count;
		public readonly SqlConnection Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["OceanBL"].ConnectionString);

		public OBLSql NewSql()
		{
			OBLSql sql = new OBLSql();
			sql.SetConnection = Connection;
			return sql;
		}

		/// <summary>A job number no other test uses (14 characters, as MASTER_JOB.Job_No).</summary>
		public static string NewJob()
		{
			// One letter, ten digits of time to the second and a three-digit counter make 14
			// characters. The counter keeps apart jobs made within the same second; the tenth
			// call, for instance, ends in 010.
			return "T" + DateTime.Now.ToString("MMddHHmmss") + (++count).ToString("000");
		}

		/// <summary>A bill filled the way frmOBL fills it before saving (inward declaration 23).</summary>
		public static OBLXml.OceanBL NewBill(string job)
		{
			OBLXml.OceanBL b = new OBLXml.OceanBL();
			b.JobNo = job;
			b.JobInfo.JobNo = job;
			b.JobInfo.UserID = "TESTER";
			b.JobInfo.DeclType.Code = "23";
			b.JobInfo.Status = "A";
			b.JobInfo.Send_Status = "P";
			b.JobInfo.LastUpdate_By = "TESTER";
			b.ShipmentInfo.LoadingPort.Code = "SGSIN";
			b.ShipmentInfo.LoadingPort.Description = "SINGAPORE";
			b.ShipmentInfo.DischargePort.Code = "MYPKG";
			b.ShipmentInfo.DischargePort.Description = "PORT KLANG";
			b.ShipmentInfo.DestinationPort = b.ShipmentInfo.DischargePort;
			b.ShipmentInfo.PortOprt.Operator.Code = "WP";
			b.ShipmentInfo.BySea.OceanBL = "BL" + job.Substring(1);
			b.ShipmentInfo.BySea.SCNInfo.SCNNo = "S00001";
			b.ShipmentInfo.BySea.SCNInfo.VoyageNo = "V001";
			b.ShipmentInfo.BySea.SCNInfo.ETA = new DateTime(2024, 5, 6);
			b.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Code = "VSL01";
			b.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Description = "OCEAN STAR";
			b.ShipmentInfo.CustomsStation.Code = "B10";
			b.ShipmentInfo.Origin.Code = "SG";
			b.Other_Info.Package_No_InWords = "TWO PACKAGES";
			// Index i gives each partner the code TR plus i and the matching name, so the first is
			// TR0, LOCAL CO.
			TradingPartner[] parties = { b.LocalTradingPartner, b.OverseaTradingPartner, b.NotifyParty, b.SA, b.PSA, b.FreightForwarder };
			string[] names = { "LOCAL CO", "OVERSEA CO", "NOTIFY CO", "SHIP AGENT", "PORT AGENT", "FORWARDER" };
			for (int i = 0; i < parties.Length; i++)
			{
				parties[i].Trader.Code = "TR" + i;
				parties[i].BusinessDtl.CompanyName = names[i];
				parties[i].BusinessDtl.MaillingAddr.Address1 = "STREET " + i;
			}
			b.SecondCarrierInfo.fromSCN = true;
			b.SecondCarrierInfo.VoyageNo.Code = "V002";
			b.SecondCarrierInfo.VesselID.Code = "VSL02";
			b.Resp.SysID = "EME";
			b.Resp.DocID = "OBL";
			b.Resp.ResType = "01P";
			b.Resp.ResCounter = 1;
			b.Resp.SendCode = job;
			return b;
		}

		public void Dispose()
		{
			Connection.Dispose();
		}
	}
}
