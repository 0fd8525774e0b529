using System;
using System.Data;
using System.Data.SqlClient;

namespace SolvoRio.MSSqlConnect
{
	/// <summary>
	/// Base of the SQL classes: one shared connection, the last error text and the common
	/// fill / execute / update calls. Each call returns false and keeps the message on failure.
	/// </summary>
	public class SqlBaseLib
	{
		private SqlConnection conn;
		private string sErrorMsg = "";

		// the connection is handed out open; it is opened here when it is closed
		public SqlConnection GetConnection
		{
			get
			{
				if (conn.State == ConnectionState.Closed)
					conn.Open();
				return conn;
			}
		}

		public SqlConnection SetConnection
		{
			set { conn = value; }
		}

		public string GetErrorMsg
		{
			get { return sErrorMsg; }
		}

		public string SetErrorMsg
		{
			set { sErrorMsg = value; }
		}

		// Fills tableName; a batch of several SELECTs fills tableName, tableName1, tableName2, ...
		// A table that is already there is emptied and refilled, so columns added to it stay.
		public bool OpenTable(string tableName, string sql, ref DataSet ds)
		{
			bool lbReturn = false;
			try
			{
				SqlDataAdapter ad = new SqlDataAdapter(sql, GetConnection);
				ad.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				if (ds.Tables.Contains(tableName))
					ds.Tables[tableName].Clear();
				for (int i = 1; ds.Tables.Contains(tableName + i); i++)
					ds.Tables[tableName + i].Clear();
				ad.Fill(ds, tableName);
				lbReturn = true;
			}
			catch (Exception e)
			{
				sErrorMsg = e.Message;
			}
			return lbReturn;
		}//OpenTable

		public bool ExecuteNonQuery(string sql)
		{
			bool lbReturn = false;
			try
			{
				SqlCommand cmd = new SqlCommand(sql, GetConnection);
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				sErrorMsg = e.Message;
			}
			return lbReturn;
		}//ExecuteNonQuery

		public bool UpdateTable(string tableName, ref SqlDataAdapter ad, ref DataSet ds)
		{
			bool lbReturn = false;
			try
			{
				SqlCommand[] cmds = { ad.InsertCommand, ad.UpdateCommand, ad.DeleteCommand };
				foreach (SqlCommand cmd in cmds)
				{
					if (cmd != null)
						cmd.Connection = GetConnection;
				}
				ad.Update(ds, tableName);
				lbReturn = true;
			}
			catch (Exception e)
			{
				sErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateTable
	}//SqlBaseLib
}
