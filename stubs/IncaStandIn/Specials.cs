// Part of the stand-in for the remote measurement and calibration tool: selectors that need real logic.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace IncaStandIn;

public partial class Dispatcher
{
	/// <summary>Collections: asArray answers one run of the elements (none for an empty one); also size, at: (1-based), add: ...</summary>
	List<Item> CollectionMessage(Obj c, string sel, List<object> ps)
	{
		var items = c.Items;
		switch (sel)
		{
			case "asArray": return items.Select(Native).ToList();
			case "size": return Enc("I", items.Count);
			case "isEmpty": return Enc("T", items.Count == 0);
			case "notEmpty": return Enc("T", items.Count > 0);
			case "first": return Enc("*", items.FirstOrDefault());
			case "last": return Enc("*", items.LastOrDefault());
			case "add:": items.Add(ps[0]); return Enc("*", ps[0]);
			case "at:":
				int i = (int)ToLong(ps[0]);
				return i >= 1 && i <= items.Count ? Enc("*", items[i - 1]) : throw new Fault(999, "index " + i + " out of bounds");
		}
		return ps.Count == 0 && Prefix(sel, "is", out string x) ? Enc("T", w.IsA(c, x)) : null;
	}

	/// <summary>Selectors with their own logic; null when none applies.</summary>
	List<Item> Special(Obj o, string sel, List<object> ps, Sig sig) =>
		Licence(o, sel, sig) ?? Option(sel, ps) ?? AxesValue(o, sel, ps) ?? DataValue(o, sel, ps) ?? Calibration(o, sel, ps) ?? MemoryAccess(o, sel, ps) ?? Diagnostics(o, sel, ps) ?? Rci2(o, sel, ps);

	/// <summary>No licence feature is granted: every licence question is answered false.</summary>
	List<Item> Licence(Obj o, string sel, Sig sig)
	{
		bool licenceObject = w.IsA(o, "DorsavelLicenseFeature") || w.IsA(o, "DorsavelLicenseManager");
		bool question = sig != null ? sig.Result == "T" : sel.StartsWith("is") || sel.StartsWith("has") || sel.StartsWith("check");
		return sel == "existsValidMCELicense" || (licenceObject && question) ? Enc("T", false) : null;
	}

	/// <summary>API options and states are APIOption objects (Value, allowed Values, Information, ReadOnly).</summary>
	List<Item> Option(string sel, List<object> ps)
	{
		if (sel != "getAPIOption:" && sel != "getAPIOptionInformation:" && sel != "setAPIOption:") return null;
		string arg = ToStr(ps[0]), name = arg, value = null;
		if (sel == "setAPIOption:")
		{
			int colon = arg.IndexOf(':');   // "Name: Value"
			if (colon < 0) return Enc("T", false);
			name = arg.Substring(0, colon); value = arg.Substring(colon + 1).Trim();
		}
		var opt = w.Descendants(w.Main).FirstOrDefault(c => w.IsA(c, "APIOption") && string.Equals(c.Name, name.Trim(), StringComparison.OrdinalIgnoreCase));
		if (sel == "getAPIOption:") return Enc("Z", opt?.Prop("Value"));
		if (sel == "getAPIOptionInformation:") return Enc("Z", opt?.Prop("Information"));
		bool allowed = opt != null && !ToBool(opt.Prop("ReadOnly"))
			&& (!(opt.Prop("Values") is List<object> values) || values.Any(a => string.Equals(ToStr(a), value, StringComparison.OrdinalIgnoreCase)));
		if (allowed) opt.Props["Value"] = value;
		return Enc("T", allowed);
	}

	// ---------------- calibration and measure values ----------------

	/// <summary>
	/// Values of data items. The physical value (scalar, list, or list of rows) is stored; the
	/// implementation value is (phys - Offset) / Factor. Answers follow PhysType / ImplType if seeded.
	/// </summary>
	List<Item> DataValue(Obj o, string sel, List<object> ps)
	{
		if (!w.IsA(o, "ExperimentDataItem") && !o.Props.ContainsKey("PhysValue")) return null;
		object phys = o.Prop("PhysValue");
		double f = o.Props.ContainsKey("Factor") ? ToDouble(o.Prop("Factor")) : 1, off = ToDouble(o.Prop("Offset"));
		if (f == 0) f = 1;
		object impl = Map(phys, v => (ToDouble(v) - off) / f);
		switch (sel)
		{
			case "getPhysValue": return EncValue(phys, TypeCode(o.Prop("PhysType")));
			case "getImplValue": return EncValue(impl, "D");
			case "getImplValueTyped": return EncValue(impl, TypeCode(o.Prop("ImplType")));
			case "setPhysValue:": o.Props["PhysValue"] = Plain(ps[0]); return Enc("T", true);
			case "setImplValue:": o.Props["PhysValue"] = Map(Plain(ps[0]), v => ToDouble(v) * f + off); return Enc("T", true);
			case "getPhysValuesFromIndex:toIndex:": return EncValue(Range(Flat(phys), ps), TypeCode(o.Prop("PhysType")));
			case "getImplValuesFromIndex:toIndex:": return EncValue(Range(Flat(impl), ps), TypeCode(o.Prop("ImplType")));
		}
		return null;
	}

	/// <summary>A scalar in the given type, or a (nested) collection of such values.</summary>
	List<Item> EncValue(object v, string code) =>
		v is List<object> ? Enc("C:" + string.Concat(Enumerable.Repeat("R>", Depth(v) - 1)) + code, v) : Enc(code, v ?? 0.0);

	/// <summary>Type names such as "bool", "sint16", "float32", "double", "string" → T I F D Z (else native).</summary>
	static string TypeCode(object typeName)
	{
		string t = ToStr(typeName).ToLowerInvariant();
		if (t.Length == 0) return "*";
		if (t.Contains("bool")) return "T";
		if (t.Contains("string") || t.Contains("char") || t.Contains("ascii")) return "Z";
		if (t.Contains("float32") || t == "float" || t == "single") return "F";
		if (t.Contains("double") || t.Contains("float64") || t.Contains("real")) return "D";
		if (t.Contains("64") || t.Contains("long")) return "L";
		return t.Contains("int") || t.Contains("word") || t.Contains("byte") ? "I" : "*";
	}

	/// <summary>Applies f to every number of a (nested) value; booleans and strings stay as they are.</summary>
	static object Map(object v, Func<object, object> f) =>
		v is List<object> list ? list.Select(e => Map(e, f)).ToList() : v == null || v is bool || v is string ? v : f(v);

	/// <summary>Arrays arrive as lists or as collections built by the library.</summary>
	static object Plain(object v) =>
		v is Obj o && o.IsCollection ? o.Items.Select(Plain).ToList() : v is List<object> list ? list.Select(Plain).ToList() : v;

	static List<object> Flat(object v) => AsList(v).SelectMany(e => e is List<object> ? Flat(e) : new List<object> { e }).ToList();

	/// <summary>Elements startIndex..endIndex (0-based, inclusive).</summary>
	static List<object> Range(List<object> all, List<object> ps)
	{
		int a = (int)ToLong(ps[0]), b = (int)ToLong(ps[1]);
		if (a < 0 || b >= all.Count || a > b) throw new Fault(999, "index out of range: " + a + ".." + b + " of " + all.Count);
		return all.GetRange(a, b - a + 1);
	}

	// ---------------- memory pages of workbase devices ----------------

	/// <summary>readFrom&lt;Page&gt;At:length: and writeTo&lt;Page&gt;:startAddress:length: on a byte store per page.</summary>
	List<Item> MemoryAccess(Obj o, string sel, List<object> ps)
	{
		var m = Regex.Match(sel, "^(?:readFrom(\\w+)At:length:|writeTo(\\w+):startAddress:length:)$");
		if (!m.Success) return null;
		string page = m.Groups[1].Value + m.Groups[2].Value;
		if (!o.Memory.TryGetValue(page, out var mem)) o.Memory[page] = mem = new Dictionary<long, byte>();
		if (m.Groups[1].Success)
		{
			long addr = ToLong(ps[0]), len = ToLong(ps[1]);
			if (len < 0 || len > 1 << 20) throw new Fault(999, "length out of range: " + len);
			byte fill = (byte)ToLong(o.Prop("MemoryFill"));
			var bytes = new byte[len];
			for (long i = 0; i < len; i++) bytes[i] = mem.TryGetValue(addr + i, out byte b) ? b : fill;
			return Enc("B", bytes);
		}
		byte[] data = ToBytes(ps[0]);
		long start = ToLong(ps[1]), count = ToLong(ps[2]);
		if (count < 0 || data.Length < count) return Enc("T", false);
		for (long i = 0; i < count; i++) mem[start + i] = data[i];
		return Enc("T", true);
	}

	// ---------------- KWP2000 / CARB diagnostics ----------------

	List<Item> Diagnostics(Obj o, string sel, List<object> ps)
	{
		switch (sel)
		{
			case "sendMessage:":
			case "sendFrame:": return Enc("B", Respond(o, ToBytes(ps[0])));
			case "sendCarbMessage:":
				o.Props["LastRequest"] = ToBytes(ps[0]);
				return Enc("C:I", o.Prop("EcuIds"));
			case "responseFor:":
				bool listed = AsList(o.Prop("EcuIds")).Any(e => ToLong(e) == ToLong(ps[0]));
				return Enc("C:I", listed ? Respond(o, ToBytes(o.Prop("LastRequest"))) : null);
			case "setCommParas:" when ps[0] is List<object>:
			case "setDiagnosticIfTiming:" when ps[0] is List<object>:
				o.Props["CommParas"] = ps[0];
				return Enc("T", true);
			case "setCommParas:": return Enc("IA", o.Prop("CommParas") ?? o.Prop("DefaultCommParas"));   // int: read the parameters
			case "setDefaultCommParas":
				o.Props["CommParas"] = o.Prop("DefaultCommParas");
				return Enc("T", true);
		}
		return null;
	}

	/// <summary>
	/// Answers a diagnostic request from seed properties "kwp.SID[.IDENT] = [data]": SID+0x40, the
	/// identifier bytes and the data; 7F SID 11 for an unknown service, 7F SID 31 for an unknown identifier.
	/// </summary>
	static byte[] Respond(Obj o, byte[] req)
	{
		if (req.Length == 0) return new byte[] { 0x7F, 0x00, 0x13 };
		byte sid = req[0];
		bool serviceKnown = false;
		foreach (var kv in o.Props)
		{
			var parts = kv.Key.Split('.');
			if (parts.Length < 2 || !parts[0].Equals("kwp", StringComparison.OrdinalIgnoreCase) || Convert.ToInt32(parts[1], 16) != sid) continue;
			serviceKnown = true;
			string hex = parts.Length > 2 ? parts[2] : "";
			var ident = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
			if (req.Length > ident.Length && req.Skip(1).Take(ident.Length).SequenceEqual(ident))
				return new[] { (byte)(sid + 0x40) }.Concat(ident).Concat(ToBytes(kv.Value)).ToArray();
		}
		return new byte[] { 0x7F, sid, (byte)(serviceKnown ? 0x31 : 0x11) };
	}

	// ---------------- RCI2 fast measurement access ----------------

	List<Item> Rci2(Obj o, string sel, List<object> ps)
	{
		switch (sel)
		{
			case "activateRci2":
			case "activateRci2ForGroup:":
				var temp = w.NewObj("Rci2Reference", o.Name, null);   // not in the tree; the library releases it
				temp.Props["Owner"] = o;
				temp.Props["Group"] = ps.Count > 0 ? GroupNumber(o, ToStr(ps[0])) : 0L;
				return Enc("R", temp);
			case "reference":   // 8 bytes owner id + 8 bytes group number
				var owner = o.Prop("Owner") as Obj ?? o;
				return Enc("B", BitConverter.GetBytes(owner.Id).Concat(BitConverter.GetBytes(ToLong(o.Prop("Group")))).ToArray());
			case "getMeasureElementsWithRCI2ForLabels:acquisitionRates:devices:":
				// 40 bytes per label: element id (0 = unknown), signal id (16), group id (16)
				List<object> labels = AsList(ps[0]), rates = AsList(ps[1]), devs = AsList(ps[2]);
				var res = new List<byte>();
				for (int i = 0; i < labels.Count; i++)
				{
					string dev = i < devs.Count ? ToStr(devs[i]) : "";
					var item = w.Descendants(o).FirstOrDefault(c => w.IsA(c, "MeasureDataItem") && c.Name == ToStr(labels[i])
						&& (dev == "" || !(c.Prop("Device") is Obj d) || d.Name == dev));
					long id = item == null ? 0 : w.Ref(item);
					long group = item == null ? 0 : GroupNumber(item.Prop("Device") as Obj ?? o, i < rates.Count ? ToStr(rates[i]) : "");
					res.AddRange(BitConverter.GetBytes(id));
					res.AddRange(BitConverter.GetBytes(id)); res.AddRange(new byte[8]);
					res.AddRange(BitConverter.GetBytes(group)); res.AddRange(new byte[8]);
				}
				return Enc("B", res.ToArray());
		}
		return null;
	}

	/// <summary>1-based position of an acquisition rate in the device's seeded list (0 if unknown).</summary>
	static long GroupNumber(Obj device, string rate) => AsList(device.Prop("AllAcquisitionRates")).Select(ToStr).ToList().IndexOf(rate) + 1;
}
