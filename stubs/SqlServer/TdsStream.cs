// A stand-in for SQL Server for local runs and tests: TDS packet framing and byte-level readers/writers.
using System.Buffers.Binary;
using System.Text;

namespace SqlServerStandIn;

sealed class TdsMessage
{
    public byte Type;
    public byte Status;
    public byte[] Data;
}

// Splits outgoing messages into packets of the negotiated size and joins incoming packets into messages.
sealed class TdsStream
{
    readonly Stream s;
    public int PacketSize = 4096;
    byte packetId;

    public TdsStream(Stream s) { this.s = s; }

    public TdsMessage Read()
    {
        var body = new MemoryStream();
        var hdr = new byte[8];
        TdsMessage m = null;
        while (true)
        {
            if (!ReadFull(hdr, 8)) return null;
            int len = (hdr[2] << 8) | hdr[3];
            if (len < 8) throw new InvalidDataException("bad TDS packet length " + len);
            var part = new byte[len - 8];
            if (!ReadFull(part, part.Length)) return null;
            if (m == null) m = new TdsMessage { Type = hdr[0], Status = hdr[1] };
            body.Write(part, 0, part.Length);
            // Only the end-of-message bit of the status byte is acted on in this stub, so a
            // reset-connection bit in an incoming packet is ignored, whereas SQL Server resets the
            // session's state when it sees that bit.
            if ((hdr[1] & 1) != 0) break;
        }
        m.Data = body.ToArray();
        return m;
    }

    bool ReadFull(byte[] b, int n)
    {
        int off = 0;
        while (off < n)
        {
            int k = s.Read(b, off, n - off);
            if (k <= 0) return false;
            off += k;
        }
        return true;
    }

    public void Write(byte type, TdsWriter w)
    {
        int max = PacketSize - 8, off = 0, len = w.Length;
        var pkt = new byte[Math.Min(PacketSize, len + 8)];
        do
        {
            int n = Math.Min(max, len - off);
            pkt[0] = type;
            pkt[1] = (byte)(off + n >= len ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8);
            pkt[3] = (byte)(n + 8);
            // The SPID bytes are always zero in this stub, whereas SQL Server puts the session's
            // SPID in the header of every packet it sends.
            pkt[4] = pkt[5] = pkt[7] = 0;
            pkt[6] = ++packetId;
            Buffer.BlockCopy(w.Buffer, off, pkt, 8, n);
            s.Write(pkt, 0, n + 8);
            off += n;
        } while (off < len);
        s.Flush();
    }
}

sealed class TdsWriter
{
    byte[] buf = new byte[1024];
    int len;
    public int Length => len;
    public byte[] Buffer => buf;

    void Need(int n)
    {
        if (len + n > buf.Length) Array.Resize(ref buf, Math.Max(buf.Length * 2, len + n));
    }

    public void Byte(int b) { Need(1); buf[len++] = (byte)b; }
    public void UShort(int v) { Need(2); BinaryPrimitives.WriteUInt16LittleEndian(buf.AsSpan(len), (ushort)v); len += 2; }
    public void Int(int v) { Need(4); BinaryPrimitives.WriteInt32LittleEndian(buf.AsSpan(len), v); len += 4; }
    public void Long(long v) { Need(8); BinaryPrimitives.WriteInt64LittleEndian(buf.AsSpan(len), v); len += 8; }
    public void Double(double v) { Long(BitConverter.DoubleToInt64Bits(v)); }
    public void Bytes(ReadOnlySpan<byte> b) { Need(b.Length); b.CopyTo(buf.AsSpan(len)); len += b.Length; }
    public void Ucs(string s) { Bytes(Encoding.Unicode.GetBytes(s)); }
    public void BVarchar(string s) { Byte(s.Length); Ucs(s); }
    public void UsVarchar(string s) { UShort(s.Length); Ucs(s); }
    public int Mark() { UShort(0); return len; }
    // Writes the byte count since Mark() into the USHORT that Mark() reserved.
    public void Patch(int mark) { BinaryPrimitives.WriteUInt16LittleEndian(buf.AsSpan(mark - 2), (ushort)(len - mark)); }
}

sealed class TdsReader
{
    readonly byte[] d;
    public int Pos;
    public TdsReader(byte[] d) { this.d = d; }
    public bool More => Pos < d.Length;
    public byte Peek() => d[Pos];
    public byte Byte() => d[Pos++];
    public ushort UShort() { var v = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(Pos)); Pos += 2; return v; }
    public int Int() { var v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
    public uint UInt() { var v = BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
    public long Long() { var v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Ucs(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarchar() => Ucs(Byte());
    public string Rest() => Ucs((d.Length - Pos) / 2);

    // ALL_HEADERS (TDS 7.2+): a DWORD total length that counts itself, then the headers.
    public void SkipAllHeaders()
    {
        if (d.Length - Pos < 4) return;
        int total = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(Pos));
        if (total >= 4 && Pos + total <= d.Length) Pos += total;
    }
}
