// Part of the stand-in for the remote measurement and calibration tool: the object world and its seed file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace IncaStandIn;

/// <summary>A generic tool object: kind, extra kinds it "is", name, properties, children.</summary>
public class Obj
{
	public long Id;
	public string Kind, Name;
	public List<string> Is = new List<string>();
	public Dictionary<string, object> Props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
	public List<Obj> Children = new List<Obj>();
	public Obj Parent;
	public List<object> Items;   // only for collections
	public Dictionary<string, Dictionary<long, byte>> Memory = new Dictionary<string, Dictionary<long, byte>>(StringComparer.OrdinalIgnoreCase);

	public bool IsCollection => Items != null;
	public object Prop(string name) => Props.TryGetValue(name, out object v) ? v : null;
}

/// <summary>A library-side object handed to us as R; we can only give it back.</summary>
public class RemoteRef { public long Id; public RemoteRef(long id) => Id = id; }

/// <summary>Reference to a labelled seed object, resolved after loading.</summary>
class LabelRef { public string Label; public LabelRef(string label) => Label = label; }

public class World
{
	public readonly Dictionary<long, Obj> Table = new Dictionary<long, Obj>();
	public Obj Main;
	long nextId = 1000;
	readonly Dictionary<string, List<string>> kindBases = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
	readonly Dictionary<string, string> aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
	readonly Dictionary<string, Dictionary<string, object>> effects = new Dictionary<string, Dictionary<string, object>>();
	readonly HashSet<string> knownNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
	readonly Dictionary<string, Obj> labels = new Dictionary<string, Obj>();

	// ---- object table and tree ----

	public Obj NewObj(string kind, string name, Obj parent)
	{
		var o = new Obj { Kind = kind, Name = name ?? kind };
		Ref(o);
		if (parent != null) Attach(o, parent);
		return o;
	}

	public Obj NewCollection(IEnumerable<object> items)
	{
		var o = NewObj("OrderedCollection", "an OrderedCollection", null);
		o.Items = items.ToList();
		return o;
	}

	/// <summary>Registers a handle we hand out; a released object comes back with its old id.</summary>
	public long Ref(Obj o)
	{
		// never 0, 1, 2, and never an id whose low 32 bits read as 1 or 2 (the infinity handles)
		while (o.Id == 0 || (int)o.Id == 1 || (int)o.Id == 2) o.Id = nextId++;
		Table[o.Id] = o;
		return o.Id;
	}

	public void Drop(Obj o) => Table.Remove(o.Id);

	public void Detach(Obj o)
	{
		o.Parent?.Children.Remove(o);
		o.Parent = null;
	}

	public void Attach(Obj o, Obj parent)
	{
		Detach(o);
		o.Parent = parent;
		parent.Children.Add(o);
	}

	/// <summary>Deep copy of an object and its children under a new parent.</summary>
	public Obj Clone(Obj src, string name, Obj parent)
	{
		var c = NewObj(src.Kind, name, parent);
		c.Is.AddRange(src.Is);
		foreach (var kv in src.Props) c.Props[kv.Key] = kv.Value is List<object> l ? l.ToList() : kv.Value;
		foreach (var ch in src.Children.ToList()) Clone(ch, ch.Name, c);
		return c;
	}

	// ---- kinds ----

	/// <summary>The object's kind, its extra kinds, and all their bases (nearest first).</summary>
	public List<string> KindsOf(Obj o)
	{
		var res = new List<string>();
		var queue = new Queue<string>(new[] { o.Kind }.Concat(o.Is));
		while (queue.Count > 0)
		{
			string k = queue.Dequeue();
			if (res.Contains(k, StringComparer.OrdinalIgnoreCase)) continue;
			res.Add(k);
			if (kindBases.TryGetValue(k, out var bases)) bases.ForEach(queue.Enqueue);
		}
		return res;
	}

	public bool IsA(Obj o, string name) => name != null && KindsOf(o).Contains(name, StringComparer.OrdinalIgnoreCase);

	/// <summary>True for a kind the seed defines with its own "kind" line.</summary>
	public bool IsConcrete(string kind) => kind != null && kindBases.ContainsKey(kind);

	/// <summary>True for any kind or type name the seed mentions.</summary>
	public bool IsKnown(string name) => name != null && knownNames.Contains(name);

	/// <summary>Alias of a word, first qualified by one of the receiver's kinds ("Kind.Word").</summary>
	public string Alias(Obj receiver, string word)
	{
		foreach (var k in KindsOf(receiver))
			if (aliases.TryGetValue(k + "." + word, out string v)) return v;
		return aliases.TryGetValue(word, out string a) ? a : null;
	}

	public void ApplyEffects(Obj o, string selector)
	{
		if (effects.TryGetValue(selector, out var list))
			foreach (var kv in list) o.Props[kv.Key] = kv.Value;
	}

	// ---- searching ----

	/// <summary>All objects below root, nearest first.</summary>
	public IEnumerable<Obj> Descendants(Obj root) => Below(root, _ => true);

	/// <summary>Breadth-first walk; descend(o) says whether to look below o.</summary>
	static IEnumerable<Obj> Below(Obj root, Func<Obj, bool> descend)
	{
		var queue = new Queue<Obj>(root.Children);
		while (queue.Count > 0)
		{
			var o = queue.Dequeue();
			yield return o;
			if (descend(o)) o.Children.ForEach(queue.Enqueue);
		}
	}

	/// <summary>The top-most descendants of the kind: its children of that kind, then those inside the others (a project's folders).</summary>
	public List<Obj> ChildrenOfKind(Obj o, string kind) => Below(o, c => !IsA(c, kind)).Where(c => IsA(c, kind)).ToList();

	/// <summary>Names from below the database down to the object: \Folder\Item.</summary>
	public string PathOf(Obj o)
	{
		var names = new List<string>();
		for (var x = o; x != null && x != Main && !IsA(x, "DataBase"); x = x.Parent) names.Insert(0, x.Name);
		return "\\" + string.Join("\\", names);
	}

	// ---- seed file ----

	/// <summary>
	/// Loads the seed: "kind K : Base ...", "alias Word Kind", "effect selector Prop=value ...", object
	/// lines "[@Role] Kind "name" [: IsName ...] [&amp;label]" nested by indentation, and property lines
	/// ".Prop = value" of the object above. The first object is the tool's main object.
	/// </summary>
	public void LoadSeed(string path)
	{
		var stack = new List<(int indent, Obj obj)>();
		int lineNo = 0;
		foreach (var raw in File.ReadAllLines(path))
		{
			lineNo++;
			string t = raw.Trim();
			int indent = raw.TrimEnd().Length - t.Length;
			if (t.Length == 0 || t.StartsWith("#")) continue;
			try
			{
				var w = Tokens(t);
				if (indent == 0 && w[0] == "kind")
				{
					kindBases[w[1]] = w.Skip(3).ToList();
					knownNames.UnionWith(w.Skip(1).Where(x => x != ":"));
				}
				else if (indent == 0 && w[0] == "alias") { aliases[w[1]] = w[2]; knownNames.Add(w[2]); }
				else if (indent == 0 && w[0] == "effect")
					effects[w[1]] = w.Skip(2).ToDictionary(a => a.Split('=')[0], a => Value(a.Substring(a.IndexOf('=') + 1)));
				else
				{
					stack.RemoveAll(e => e.indent >= indent);
					Obj owner = stack.Count > 0 ? stack[stack.Count - 1].obj : null;
					int eq = t.IndexOf('=');
					if (t.StartsWith(".")) (owner ?? throw new Exception("property without object")).Props[t.Substring(1, eq - 1).Trim()] = Value(t.Substring(eq + 1));
					else stack.Add((indent, ParseObject(w, owner)));
				}
			}
			catch (Exception e) { throw new Exception(path + ":" + lineNo + ": " + e.Message); }
		}
		foreach (var o in Table.Values.ToList())
			foreach (var k in o.Props.Keys.ToList()) o.Props[k] = Resolve(o.Props[k]);
		if (Main == null) throw new Exception(path + ": no objects");
	}

	Obj ParseObject(List<string> w, Obj owner)
	{
		int i = w[0].StartsWith("@") ? 1 : 0;
		var o = NewObj(w[i], w[i + 1].Trim('"'), owner);
		Main ??= o;
		knownNames.Add(o.Kind);
		if (i == 1) owner.Props[w[0].Substring(1)] = o;
		foreach (var x in w.Skip(i + 2).Where(x => x != ":"))
		{
			if (x.StartsWith("&")) labels[x.Substring(1)] = o;
			else { o.Is.Add(x); knownNames.Add(x); }
		}
		return o;
	}

	/// <summary>Splits on blanks, keeping quoted strings together.</summary>
	static List<string> Tokens(string s)
	{
		var res = new List<string>();
		for (int i = 0; i < s.Length;)
		{
			if (char.IsWhiteSpace(s[i])) { i++; continue; }
			int start = i;
			if (s[i] == '"') { i++; while (i < s.Length && s[i] != '"') i++; i++; }
			else while (i < s.Length && !char.IsWhiteSpace(s[i])) i++;
			res.Add(s.Substring(start, Math.Min(i, s.Length) - start));
		}
		return res;
	}

	static object Value(string s) { int p = 0; return ParseValue(s, ref p); }

	/// <summary>Values: "text", true, false, nil, *label, [a, b], 12, 12L, 0x1F, 1.5, 1.5f.</summary>
	static object ParseValue(string s, ref int p)
	{
		while (p < s.Length && char.IsWhiteSpace(s[p])) p++;
		if (p >= s.Length) throw new Exception("value expected");
		if (s[p] == '"')
		{
			var sb = new StringBuilder();
			for (p++; p < s.Length && s[p] != '"'; p++) { if (s[p] == '\\' && p + 1 < s.Length) p++; sb.Append(s[p]); }
			p++;
			return sb.ToString();
		}
		if (s[p] == '[')
		{
			var list = new List<object>();
			for (p++; ; )
			{
				while (p < s.Length && (char.IsWhiteSpace(s[p]) || s[p] == ',')) p++;
				if (p >= s.Length) throw new Exception("] expected");
				if (s[p] == ']') { p++; return list; }
				list.Add(ParseValue(s, ref p));
			}
		}
		int start = p;
		while (p < s.Length && !char.IsWhiteSpace(s[p]) && s[p] != ',' && s[p] != ']') p++;
		string w = s.Substring(start, p - start);
		var inv = CultureInfo.InvariantCulture;
		if (w == "true" || w == "false") return w == "true";
		if (w == "nil") return null;
		if (w.StartsWith("*")) return new LabelRef(w.Substring(1));
		if (w.StartsWith("0x"))
		{
			long h = long.Parse(w.Substring(2), NumberStyles.HexNumber, inv);
			return h <= int.MaxValue ? (object)(int)h : h;
		}
		if (w.EndsWith("L")) return long.Parse(w.TrimEnd('L'), inv);
		if (w.EndsWith("f")) return float.Parse(w.TrimEnd('f'), inv);
		if (w.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0) return double.Parse(w, inv);
		return int.Parse(w, inv);
	}

	object Resolve(object v) => v switch
	{
		LabelRef r => labels.TryGetValue(r.Label, out Obj o) ? o : throw new Exception("unknown label *" + r.Label),
		List<object> list => list.Select(Resolve).ToList(),
		_ => v,
	};
}
