// Part of the stand-in for the remote measurement and calibration tool: the Cebra frame codec.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace IncaStandIn;

/// <summary>One decoded item: its type letter and its value (O and R hold the 64-bit id as long).</summary>
public class Item
{
	public char Type;
	public object Value;

	public Item(char type, object value) { Type = type; Value = value; }

	public override string ToString() => "[" + Type + Value switch
	{
		null => "",
		byte[] b => " " + BitConverter.ToString(b),
		string s => " '" + s + "'",
		_ => " " + Convert.ToString(Value, CultureInfo.InvariantCulture),
	} + "]";
}

/// <summary>An error item: code and text.</summary>
public class ErrorValue
{
	public int Code;
	public string Text;
	public ErrorValue(int code, string text) { Code = code; Text = text ?? ""; }
	public override string ToString() => Code + " " + Text;
}

/// <summary>A whole message: id and flat item list (Problem is set when it could not be decoded).</summary>
public class Frame
{
	public long Id;
	public List<Item> Items = new List<Item>();
	public string Problem;

	public override string ToString() => "id=" + Id + " " + string.Concat(Items) + (Problem != null ? " !" + Problem : "");
}

/// <summary>
/// Frame: int64 id, int32 header entries, int32 body length, 5-byte entries (letter, int32 count),
/// body. All little-endian. Runs of a mergeable letter are flattened to items on reading and
/// merged on writing; Z, C, Y and E always take one entry whose count is a byte length.
/// </summary>
public static class Wire
{
	static readonly Encoding Text = Encoding.UTF8;

	/// <summary>Reads exactly n bytes; null at the end of the stream.</summary>
	static byte[] ReadExact(Stream s, int n)
	{
		var buf = new byte[n];
		for (int got = 0; got < n;)
		{
			int r = s.Read(buf, got, n - got);
			if (r <= 0) return null;
			got += r;
		}
		return buf;
	}

	/// <summary>Reads one frame; null when the connection ended.</summary>
	public static Frame Read(Stream s)
	{
		byte[] head = ReadExact(s, 16);
		if (head == null) return null;
		var f = new Frame { Id = BitConverter.ToInt64(head, 0) };
		int runs = BitConverter.ToInt32(head, 8), bodyLen = BitConverter.ToInt32(head, 12);
		if (runs < 0 || runs > 100000 || bodyLen < 0 || bodyLen > 64 << 20) throw new IOException("implausible frame header");
		byte[] hdr = ReadExact(s, runs * 5), body = ReadExact(s, bodyLen);
		if (hdr == null || body == null) return null;
		try { Decode(f, hdr, runs, body); }
		catch (Exception e) { f.Problem = e.Message; }
		return f;
	}

	static void Decode(Frame f, byte[] hdr, int runs, byte[] body)
	{
		int p = 0;
		for (int r = 0; r < runs; r++)
		{
			char t = (char)hdr[r * 5];
			int n = BitConverter.ToInt32(hdr, r * 5 + 1);
			int size = t switch { 'A' or 'B' or 'T' or 'X' => 1, 'S' => 2, 'I' or 'F' => 4, 'L' or 'D' or 'O' or 'R' => 8, 'V' => 0, _ => -1 };
			if (n < 0) throw new Exception("negative count");
			int need = t switch { 'Z' or 'C' or 'Y' => n, 'E' => 4 + n, 'X' => 1, _ when size >= 0 => size * n, _ => throw new Exception("unknown item type '" + t + "'") };
			if (p + need > body.Length) throw new Exception("item runs past the body");
			switch (t)
			{
				case 'Z': case 'C': f.Items.Add(new Item(t, Text.GetString(body, p, n))); break;
				case 'Y': var y = new byte[n]; Array.Copy(body, p, y, 0, n); f.Items.Add(new Item(t, y)); break;
				case 'E': f.Items.Add(new Item(t, new ErrorValue(BitConverter.ToInt32(body, p), Text.GetString(body, p + 4, n)))); break;
				case 'X': for (int i = 0; i < n; i++) f.Items.Add(new Item(t, (char)body[p])); need = n; break;   // one byte, whatever the count
				default: for (int i = 0; i < n; i++) f.Items.Add(new Item(t, Scalar(t, body, p + i * size))); break;
			}
			p += need;
		}
		if (p != body.Length) throw new Exception("body length " + body.Length + " does not match the items (" + p + ")");
	}

	static object Scalar(char t, byte[] b, int p) => t switch
	{
		'V' => null,
		'A' => (char)b[p],
		'B' => (sbyte)b[p],
		'T' => (sbyte)b[p] > 0,   // a signed byte, as the library reads it
		'S' => BitConverter.ToInt16(b, p),
		'I' => BitConverter.ToInt32(b, p),
		'F' => BitConverter.ToSingle(b, p),
		'D' => BitConverter.ToDouble(b, p),
		_ => BitConverter.ToInt64(b, p),   // L, O, R
	};

	/// <summary>Encodes a reply frame.</summary>
	public static byte[] Encode(long id, List<Item> items)
	{
		var runs = new List<(char t, int n)>();
		var body = new MemoryStream();
		foreach (var it in items)
		{
			char t = it.Type;
			byte[] b = t switch
			{
				'Z' or 'C' => Text.GetBytes((string)it.Value ?? ""),
				'Y' => (byte[])it.Value,
				'E' => Text.GetBytes(((ErrorValue)it.Value).Text),
				'V' => new byte[0],
				'X' or 'A' => new[] { (byte)(char)it.Value },
				'B' => new[] { (byte)(sbyte)it.Value },
				'T' => new[] { (bool)it.Value ? (byte)1 : (byte)0 },
				'S' => BitConverter.GetBytes((short)it.Value),
				'I' => BitConverter.GetBytes((int)it.Value),
				'F' => BitConverter.GetBytes((float)it.Value),
				'D' => BitConverter.GetBytes((double)it.Value),
				_ => BitConverter.GetBytes((long)it.Value),   // L, O, R
			};
			if (t == 'E') body.Write(BitConverter.GetBytes(((ErrorValue)it.Value).Code), 0, 4);
			body.Write(b, 0, b.Length);
			bool single = "ZCYEX".IndexOf(t) >= 0;
			if (!single && runs.Count > 0 && runs[runs.Count - 1].t == t) runs[runs.Count - 1] = (t, runs[runs.Count - 1].n + 1);
			else runs.Add((t, single && t != 'X' ? b.Length : 1));
		}
		var o = new MemoryStream();
		o.Write(BitConverter.GetBytes(id), 0, 8);
		o.Write(BitConverter.GetBytes(runs.Count), 0, 4);
		o.Write(BitConverter.GetBytes((int)body.Length), 0, 4);
		foreach (var (t, n) in runs) { o.WriteByte((byte)t); o.Write(BitConverter.GetBytes(n), 0, 4); }
		body.WriteTo(o);
		return o.ToArray();
	}
}
