// Stand-in for Microsoft SQL Server: the TDS 7.4 side of one client connection (MS-TDS):
// PRELOGIN without encryption, LOGIN7 checked against the user and password, SQL batches answered
// with COLMETADATA, ROW, DONE and ERROR tokens.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// Serves one client socket until it closes. Messages are reassembled from packets, LOGIN7 creates
/// the SqlExecutor that later batches run through, and each reply is built by a TokenWriter and
/// then cut into packets.
/// </summary>
class TdsSession
{
    const byte Batch = 0x01, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12, Reply = 0x04;
    const byte ResetConnection = 0x08;
    /// <summary>
    /// Replies are always cut to this size and no packet-size ENVCHANGE is sent, whereas SQL Server
    /// uses the packet size the client asks for in LOGIN7.
    /// </summary>
    const int PacketSize = 4096;

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly SqlHost host;
    SqlExecutor executor;

    public TdsSession(TcpClient client, SqlHost host)
    {
        this.client = client;
        stream = client.GetStream();
        this.host = host;
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte status, out byte[] payload))
            {
                var reply = new TokenWriter();
                if (type == PreLogin)
                {
                    Send(PreLoginReply());
                    continue;
                }
                if (type == Login7)
                {
                    if (!Login(payload, reply)) { Send(reply.ToArray()); break; }
                }
                else if (type == Batch && executor != null)
                {
                    // A reset only returns the session to master, whereas SQL Server's connection
                    // reset also clears other session state such as temporary tables and SET
                    // options.
                    if ((status & ResetConnection) != 0 && executor.Database != "master") executor.Use("master");
                    int headers = BinaryPrimitives.ReadInt32LittleEndian(payload);
                    executor.Execute(Encoding.Unicode.GetString(payload, headers, payload.Length - headers), reply);
                }
                else if (type == Attention)
                    reply.Done(0x20, 0, false);
                else
                    reply.Error(50000, 1, 16, "The stand-in does not take TDS messages of type " + type + ".");
                Send(reply.ToArray());
            }
        }
        catch (IOException) { }
        finally
        {
            executor?.Dispose();
            client.Close();
        }
    }

    bool Login(byte[] p, TokenWriter reply)
    {
        byte[] Field(int at) => p.AsSpan(BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at)), BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at + 2)) * 2).ToArray();
        string user = Encoding.Unicode.GetString(Field(40)), database = Encoding.Unicode.GetString(Field(68));
        // The client swaps each password byte's halves and XORs it with 0xA5.
        byte[] pwd = Field(44).Select(b => (byte)(((b ^ 0xA5) << 4 | (b ^ 0xA5) >> 4) & 0xFF)).ToArray();
        if (user != host.User || Encoding.Unicode.GetString(pwd) != host.Password)
        {
            reply.Error(18456, 1, 14, "Login failed for user '" + user + "'.");
            return false;
        }
        executor = new SqlExecutor(host);
        if (database.Length > 0) executor.Use(database);
        reply.EnvChange(1, executor.Database, "master");
        reply.Collation();
        reply.LoginAck();
        reply.Done(0, 0, false);
        return true;
    }

    static byte[] PreLoginReply()
    {
        // VERSION, ENCRYPTION (2: not supported), INSTOPT, MARS, then the terminator and their data.
        return new byte[] {
            0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
            11, 0, 0x0C, 0x38, 0, 0, 0x02, 0x00, 0x00 };
    }

    bool ReadMessage(out byte type, out byte status, out byte[] payload)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        type = status = 0;
        do
        {
            if (!ReadExactly(header)) { payload = null; return false; }
            type = header[0];
            status = body.Length == 0 ? header[1] : status;
            var part = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            if (!ReadExactly(part)) { payload = null; return false; }
            body.Write(part);
        } while ((header[1] & 0x01) == 0);
        payload = body.ToArray();
        return true;
    }

    bool ReadExactly(byte[] buffer)
    {
        try { stream.ReadExactly(buffer); return true; }
        catch (EndOfStreamException) { return false; }
    }

    void Send(byte[] data)
    {
        byte packetId = 1;
        for (int at = 0; at < data.Length || at == 0; at += PacketSize - 8)
        {
            int size = Math.Min(PacketSize - 8, data.Length - at);
            var packet = new byte[size + 8];
            packet[0] = Reply;
            packet[1] = (byte)(at + size >= data.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)packet.Length);
            packet[6] = packetId++;
            Array.Copy(data, at, packet, 8, size);
            stream.Write(packet);
            if (size == 0) break;
        }
    }
}

/// <summary>The token stream of one reply.</summary>
class TokenWriter
{
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
    readonly MemoryStream buffer = new MemoryStream();
    readonly BinaryWriter w;
    public bool Failed;
    public string LastError;

    public TokenWriter() { w = new BinaryWriter(buffer, Encoding.Unicode); }

    public byte[] ToArray() => buffer.ToArray();

    void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(byte type, string now, string old)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + 2 * (now.Length + old.Length)));
        w.Write(type);
        BVarChar(now);
        BVarChar(old);
    }

    static readonly byte[] Latin1General = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public void Collation()
    {
        w.Write((byte)0xE3);
        w.Write((ushort)8);
        w.Write((byte)7);
        w.Write((byte)5);
        w.Write(Latin1General);
        w.Write((byte)0);
    }

    public void LoginAck()
    {
        const string name = "Microsoft SQL Server";
        w.Write((byte)0xAD);
        w.Write((ushort)(10 + 2 * name.Length));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarChar(name);
        w.Write(new byte[] { 11, 0, 0x0C, 0x38 });
    }

    public void Done(ushort status, long count, bool more)
    {
        w.Write((byte)0xFD);
        w.Write((ushort)(status | (more ? DoneMore : 0)));
        w.Write((ushort)0xC1);
        w.Write(count);
    }

    public void Error(int number, byte state, byte cls, string message)
    {
        const string server = "127.0.0.1";
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
        w.Write(number);
        w.Write(state);
        w.Write(cls);
        w.Write((ushort)message.Length);
        w.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(server);
        BVarChar("");
        w.Write(1);
        Done(DoneError, 0, false);
        Failed = true;
        LastError = message;
    }

    public void Rows(List<Column> columns, List<object[]> rows)
    {
        w.Write((byte)0x81);
        w.Write((ushort)columns.Count);
        foreach (Column c in columns)
        {
            w.Write(0);            // user type
            w.Write((ushort)0x09); // nullable, updatable unknown
            switch (c.Type)
            {
                case Column.Kind.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                case Column.Kind.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                case Column.Kind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                case Column.Kind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Latin1General); break;
            }
            BVarChar(c.Name);
        }
        foreach (object[] row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++) Value(columns[i].Type, row[i]);
        }
        Done(DoneCount, rows.Count, true);
    }

    void Value(Column.Kind type, object v)
    {
        bool isNull = v == null || v == DBNull.Value;
        switch (type)
        {
            case Column.Kind.Int:
                if (isNull) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToInt32(v)); }
                break;
            case Column.Kind.BigInt:
                if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); }
                break;
            case Column.Kind.Float:
                if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture)); }
                break;
            case Column.Kind.DateTime:
                if (isNull) { w.Write((byte)0); break; }
                DateTime d = SqlHost.ParseDate(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                w.Write((byte)8);
                w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            default:
                if (isNull) { w.Write((ushort)0xFFFF); break; }
                string s = Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                if (s.Length > 4000) s = s.Substring(0, 4000);
                w.Write((ushort)(2 * s.Length));
                w.Write(Encoding.Unicode.GetBytes(s));
                break;
        }
    }
}
