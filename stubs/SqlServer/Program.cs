// Stand-in for SQL Server: listens on 127.0.0.1 for the TDS protocol that System.Data.SqlClient
// speaks, and runs each statement on MariaDB through MySqlConnector (see Session.cs).
// Usage: SqlServerStandIn --port N --mysql "Server=...;Port=...;User ID=...;Database=..."
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

static class Program
{
	static int Main(string[] args)
	{
		int port = 0;
		string mysql = null;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--port")
				port = int.Parse(args[i + 1]);
			else if (args[i] == "--mysql")
				mysql = args[i + 1];
		}
		if (port == 0 || mysql == null)
		{
			Console.Error.WriteLine("usage: SqlServerStandIn --port N --mysql \"connection string\"");
			return 2;
		}
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port);
		while (true)
		{
			var client = listener.AcceptTcpClient();
			new Thread(() => new Session(client, mysql).Run()) { IsBackground = true }.Start();
		}
	}
}
