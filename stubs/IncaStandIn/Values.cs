// Part of the stand-in for the remote measurement and calibration tool: value conversion and reply encoding.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace IncaStandIn;

public partial class Dispatcher
{
	/// <summary>Encodes a value as a result type of signatures.txt (T Z I L D F R V B IA * C:x).</summary>
	List<Item> Enc(string code, object v)
	{
		switch (code)
		{
			case "V": return new List<Item> { new Item('V', null) };
			case "T": return new List<Item> { new Item('T', ToBool(v)) };
			case "Z": return new List<Item> { v == null ? new Item('V', null) : new Item('Z', ToStr(v)) };
			case "I": return new List<Item> { new Item('I', (int)ToLong(v)) };
			case "L": return new List<Item> { new Item('L', ToLong(v)) };
			case "D": return new List<Item> { DoubleItem(ToDouble(v)) };
			case "F": return new List<Item> { new Item('F', (float)ToDouble(v)) };
			case "B": return ToBytes(v).Select(b => new Item('B', (sbyte)b)).ToList();   // one B run
			case "IA": return AsList(v).Select(e => new Item('I', (int)ToLong(e))).ToList();   // one I run
		}
		if (code != null && code.StartsWith("C:")) return new List<Item> { new Item('R', w.Ref(CollectionFor(code.Substring(2), v))) };
		return new List<Item> { Native(v) };
	}

	/// <summary>A value in its own type; objects and lists go out as handles.</summary>
	Item Native(object v) => v switch
	{
		null => new Item('V', null),
		bool => new Item('T', v),
		int => new Item('I', v),
		short => new Item('S', v),
		sbyte => new Item('B', v),
		char => new Item('A', v),
		long => new Item('L', v),
		float => new Item('F', v),
		double d => DoubleItem(d),
		string => new Item('Z', v),
		RemoteRef r => new Item('O', r.Id),
		Obj o => new Item('R', w.Ref(o)),
		List<object> or byte[] => new Item('R', w.Ref(CollectionFor("*", AsList(v)))),
		_ => new Item('Z', Convert.ToString(v, Inv)),
	};

	// infinities travel as the reserved handles 1 and 2
	static Item DoubleItem(double d) => double.IsPositiveInfinity(d) ? new Item('O', 1L) : double.IsNegativeInfinity(d) ? new Item('O', 2L) : new Item('D', d);

	/// <summary>A new collection of the value's elements in the element type ("R>x": rows of x).</summary>
	Obj CollectionFor(string elem, object v) =>
		v is Obj o && o.IsCollection ? o : w.NewCollection(AsList(v).Select(e => Coerce(elem, e)));

	object Coerce(string elem, object e)
	{
		if (elem.StartsWith("R>")) return e is List<object> ? CollectionFor(elem.Substring(2), e) : e;
		return elem switch
		{
			"T" => ToBool(e),
			"Z" => ToStr(e),
			"I" => (int)ToLong(e),
			"L" => ToLong(e),
			"D" => ToDouble(e),
			"F" => (float)ToDouble(e),
			_ => e is List<object> ? CollectionFor("*", e) : e,
		};
	}

	// ---------------- selector words ----------------

	/// <summary>True if s is p followed by an upper-case letter or digit; rest is the remainder.</summary>
	static bool Prefix(string s, string p, out string rest)
	{
		bool ok = s.Length > p.Length && s.StartsWith(p, StringComparison.Ordinal) && (char.IsUpper(s[p.Length]) || char.IsDigit(s[p.Length]));
		rest = ok ? s.Substring(p.Length) : null;
		return ok;
	}

	/// <summary>getFoo / hasFoo / isFoo / foo → Foo.</summary>
	static string PropOf(string first) =>
		Prefix(first, "get", out string x) || Prefix(first, "has", out x) || Prefix(first, "is", out x) ? x : Cap(first);

	/// <summary>AllAcquisitionRatesFor → AllAcquisitionRates; AssignedFoo → Foo.</summary>
	static string BaseProp(string prop)
	{
		if (Prefix(prop, "Assigned", out string assigned)) return assigned;
		var m = Regex.Match(prop, "^(.+?)(For|Of|In|With)([A-Z].*)?$");
		return m.Success ? m.Groups[1].Value : null;
	}

	static string StripNamed(string x) => x != null && x.EndsWith("Named") ? x.Substring(0, x.Length - 5) : x;
	static string Cap(string s) => s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s.Substring(1);
	static string Stem(string file) => Path.GetFileNameWithoutExtension(file.Replace('\\', '/'));

	// ---------------- conversions ----------------

	static bool IsNum(object v) => v is int || v is long || v is short || v is sbyte || v is byte || v is double || v is float;

	public static bool ToBool(object v) => v switch
	{
		bool b => b,
		string s => s.Length > 0 && s != "false" && s != "0",
		_ => IsNum(v) ? Convert.ToDouble(v, Inv) != 0 : v != null,
	};

	public static double ToDouble(object v)
	{
		if (v is bool b) return b ? 1 : 0;
		if (IsNum(v)) return Convert.ToDouble(v, Inv);
		return v is string s && double.TryParse(s, NumberStyles.Float, Inv, out double d) ? d : 0;
	}

	public static long ToLong(object v)
	{
		if (v is long l) return l;
		double d = ToDouble(v);
		if (double.IsNaN(d)) return 0;
		return d >= long.MaxValue ? long.MaxValue : d <= long.MinValue ? long.MinValue : (long)Math.Round(d, MidpointRounding.AwayFromZero);
	}

	public static string ToStr(object v) => v switch
	{
		null => "",
		Obj o => o.Name,
		bool b => b ? "true" : "false",
		double d => d.ToString("R", Inv),
		float f => f.ToString("R", Inv),
		List<object> list => string.Join(",", list.Select(ToStr)),
		_ => Convert.ToString(v, Inv),
	};

	public static List<object> AsList(object v) => v switch
	{
		null => new List<object>(),
		List<object> list => list,
		Obj o when o.IsCollection => o.Items,
		byte[] bytes => bytes.Select(b => (object)(int)b).ToList(),
		_ => new List<object> { v },
	};

	public static byte[] ToBytes(object v) => v as byte[] ?? AsList(v).Select(e => (byte)ToLong(e)).ToArray();
}
