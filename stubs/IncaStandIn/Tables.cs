// Part of the stand-in for the remote measurement and calibration tool: values with axes (ranges, sizes), bounds, write protection and the DCM file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace IncaStandIn;

public partial class Dispatcher
{
	static readonly string[] Axes = { "X", "Y", "Z", "4" };

	/// <summary>
	/// Calibration values with axes: X is the innermost list, then Y, Z and Z2 ("4"). A flat value
	/// written into a nested one takes its shape; a range reads or writes the box between the start
	/// and the end indices (each in axis order, 0-based); a size setter cuts an axis or pads it with
	/// zeros, up to Max&lt;Axis&gt;Size. A write-protected item takes no value, nor a whole value it does not fit.
	/// </summary>
	List<Item> AxesValue(Obj o, string sel, List<object> ps)
	{
		if (!o.Props.ContainsKey("PhysValue")) return null;
		object phys = o.Prop("PhysValue");
		double f = o.Props.ContainsKey("Factor") ? ToDouble(o.Prop("Factor")) : 1, off = ToDouble(o.Prop("Offset"));
		if (f == 0) f = 1;
		bool impl = sel.StartsWith("getImpl") || sel.StartsWith("setImpl");
		if (sel.StartsWith("set") && (sel.StartsWith("setPhysValue") || impl) && ToBool(o.Prop("WriteProtected"))) return Enc("T", false);
		if ((sel == "setPhysValue:" || sel == "setImplValue:") && !Fits(o, Flat(Plain(ps[0])), impl)) return Enc("T", false);

		var size = Regex.Match(sel, "^(get|set)(Max)?(X|Y|Z|4)?Size:?$");
		if (size.Success)
		{
			int axis = Math.Max(0, Array.IndexOf(Axes, size.Groups[3].Value)), level = Depth(phys) - 1 - axis;
			string name = sel.Substring(3).TrimEnd(':');
			if (size.Groups[1].Value == "get") return Enc("I", o.Prop(name) ?? (level < 0 ? 0 : AsList(AtLevel(phys, level)).Count));
			int n = (int)ToLong(ps[0]);
			object max = o.Prop("Max" + size.Groups[3].Value + "Size");
			if (level < 0 || n < 0 || (max != null && n > ToLong(max))) return Enc("T", false);
			o.Props["PhysValue"] = Resize(phys, level, n);
			return Enc("T", true);
		}
		if (!Regex.IsMatch(sel, "^(get(Phys|Impl)ValuesFrom[XYZ]|set(Phys|Impl)Values?:)")) return null;
		var idx = ps.Skip(sel.StartsWith("set") ? 1 : 0).Select(p => (int)ToLong(p)).ToArray();
		int dims = idx.Length / 2;
		if (sel.StartsWith("get"))
			return EncValue(Box(impl ? Map(phys, v => (ToDouble(v) - off) / f) : phys, dims, idx), TypeCode(o.Prop(impl ? "ImplType" : "PhysType")));
		var values = Flat(Plain(ps[0])).Select(v => impl ? Map(v, x => ToDouble(x) * f + off) : v).ToList();
		if (dims == 0)
		{
			// a whole value: a flat one is laid into the stored shape, row after row
			if (Depth(phys) < 2 || Depth(Plain(ps[0])) > 1) return null;
			if (values.Count != Flat(phys).Count) return Enc("T", false);
			o.Props["PhysValue"] = Put(phys, Depth(phys), Enumerable.Repeat(0, Depth(phys)).Concat(Enumerable.Repeat(int.MaxValue, Depth(phys))).ToArray(), 0, new Queue<object>(values));
			return Enc("T", true);
		}
		if (Flat(Box(phys, dims, idx)).Count != values.Count) return Enc("T", false);
		o.Props["PhysValue"] = Put(phys, dims, idx, 0, new Queue<object>(values));
		return Enc("T", true);
	}

	/// <summary>
	/// A whole value an item takes: no more elements than its MaxSize, numbers where its type is numeric,
	/// each within its hard bounds (Calibration[Impl]HardBoundMin/Max) if seeded.
	/// </summary>
	static bool Fits(Obj o, List<object> values, bool impl)
	{
		string bound = "Calibration" + (impl ? "Impl" : "") + "HardBound", code = TypeCode(o.Prop(impl ? "ImplType" : "PhysType"));
		object min = o.Prop(bound + "Min"), max = o.Prop(bound + "Max"), size = o.Prop("MaxSize");
		return (size == null || values.Count <= ToLong(size)) && values.All(v =>
			!(v is string s && "ILDF".Contains(code) && !double.TryParse(s, System.Globalization.NumberStyles.Float, Inv, out _))
			&& (min == null || ToDouble(v) >= ToDouble(min)) && (max == null || ToDouble(v) <= ToDouble(max)));
	}

	static int Depth(object v) => v is List<object> l ? 1 + (l.Count > 0 ? Depth(l[0]) : 0) : 0;

	/// <summary>The first list found at a nesting level (0 = the value itself).</summary>
	static object AtLevel(object v, int level) => level == 0 ? v : AtLevel(AsList(v).FirstOrDefault(), level - 1);

	/// <summary>The elements start..end of every axis; idx holds the start indices, then the end indices.</summary>
	static object Box(object v, int dims, int[] idx, int level = 0)
	{
		if (level == dims) return v;
		var list = AsList(v);
		int axis = dims - 1 - level, a = idx[axis], b = idx[dims + axis];
		if (a < 0 || b >= list.Count || a > b) throw new Fault(999, "index out of range: " + a + ".." + b + " of " + list.Count + " on axis " + Axes[axis]);
		return list.GetRange(a, b - a + 1).Select(e => Box(e, dims, idx, level + 1)).ToList();
	}

	/// <summary>The value with the box's elements replaced by the given ones, in order (an end index past the end means to the end).</summary>
	static object Put(object v, int dims, int[] idx, int level, Queue<object> values)
	{
		if (level == dims) return values.Dequeue();
		int axis = dims - 1 - level;
		return AsList(v).Select((e, i) => i >= idx[axis] && i <= idx[dims + axis] ? Put(e, dims, idx, level + 1, values) : e).ToList();
	}

	/// <summary>The value with the lists at the level cut or padded (with zeros shaped like their first element) to n elements.</summary>
	static object Resize(object v, int level, int n)
	{
		var list = AsList(v);
		if (level > 0) return list.Select(e => Resize(e, level - 1, n)).ToList();
		object pad = list.Count > 0 ? Map(list[0], _ => 0.0) : 0.0;
		return list.Take(n).Concat(Enumerable.Repeat(pad, Math.Max(0, n - list.Count))).ToList();
	}

	/// <summary>
	/// Other rules of calibration items and devices: set&lt;Axis&gt;WeakBoundtoHardBound copies the
	/// hard bounds (physical and implementation) to the weak ones; is&lt;X&gt;Available: name looks the
	/// name up in the list All&lt;X&gt;s; writeCalibrationElements:toDCMFile: writes the items' values.
	/// </summary>
	List<Item> Calibration(Obj o, string sel, List<object> ps)
	{
		var weak = Regex.Match(sel, "^set(\\w*?)WeakBoundtoHardBound$");
		if (weak.Success)
		{
			string axis = weak.Groups[1].Value == "4Axis" ? "Z2Axis" : weak.Groups[1].Value;
			foreach (string kind in new[] { "Calibration", "CalibrationImpl" })
				foreach (string end in new[] { "Min", "Max" })
					if (o.Prop(kind + axis + "HardBound" + end) is object hard) o.Props[kind + axis + "WeakBound" + end] = hard;
			return Enc("T", true);
		}
		var avail = Regex.Match(sel, "^is(\\w+)Available:$");
		if (avail.Success && o.Prop("All" + avail.Groups[1].Value + "s") is List<object> all)
			return Enc("T", all.Any(e => ToStr(e) == ToStr(ps[0])));
		if (sel == "writeCalibrationElements:toDCMFile:") return Enc("T", WriteDcm(AsList(Plain(ps[0])).OfType<Obj>(), ToStr(ps[1])));
		return null;
	}

	/// <summary>A DCM file: FESTWERT/TEXT for scalars, FESTWERTEBLOCK for arrays and matrices, KENNLINIE/KENNFELD for tables with their axes.</summary>
	bool WriteDcm(IEnumerable<Obj> items, string file)
	{
		var sb = new StringBuilder("KONSERVIERUNG_FORMAT 2.0\n\n");
		foreach (var item in items)
		{
			var value = item.Prop("Value") as Obj ?? item;
			object v = value.Prop("PhysValue");
			var axes = new[] { "XDistribution", "YDistribution" }.Select(a => item.Prop(a) as Obj).Where(a => a != null).Select(a => AsList(a.Prop("PhysValue"))).ToList();
			var rows = Depth(v) > 1 ? AsList(v).Select(AsList).ToList() : new List<List<object>> { AsList(v) };
			string Line(string key, IEnumerable<object> vals) => "   " + key + " " + string.Join(" ", vals.Select(x => x is bool b ? (b ? "1" : "0") : ToStr(x))) + "\n";
			if (axes.Count == 0 && Depth(v) == 0)
				sb.Append(v is string s ? "TEXTSTRING " + item.Name + "\n   TEXT \"" + s + "\"\n" : "FESTWERT " + item.Name + "\n" + Line("WERT", new[] { v }));
			else if (axes.Count == 0)
			{
				sb.Append("FESTWERTEBLOCK " + item.Name + " " + rows[0].Count + (Depth(v) > 1 ? " @ " + rows.Count : "") + "\n");
				rows.ForEach(r => sb.Append(Line("WERT", r)));
			}
			else
			{
				sb.Append((axes.Count == 1 ? "KENNLINIE " : "KENNFELD ") + item.Name + " " + string.Join(" ", axes.Select(a => a.Count)) + "\n" + Line("ST/X", axes[0]));
				for (int i = 0; i < rows.Count; i++) sb.Append((axes.Count > 1 ? Line("ST/Y", axes[1].Skip(i).Take(1)) : "") + Line("WERT", rows[i]));
			}
			sb.Append("END\n\n");
		}
		try { File.WriteAllText(file, sb.ToString()); return true; }
		catch (Exception e) { Program.Log("DCM file not written: " + e.Message); return false; }
	}
}
