// SQL Server stand-in for this project: a TDS-to-PostgreSQL bridge, NOT SQL Server.
// Listens on 127.0.0.1:$SAM_SQL_PORT (default 14330), speaks TDS 7.x as Mono's System.Data.SqlClient does,
// and runs every statement on PostgreSQL ($SAM_PG) through Npgsql, one connection per client connection.
using System.Net;
using System.Net.Sockets;
using Npgsql;
using SqlServerStandIn;

int port = int.Parse(Environment.GetEnvironmentVariable("SAM_SQL_PORT") ?? "14330");
string pg = Environment.GetEnvironmentVariable("SAM_PG") ?? "Host=127.0.0.1;Port=5432;Username=postgres;Database=sam";
using var ds = NpgsqlDataSource.Create(pg);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SqlServerStandIn (TDS-to-PostgreSQL bridge, not SQL Server) listening on 127.0.0.1:{port}");
for (int id = 1; ; id++)
{
    var client = await listener.AcceptTcpClientAsync();
    client.NoDelay = true;
    var session = new Session(client, ds, id);
    _ = Task.Factory.StartNew(session.Run, TaskCreationOptions.LongRunning);
}
