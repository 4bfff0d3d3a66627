// Stand-in for SQL Server, for running and testing QuavaLia here: it listens on localhost (port from
// the command line, default 1433), speaks just as much of the TDS protocol as the program's
// SqlClient needs, and runs every SQL batch that it receives on an in-memory SQLite database seeded
// from accesscontrol.sql, streaming the results back.
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
// The database lives only in memory and is seeded again at each start, so any change a run makes
// is gone when the process ends, unlike SQL Server, which keeps its data.
SqliteConnection db = new SqliteConnection("Data Source=:memory:");
db.Open();
using (SqliteCommand seed = db.CreateCommand())
{
    seed.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "accesscontrol.sql"));
    seed.ExecuteNonQuery();
}
TcpListener listener = TcpListener.Create(port);
listener.Start();
Console.WriteLine("AccessControlServer listening on port " + port);
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    _ = Task.Run(() => Serve(client));
}

void Serve(TcpClient client)
{
    using (client)
    {
        NetworkStream stream = client.GetStream();
        try
        {
            while (true)
            {
                MemoryStream message = new MemoryStream();
                byte type = ReadMessage(stream, message);
                byte[] body = message.ToArray();
                // A login request is acknowledged without checking its user, password or database,
                // unlike SQL Server, which refuses a bad login; any other message that is not a
                // batch gets a bare DONE and is not run.
                if (type == 0x12)
                    // PRELOGIN: only ENCRYPTION, set to "not supported".
                    Send(stream, new byte[] { 0x01, 0x00, 0x06, 0x00, 0x01, 0xFF, 0x02 });
                else if (type == 0x10)
                    Send(stream, LoginAck());
                else if (type == 0x01)
                {
                    int headers = BitConverter.ToInt32(body, 0);
                    Send(stream, RunBatch(Encoding.Unicode.GetString(body, headers, body.Length - headers)));
                }
                else
                    Send(stream, Done(0, 0));
            }
        }
        catch (Exception e) when (e is EndOfStreamException || e is IOException)
        {
        }
    }
}

// Reads the packets of one message; the header's status bit 0x01 marks the last one.
byte ReadMessage(Stream stream, MemoryStream message)
{
    byte[] header = new byte[8];
    while (true)
    {
        stream.ReadExactly(header);
        byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
        stream.ReadExactly(data);
        message.Write(data);
        if ((header[1] & 0x01) != 0) return header[0];
    }
}

void Send(Stream stream, byte[] reply)
{
    const int size = 4096 - 8;
    byte id = 1;
    for (int offset = 0; offset < reply.Length || offset == 0; offset += size)
    {
        int length = Math.Min(size, reply.Length - offset);
        bool last = offset + length >= reply.Length;
        stream.Write(new byte[] { 0x04, (byte)(last ? 0x01 : 0x00), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id++, 0 });
        stream.Write(reply, offset, length);
        if (last) break;
    }
}

byte[] LoginAck()
{
    MemoryStream ms = new MemoryStream();
    BinaryWriter w = new BinaryWriter(ms);
    byte[] name = Encoding.Unicode.GetBytes("AccessControlServer");
    w.Write((byte)0xAD);
    w.Write((ushort)(1 + 4 + 1 + name.Length + 4));
    w.Write((byte)1);
    w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
    w.Write((byte)(name.Length / 2));
    w.Write(name);
    w.Write(new byte[] { 1, 0, 0, 0 });
    w.Write(Done(0, 0));
    return ms.ToArray();
}

byte[] Done(ushort status, long rows)
{
    MemoryStream ms = new MemoryStream();
    BinaryWriter w = new BinaryWriter(ms);
    w.Write((byte)0xFD);
    w.Write(status);
    w.Write((ushort)0);
    w.Write(rows);
    return ms.ToArray();
}

// Each result set goes back as COLMETADATA, ROW tokens and DONE; integer columns as the nullable
// integer type (smallint in 2 bytes, int in 4, others in 8), everything else as nvarchar.
byte[] RunBatch(string sql)
{
    MemoryStream ms = new MemoryStream();
    BinaryWriter w = new BinaryWriter(ms);
    lock (db)
    {
        try
        {
            using SqliteCommand command = db.CreateCommand();
            command.CommandText = sql;
            using SqliteDataReader reader = command.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0) continue;
                int[] sizes = new int[reader.FieldCount];
                w.Write((byte)0x81);
                w.Write((ushort)reader.FieldCount);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string type = reader.GetDataTypeName(i).ToLowerInvariant();
                    sizes[i] = type.StartsWith("smallint") ? 2 : type == "int" ? 4 : type.Contains("int") ? 8 : 0;
                    w.Write(0u);
                    w.Write((ushort)0x0001);
                    if (sizes[i] > 0)
                        w.Write(new byte[] { 0x26, (byte)sizes[i] });
                    else
                        w.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                    byte[] name = Encoding.Unicode.GetBytes(reader.GetName(i));
                    w.Write((byte)(name.Length / 2));
                    w.Write(name);
                }
                long rows = 0;
                while (reader.Read())
                {
                    rows++;
                    w.Write((byte)0xD1);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (sizes[i] > 0)
                        {
                            w.Write((byte)(reader.IsDBNull(i) ? 0 : sizes[i]));
                            if (!reader.IsDBNull(i)) w.Write(BitConverter.GetBytes(reader.GetInt64(i)), 0, sizes[i]);
                        }
                        else if (reader.IsDBNull(i))
                            w.Write((ushort)0xFFFF);
                        else
                        {
                            byte[] text = Encoding.Unicode.GetBytes(reader.GetValue(i).ToString());
                            w.Write((ushort)text.Length);
                            w.Write(text);
                        }
                    }
                }
                w.Write(Done(0x11, rows));
            } while (reader.NextResult());
            w.Write(Done(0x10, Math.Max(reader.RecordsAffected, 0)));
        }
        catch (SqliteException e)
        {
            // Every SQLite error comes back with the same fixed number, state and class whatever
            // its cause, unlike SQL Server, which reports a number of its own for each kind of
            // error.
            ms.SetLength(0);
            byte[] text = Encoding.Unicode.GetBytes(e.Message);
            byte[] server = Encoding.Unicode.GetBytes("AccessControlServer");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4));
            w.Write(50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)(text.Length / 2));
            w.Write(text);
            w.Write((byte)(server.Length / 2));
            w.Write(server);
            w.Write((byte)0);
            w.Write(1);
            w.Write(Done(0x02, 0));
        }
    }
    return ms.ToArray();
}
