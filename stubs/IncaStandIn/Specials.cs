// Part of the stand-in for the remote measurement and calibration tool: selectors that need real logic.
using System;
using System.Collections.Generic;
using System.IO;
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
		Licence(o, sel, sig) ?? Option(sel, ps) ?? Monitor(o, sel, ps) ?? NewNumber(o, sel) ?? CompuMethod(o, sel, ps, sig) ?? AxesValue(o, sel, ps) ?? DataValue(o, sel, ps) ?? Calibration(o, sel, ps) ?? MemoryAccess(o, sel, ps)
		?? Diagnostics(o, sel, ps) ?? Rci2(o, sel, ps) ?? Trigger(o, sel, ps) ?? Solver(o, sel, ps) ?? Items(o, sel, ps, sig) ?? Cdm(o, sel, ps)
		?? Experiments(o, sel, ps, sig);

	/// <summary>No licence feature is granted: every licence question (not isSystemDefined) is answered false.</summary>
	List<Item> Licence(Obj o, string sel, Sig sig)
	{
		bool licenceObject = w.IsA(o, "DorsavelLicenseFeature") || w.IsA(o, "DorsavelLicenseManager");
		bool question = sig != null ? sig.Result == "T" : sel.StartsWith("is") || sel.StartsWith("has") || sel.StartsWith("check");
		if (licenceObject && sel == "version" && o.Prop("Version") == null && o.Prop("MajorVersion") != null)   // a user-defined feature
			return Enc("Z", ToStr(o.Prop("MajorVersion")) + "." + ToStr(o.Prop("MinorVersion")));
		// isSystemDefined grants nothing: it answers the stored flag through the generic rules
		return sel == "existsValidMCELicense" || (licenceObject && question && sel != "isSystemDefined") ? Enc("T", false) : null;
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

	/// <summary>The monitor window: the lines written since the last clear, saved into a file of an existing folder.</summary>
	List<Item> Monitor(Obj o, string sel, List<object> ps)
	{
		var lines = o.Prop("MonitorLines") as List<object> ?? new List<object>();
		switch (sel)
		{
			case "writeToMonitor:": lines.Add(ToStr(ps[0])); break;
			case "writeReadyToMonitor": lines.Add(ToStr(o.Prop("MonitorReadyText"))); break;
			case "clearMonitor": lines.Clear(); break;
			case "saveMonitorContentsToPath:":
			case "saveMonitorContentsToPath:fileName:":
				string folder = ToStr(ps[0]), file = ps.Count > 1 ? ToStr(ps[1]) : ToStr(o.Prop("MonitorFileName"));
				if (!Directory.Exists(folder) || file == "") return Enc("T", false);
				File.WriteAllLines(Path.Combine(folder, file), lines.Select(ToStr));
				return Enc("T", true);
			default: return null;
		}
		o.Props["MonitorLines"] = lines;
		return sel == "clearMonitor" ? Enc("R", o) : Enc("V", null);
	}

	/// <summary>getNew&lt;X&gt;: the next number after the stored &lt;X&gt; in the Lehmer sequence (x · 48271 mod 2³¹-1), stored in its place.</summary>
	List<Item> NewNumber(Obj o, string sel)
	{
		var m = Regex.Match(sel, "^getNew(\\w+?):?$");
		if (!m.Success || !IsNum(o.Prop(m.Groups[1].Value))) return null;
		long next = ToLong(o.Prop(m.Groups[1].Value)) * 48271 % int.MaxValue;
		o.Props[m.Groups[1].Value] = (int)next;
		return Enc("I", next);
	}

	/// <summary>
	/// Compu methods. A rational one keeps its six coefficients a..f (internal = (ax² + bx + c) / (dx² + ex + f)
	/// of the physical x): linear when a, d and e are 0, then phys = c0 + c1 · internal with c0 = -c/b and
	/// c1 = f/b; c0: / c1: make it that linear formula, keeping the other constant. A table's hex values are
	/// its ranges, one value each.
	/// </summary>
	List<Item> CompuMethod(Obj o, string sel, List<object> ps, Sig sig)
	{
		if (sel.StartsWith("getHexTabRange") && w.IsA(o, "Asap2TableCompuMethod"))
			return Enc(sig.Result, AsList(o.Prop("HexTab")).Select(h => (object)new List<object> { h, h }).ToList());
		if (!w.IsA(o, "Asap2RationalCompuMethod")) return null;
		var k = AsList(o.Prop("Coeffs")).Select(ToDouble).ToList();
		if (k.Count != 6) k = new List<double> { 0, 1, 0, 0, 0, 1 };
		bool linear = k[0] == 0 && k[3] == 0 && k[4] == 0 && k[1] != 0;
		double c0 = linear ? -k[2] / k[1] : 0, c1 = linear ? k[5] / k[1] : 1;
		switch (sel)
		{
			case "coeffs": case "parameterValues": return Enc("C:D", k.Cast<object>().ToList());
			case "c0": return Enc("D", c0);
			case "c1": return Enc("D", c1);
			case "isLinear": return Enc("T", linear);
			case "isIdentity": return Enc("T", linear && c0 == 0 && c1 == 1);
			case "coeffs:":
				var given = AsList(Plain(ps[0]));
				if (given.Count == 6) o.Props["Coeffs"] = given.Select(v => (object)ToDouble(v)).ToList();
				return Enc("T", given.Count == 6);
			case "c0:": case "c1:":
				double v0 = sel == "c0:" ? ToDouble(ps[0]) : c0, v1 = sel == "c1:" ? ToDouble(ps[0]) : c1;
				o.Props["Coeffs"] = new List<object> { 0.0, 1.0, -v0, 0.0, 0.0, v1 };
				return Enc("T", true);
		}
		return null;
	}

	// ---------------- opened experiments, their views and measuring ----------------

	/// <summary>
	/// Opening an environment makes (once) its view, with an online experiment, and makes it the opened one; closing a view
	/// leaves none. Element views opened or updated list their calibration labels until closed. Measure elements at an
	/// asked rate (a copy per rate, nil for a rate the device lacks), element type codes (1-based in the experiment's
	/// ElementTypes, 0 if unknown), sample rates from rate names, saved recording files, recording states and calibration access.
	/// </summary>
	List<Item> Experiments(Obj o, string sel, List<object> ps, Sig sig)
	{
		var exp = o.Prop("Experiment") as Obj;
		string calibViews = "AllActiveCalibrationLabelsInViews";
		switch (sel)
		{
			case "openExperiment" when w.IsA(o, "ExperimentEnvironment"):
				if (!(o.Prop("OpenExperiment") is Obj view))
				{
					o.Props["OpenExperiment"] = view = w.NewObj(sig.Hint, o.Name, w.Main);
					view.Props["Experiment"] = w.NewObj("IncaOnlineExperiment", o.Name, view);
					view.Props["ExperimentEnvironmentPathName"] = w.PathOf(o);
					if (o.Prop("HardwareConfiguration") is Obj hwc) view.Props["HardwareConfigurationPathName"] = w.PathOf(hwc);
				}
				w.Attach(view, w.Main);
				w.Main.Props["OpenedExperimentView"] = view;
				w.Main.Props["OpenedExperiment"] = view.Prop("Experiment");
				return Enc("R", view);
			case "close" when w.IsA(o, "View"):
				w.Detach(o);
				if (w.Main.Prop("OpenedExperimentView") == o) { w.Main.Props.Remove("OpenedExperimentView"); w.Main.Props.Remove("OpenedExperiment"); }
				return Enc("T", true);
			case "getOpenedExperimentView":
			case "getOpenedExperiment": return Enc("R", o.Prop(sel.Substring(3)));
			case "closeAPICalibrationViews" when exp != null:
			case "closeAllViews" when exp != null:
				exp.Props[calibViews] = new List<object>();
				return Enc("T", true);
			case "getMeasureElementForLabel:acquisitionRate:":
			case "getMeasureElementForLabel:acquisitionRate:inDevice:":
			case "getValue:" when w.IsA(o, "MeasureElement"):
				var item = sel == "getValue:" ? o.Prop("Value") as Obj : FindByName(o, ToStr(ps[0]), "MeasureDataItem", false, null, ps);
				string rate = ToStr(ps[sel == "getValue:" ? 0 : 1]);
				if (item == null || !AsList((item.Prop("Device") as Obj)?.Prop("AllAcquisitionRates")).Any(r => ToStr(r) == rate)) return Enc("V", null);
				if (ToStr(item.Prop("CurrentAcquisitionRate")) == rate) return Enc("R", item);
				if (!(item.Prop("AtRate:" + rate) is Obj copy))
				{
					item.Props["AtRate:" + rate] = copy = w.Clone(item, item.Name, null);
					copy.Props["CurrentAcquisitionRate"] = rate;
				}
				return Enc("R", copy);
			case "checkElementTypeForName:inDevice:":
				var element = FindByName(o, ToStr(ps[0]), "ExperimentElement", false, null, ps);
				return Enc("I", element == null ? 0 : AsList(o.Prop("ElementTypes")).FindIndex(k => w.IsA(element, ToStr(k))) + 1);
			case "getSampleRateOfSignalGroup:":
				var m = Regex.Match(ToStr(ps[0]), "^([\\d.]+)\\s*(s|ms|us)$");
				bool offered = m.Success && AsList(o.Prop("AllAcquisitionRates")).Any(r => ToStr(r) == ToStr(ps[0]));
				return Enc("D", offered ? ToDouble(m.Groups[1].Value) / (m.Groups[2].Value == "s" ? 1 : m.Groups[2].Value == "ms" ? 1e3 : 1e6) : 0);
			case "setRecordingStateOf:": o.Props["State:" + ToStr(ps[0])] = "REC"; return Enc("T", ps[0] is Obj);
			case "clearRecordingStateOf:": o.Props.Remove("State:" + ToStr(ps[0])); return Enc("T", ps[0] is Obj);
			case "switchCalibrationAccess:": o.Props["CalibrationAccess"] = ToBool(ps[0]); return Enc("T", true);
			case "isCalibrationPossible":
				return Enc("T", ToBool(o.Prop("CalibrationPossible")) && !Ancestors(o).Any(a => a.Prop("CalibrationAccess") is false));
		}
		if (Regex.IsMatch(sel, "^(open|update)ViewsFor\\w+:") && exp != null)
		{
			var labels = AsList(exp.Prop(calibViews)).ToList();
			labels.AddRange(AsList(Plain(ps[0])).OfType<Obj>().Where(e => (w.IsA(e, "CalibrationElement") || w.IsA(e, "CalibrationDataItem")) && !labels.Contains(e.Name)).Select(e => e.Name));
			exp.Props[calibViews] = labels;
			return Enc("R", o);
		}
		if (Regex.IsMatch(sel, "^stop(Recording|Measurement)AndSave\\w*:")) o.Props["LastRecordingFileName"] = ToStr(ps[0]);   // the generic rules answer
		return null;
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

	/// <summary>
	/// readFrom&lt;Page&gt;At:length: and writeTo&lt;Page&gt;:startAddress:length: on a byte store per page. Seeded
	/// &lt;Page&gt;Content fills the page from the start of its first address range; where ranges are seeded
	/// ([start, end) pairs in DataAddressRanges for the DataPage, ExRAMAddressRanges for the ExRAM), an access
	/// must lie inside one of them.
	/// </summary>
	List<Item> MemoryAccess(Obj o, string sel, List<object> ps)
	{
		var m = Regex.Match(sel, "^(?:readFrom(\\w+)At:length:|writeTo(\\w+):startAddress:length:)$");
		if (!m.Success) return null;
		string page = m.Groups[1].Value + m.Groups[2].Value;
		var ranges = AsList(o.Prop(Regex.Replace(page, "Page$", "") + "AddressRanges")).Select(AsList).ToList();
		if (!o.Memory.TryGetValue(page, out var mem))
		{
			o.Memory[page] = mem = new Dictionary<long, byte>();
			long first = ranges.Count > 0 && ranges[0].Count > 0 ? ToLong(ranges[0][0]) : 0;
			byte[] content = ToBytes(o.Prop(page + "Content"));
			for (int i = 0; i < content.Length; i++) mem[first + i] = content[i];
		}
		if (m.Groups[1].Success)
		{
			long addr = ToLong(ps[0]), len = ToLong(ps[1]);
			if (len < 0 || len > 1 << 20) throw new Fault(999, "length out of range: " + len);
			InRange(ranges, page, addr, len);
			return Enc("B", ReadMemory(o, mem, addr, len));
		}
		byte[] data = ToBytes(ps[0]);
		long start = ToLong(ps[1]), count = ToLong(ps[2]);
		if (count < 0 || data.Length < count) return Enc("T", false);
		InRange(ranges, page, start, count);
		for (long i = 0; i < count; i++) mem[start + i] = data[i];
		return Enc("T", true);
	}

	/// <summary>len bytes of a byte store from addr; unwritten bytes read as the object's MemoryFill.</summary>
	static byte[] ReadMemory(Obj o, Dictionary<long, byte> mem, long addr, long len)
	{
		byte fill = (byte)ToLong(o.Prop("MemoryFill"));
		var bytes = new byte[len];
		for (long i = 0; i < len; i++) bytes[i] = mem.TryGetValue(addr + i, out byte b) ? b : fill;
		return bytes;
	}

	static void InRange(List<List<object>> ranges, string page, long addr, long len)
	{
		if (ranges.Count > 0 && !ranges.Any(r => r.Count > 1 && addr >= ToLong(r[0]) && addr + len <= ToLong(r[1])))
			throw new Fault(999, page + " has no address range for 0x" + addr.ToString("X") + " length " + len);
	}

	// ---------------- KWP2000 / CARB diagnostics ----------------

	List<Item> Diagnostics(Obj o, string sel, List<object> ps)
	{
		switch (sel)
		{
			case "sendMessage:":
			case "sendFrame:": return Enc("B", Respond(o, ToBytes(ps[0])));
			case "getEcuIdent:":   // the data of the ECU's answer to ReadECUIdentification (1A) of that option, none if refused
				var ident = Respond(o, new[] { (byte)0x1A, (byte)ToLong(ps[0]) });
				return Enc("B", ident[0] == 0x5A ? ident.Skip(2).ToArray() : new byte[0]);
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
			case "getCommParas:": return Enc("IA", o.Prop("CommParas") ?? o.Prop("DefaultCommParas"));
			case "setDefaultCommParas":
				o.Props["CommParas"] = o.Prop("DefaultCommParas");
				return Enc("T", true);
			case "startDiagnosticCommunication:timingParameter:baud:w1:w2:w3:w4Min:w4Max:w5:tiniL:wuP:activationLine:activationType:target:source:":
				return Enc("B", Respond(o, new byte[] { 0x81 }));   // the ECU's answer to StartCommunication
		}
		return null;
	}

	/// <summary>KWP2000 writes and the reads that give their data back: by local identifier, by common identifier.</summary>
	static readonly Dictionary<byte, byte> ReadOf = new Dictionary<byte, byte> { [0x3B] = 0x21, [0x2E] = 0x22 };

	/// <summary>
	/// Answers a diagnostic request from seed properties "kwp.SID[.IDENT] = [data]": SID+0x40, the
	/// identifier bytes and the data; 7F SID 11 for an unknown service, 7F SID 31 for an unknown identifier.
	/// A write by identifier keeps its data for the read of that identifier; memory by address is a byte store.
	/// </summary>
	static byte[] Respond(Obj o, byte[] req)
	{
		if (req.Length == 0) return new byte[] { 0x7F, 0x00, 0x13 };
		byte sid = req[0];
		if ((sid == 0x23 && req.Length == 5 || sid == 0x3D && req.Length > 4) && o.Props.Keys.Any(k => k.StartsWith("kwp.23.", StringComparison.OrdinalIgnoreCase)))
			return MemoryByAddress(o, req);
		bool serviceKnown = false;
		foreach (var kv in o.Props)
		{
			var parts = kv.Key.Split('.');
			if (parts.Length < 2 || !parts[0].Equals("kwp", StringComparison.OrdinalIgnoreCase) || Convert.ToInt32(parts[1], 16) != sid) continue;
			serviceKnown = true;
			string hex = parts.Length > 2 ? parts[2] : "";
			var ident = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
			if (req.Length <= ident.Length || !req.Skip(1).Take(ident.Length).SequenceEqual(ident)) continue;
			var answer = new[] { (byte)(sid + 0x40) }.Concat(ident).Concat(ToBytes(kv.Value)).ToArray();
			if (ReadOf.TryGetValue(sid, out byte read)) o.Props["kwp." + read.ToString("X2") + "." + hex] = req.Skip(1 + ident.Length).ToArray();
			return answer;
		}
		return new byte[] { 0x7F, sid, (byte)(serviceKnown ? 0x31 : 0x11) };
	}

	/// <summary>
	/// ReadMemoryByAddress (23, three address bytes, size) and WriteMemoryByAddress (3D, three address bytes, data) on
	/// a byte store that the seeded reads "kwp.23.ADDR = [data]" fill; unwritten bytes read as MemoryFill.
	/// </summary>
	static byte[] MemoryByAddress(Obj o, byte[] req)
	{
		if (!o.Memory.TryGetValue("kwp", out var mem))
		{
			o.Memory["kwp"] = mem = new Dictionary<long, byte>();
			foreach (var kv in o.Props.Where(p => p.Key.StartsWith("kwp.23.", StringComparison.OrdinalIgnoreCase)))
			{
				byte[] seeded = ToBytes(kv.Value);
				for (int i = 0; i < seeded.Length; i++) mem[Convert.ToInt64(kv.Key.Substring(7), 16) + i] = seeded[i];
			}
		}
		long addr = req[1] << 16 | req[2] << 8 | req[3];
		var head = new[] { (byte)(req[0] + 0x40), req[1], req[2], req[3] };
		if (req[0] == 0x3D) for (int i = 4; i < req.Length; i++) mem[addr + i - 4] = req[i];
		return req[0] == 0x3D ? head : head.Concat(ReadMemory(o, mem, addr, req[4])).ToArray();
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

	// ---------------- recorder triggers ----------------

	/// <summary>
	/// isValidRecordingTriggerFormula: checks a formula; a recordWith... selector with an invalid
	/// formula in a ...Trigger keyword answers false (and starts nothing). Null otherwise.
	/// </summary>
	List<Item> Trigger(Obj o, string sel, List<object> ps)
	{
		if (sel == "isValidRecordingTriggerFormula:") return Enc("T", ValidTrigger(o, ToStr(ps[0])));
		if (!sel.StartsWith("recordWith")) return null;
		string[] kws = sel.Split(':');
		for (int i = 0; i < ps.Count; i++)
			if (kws[i].Contains("Trigger") && ps[i] is string f && !ValidTrigger(o, f)) return Enc("T", false);
		return null;
	}

	/// <summary>Operands (numbers, labels measured in the experiment) joined by its AllPossibleTriggerOperators.</summary>
	bool ValidTrigger(Obj o, string formula)
	{
		var ops = AsList(o.Prop("AllPossibleTriggerOperators")).Select(ToStr).ToList();
		var tokens = Regex.Matches(formula, "\\s*(-?\\d+(?:\\.\\d+)?|[A-Za-z_]\\w*|[^\\w\\s]+)\\s*").Cast<Match>().ToList();
		if (tokens.Count % 2 == 0 || tokens.Sum(t => t.Length) != formula.Length) return false;
		for (int i = 0; i < tokens.Count; i++)
		{
			string t = tokens[i].Groups[1].Value;
			bool ok = i % 2 == 1 ? ops.Contains(t)
				: double.TryParse(t, System.Globalization.NumberStyles.Float, Inv, out _) || w.Descendants(o).Any(c => w.IsA(c, "MeasureDataItem") && c.Name == t);
			if (!ok) return false;
		}
		return true;
	}

	// ---------------- solver blocks of simulation experiments ----------------

	/// <summary>
	/// ExperimentSolver children: their integrator (one of AllSolverIntegratorLabels, set with its
	/// dt and h) and its parameters (IntegratorParameterLabels). An unknown solver or parameter
	/// is an error for a get and false for a set.
	/// </summary>
	List<Item> Solver(Obj o, string sel, List<object> ps)
	{
		var m = Regex.Match(sel, "^(?:set(\\w+)ForSolver:dt:h:|getIntegratorNameForSolver:|[gs]etIntegratorParameter:forSolver:(?:with:)?)$");
		if (!m.Success) return null;
		string name = ToStr(sel.Contains("Parameter:") ? ps[1] : ps[0]), algo = m.Groups[1].Value;
		var solver = w.Descendants(o).FirstOrDefault(c => w.IsA(c, "ExperimentSolver") && c.Name == name);
		bool known = sel.Contains("Parameter:") ? AsList(o.Prop("IntegratorParameterLabels")).Any(e => ToStr(e) == ToStr(ps[0]))
			: algo == "" || AsList(o.Prop("AllSolverIntegratorLabels")).Any(e => ToStr(e) == algo);
		if (sel.StartsWith("get"))
		{
			if (solver == null || !known) throw new Fault(999, solver == null ? "no solver " + name : "no integrator parameter " + ToStr(ps[0]));
			return sel.Contains("Parameter:") ? Enc("D", solver.Prop(ToStr(ps[0]))) : Enc("Z", solver.Prop("IntegratorName"));
		}
		if (solver == null || !known) return Enc("T", false);
		if (algo == "") solver.Props[ToStr(ps[0])] = ps[2];
		else { solver.Props["IntegratorName"] = algo; solver.Props["dt"] = ps[1]; solver.Props["h"] = ps[2]; }
		return Enc("T", true);
	}

	// ---------------- calibration data manager ----------------

	/// <summary>
	/// The CDM toolbox keeps its source (a data set path or a file), destinations (and which are inactive), label list,
	/// result settings (stored by the generic setters) and the files it writes, in memory by name: label lists,
	/// configurations, DCM listings. A data set holds the characteristics of its project, a file the labels written to it.
	/// </summary>
	List<Item> Cdm(Obj o, string sel, List<object> ps)
	{
		if (!w.IsA(o, "DorsavelCDMToolbox")) return null;
		string arg = ps.Count > 0 ? ToStr(ps[0]) : null, source = o.Prop("Source") as string;
		List<string> labels = Strings(o.Prop("LabelList")), dests = Strings(o.Prop("Destinations")), inactive = Strings(o.Prop("InactiveDestinations"));
		o.Props["LabelList"] = labels; o.Props["Destinations"] = dests; o.Props["InactiveDestinations"] = inactive;
		switch (sel)
		{
			case "setSourceDatasetNamed:": CdmDataSet(arg, true); o.Props["Source"] = arg; break;
			case "setSourceFile:": CdmFile(o, arg); o.Props["Source"] = arg; break;
			case "removeSource": o.Props.Remove("Source"); return Enc("T", source != null);
			case "setDestinationDatasetNamed:": CdmDataSet(arg, true); dests.Clear(); inactive.Clear(); dests.Add(arg); break;
			case "addDestinationDatasetNamed:": CdmDataSet(arg, true); AddNew(dests, new[] { arg }); break;
			case "addDestinationFile:": AddNew(dests, new[] { arg }); break;
			case "removeAllDestinations": dests.Clear(); inactive.Clear(); break;
			case "activateDestinationNamed:setActive:":
				if (!dests.Contains(arg)) return Enc("T", false);
				inactive.Remove(arg);
				if (!ToBool(ps[1])) inactive.Add(arg);
				return Enc("T", true);
			case "exchangeSourceWithDestinationNamed:":
				if (source == null || !dests.Contains(arg)) return Enc("T", false);
				dests[dests.IndexOf(arg)] = source;
				if (inactive.Remove(arg)) inactive.Add(source);
				o.Props["Source"] = arg;
				return Enc("T", true);
			case "addAllLabels": AddNew(labels, CdmLabels(o, source)); break;
			case "addLabelsNamed:": AddNew(labels, Strings(ps[0])); break;
			case "addLabelsByMask:": AddNew(labels, CdmLabels(o, source).Where(l => Wildcard(arg).IsMatch(l))); break;
			case "addFunctionsByMask:":   // the labels of the functions of the source's project
				var prj = CdmProject(source);
				if (prj != null) AddNew(labels, w.Descendants(prj).Where(f => w.IsA(f, "Asap2Function") && Wildcard(arg).IsMatch(f.Name))
					.SelectMany(f => AsList(f.Prop("AllCharacteristicLabels")).Select(ToStr)));
				break;
			case "removeLabelsNamed:": labels.RemoveAll(Strings(ps[0]).Contains); break;
			case "removeLabelsByMask:": labels.RemoveAll(Wildcard(arg).IsMatch); break;
			case "removeAllLabels": labels.Clear(); break;
			case "saveLabelListToFile:": o.Props["File:" + arg] = labels.ToList(); break;
			case "addLabelListFromFile:": AddNew(labels, CdmFile(o, arg)); break;
			case "loadLabelListFromFile:": var read = CdmFile(o, arg); labels.Clear(); labels.AddRange(read); break;
			case "saveCDMConfigurationToFile:":
				o.Props["File:" + arg] = new Dictionary<string, object> { ["Source"] = source, ["LabelList"] = labels.ToList(), ["Destinations"] = dests.ToList(),
					["InactiveDestinations"] = inactive.ToList(), ["ResultFilePath"] = o.Prop("ResultFilePath"),
					["ResultFilePrefix"] = o.Prop("ResultFilePrefix"), ["OutputFileFormat"] = o.Prop("OutputFileFormat") };
				break;
			case "loadCDMConfigurationFromFile:":
				if (!(o.Prop("File:" + arg) is Dictionary<string, object> config)) throw new Fault(999, "no CDM configuration file " + arg);
				foreach (var kv in config) o.Props[kv.Key] = kv.Value is List<string> l ? l.ToList() : kv.Value;
				break;
			case "compare": case "copy": case "list": CdmRun(o, sel, source, labels, CdmLabels(o, source), null); break;
			case "listInDCMFormatFileName:": CdmRun(o, "list", source, labels, CdmLabels(o, source), arg); break;
			case "copyFromDCMFile:": var dcm = CdmFile(o, arg); CdmRun(o, "copy", arg, dcm, dcm, null); break;
			default: return null;
		}
		return Enc("R", o);
	}

	/// <summary>
	/// A run: labels of the list that the source lacks are missing; for each active destination other than the source,
	/// labels found in both differ if their values do and those it lacks are new (copy writes the source's values into the
	/// destination, and the labels into a destination file); each inactive destination is a warning; no source, or no active
	/// destination to compare or copy to, is an error. Result files are [path\]prefix + name + "." + output format; a listing
	/// into a file holds the found labels and their values.
	/// </summary>
	void CdmRun(Obj o, string run, string source, List<string> list, List<string> sourceLabels, string listFile)
	{
		var found = list.Where(sourceLabels.Contains).ToList();
		List<string> dests = run == "list" ? new List<string>() : Strings(o.Prop("Destinations")), inactive = Strings(o.Prop("InactiveDestinations"));
		var active = dests.Where(d => !inactive.Contains(d)).ToList();
		int diff = 0, added = 0;
		foreach (var d in active.Where(d => d != source))
		{
			var has = CdmLabels(o, d);
			diff += found.Count(l => has.Contains(l) && ToStr(CdmValue(o, d, l)) != ToStr(CdmValue(o, source, l)));
			added += found.Count(l => !has.Contains(l));
			if (run != "copy") continue;
			if (CdmDataSet(d, false) == null) o.Props["File:" + d] = has.Union(found).ToList();
			found.ForEach(l => CdmValue(o, d, l, CdmValue(o, source, l)));
		}
		if (listFile != null)
		{
			o.Props["File:" + listFile] = found;
			found.ForEach(l => CdmValue(o, listFile, l, CdmValue(o, source, l)));
		}
		string dir = ToStr(o.Prop("ResultFilePath")), prefix = ToStr(o.Prop("ResultFilePrefix")), ext = ToStr(o.Prop("OutputFileFormat")).ToLowerInvariant();
		Func<string, string> file = n => (dir == "" ? "" : dir.TrimEnd('\\', '/') + "\\") + prefix + n + (ext == "" ? "" : "." + ext);
		o.Props["OutputFileName"] = listFile ?? file("result");
		o.Props["DifferencesFileName"] = file("differences");
		o.Props["ErrorFileName"] = file("errors");
		o.Props["MissingLabelFileName"] = file("missing");
		o.Props["NewLabelFileName"] = file("new");
		o.Props["WarningFileName"] = file("warnings");
		o.Props["DifferencesCounter"] = run == "list" ? 0 : diff;
		o.Props["NewLabelCounter"] = run == "list" ? 0 : added;
		o.Props["MissingLabelCounter"] = list.Count - found.Count;
		o.Props["WarningCounter"] = dests.Count - active.Count;
		o.Props["ErrorCounter"] = source == null || (run != "list" && active.Count == 0) ? 1 : 0;
	}

	/// <summary>A data set by its path below the database or by its name; an unknown one is an error if required.</summary>
	Obj CdmDataSet(string path, bool required) =>
		w.Descendants(w.Main).FirstOrDefault(c => w.IsA(c, "DataSet") && (string.Equals(w.PathOf(c), path, StringComparison.OrdinalIgnoreCase) || c.Name == path))
		?? (required ? throw new Fault(999, "no data set " + path) : null);

	Obj CdmProject(string place) => CdmDataSet(place, false) is Obj ds ? Ancestors(ds).FirstOrDefault(a => w.IsA(a, "Asap2Project")) : null;

	/// <summary>The labels a source or destination holds: its project's characteristics, or a file's labels.</summary>
	List<string> CdmLabels(Obj o, string place)
	{
		var prj = CdmProject(place);
		if (prj != null) return w.Descendants(prj).Where(c => w.IsA(c, "Asap2Characteristic")).Select(c => c.Name).ToList();
		return place != null && o.Prop("File:" + place) is List<string> labels ? labels : new List<string>();
	}

	/// <summary>
	/// A label's value in a place: in a data set what was copied there, else its seeded Value:label, else the value of the
	/// data element of its project's characteristic; in a file what was written to it. Stores the value if one is given.
	/// </summary>
	object CdmValue(Obj o, string place, string label, object store = null)
	{
		var ds = CdmDataSet(place, false);
		Obj holder = ds ?? o;
		string key = ds != null ? "Value:" + label : "File:" + place + ":" + label;
		if (store != null) holder.Props[key] = store;
		if (holder.Prop(key) != null || ds == null) return holder.Prop(key);
		var data = CdmProject(place) is Obj prj ? w.Descendants(prj).FirstOrDefault(c => w.IsA(c, "Asap2Characteristic") && c.Name == label)?.Prop("DataElement") as Obj : null;
		return data?.Prop("PhysValue") ?? (data?.Prop("Value") as Obj)?.Prop("PhysValue");
	}

	static List<string> CdmFile(Obj o, string name) => o.Prop("File:" + name) as List<string> ?? throw new Fault(999, "no label file " + name);

	static List<string> Strings(object v) => v as List<string> ?? AsList(v).Select(ToStr).ToList();

	static void AddNew(List<string> list, IEnumerable<string> items) { foreach (var i in items) if (!list.Contains(i)) list.Add(i); }

	static Regex Wildcard(string mask) => new Regex("^" + Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$");
}
