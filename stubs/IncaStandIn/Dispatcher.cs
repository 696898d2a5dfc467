// Part of the stand-in for the remote measurement and calibration tool: request dispatch and the generic rules.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace IncaStandIn;

/// <summary>The answer to one request, plus what the connection does afterwards.</summary>
public class Reply
{
	public List<Item> Items = new List<Item>();
	public bool Close, Exit;
}

/// <summary>An error answer (E code text).</summary>
public class Fault : Exception
{
	public int Code;
	public Fault(int code, string text) : base(text) { Code = code; }
}

public partial class Dispatcher
{
	readonly World w;
	readonly Signatures sigs;
	readonly string baseDir;
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	public Dispatcher(World world, Signatures signatures, string programDir) { w = world; sigs = signatures; baseDir = programDir; }

	public Reply Handle(Frame f)
	{
		try { return Dispatch(f); }
		catch (Fault e) { return Ok(new Item('E', new ErrorValue(e.Code, e.Message))); }
		catch (Exception e) { return Ok(new Item('E', new ErrorValue(999, "Exception " + e.Message))); }
	}

	static Reply Ok(List<Item> items) => new Reply { Items = items };
	static Reply Ok(params Item[] items) => new Reply { Items = items.ToList() };

	Reply Dispatch(Frame f)
	{
		if (f.Problem != null) throw new Fault(501, "malformed message: " + f.Problem);
		var it = f.Items;
		if (it.Count < 3 || it[1].Type != 'Z' || "ISB".IndexOf(it[2].Type) < 0)
			throw new Fault(501, "malformed request: expected receiver, Z selector, I count");
		string sel = (string)it[1].Value;
		int n = Convert.ToInt32(it[2].Value, Inv);
		var rest = it.GetRange(3, it.Count - 3);
		// a keyword selector takes one argument per colon, a unary one none
		if (it[0].Type != 'X' && (sel.Contains(":") || sel.Length > 0 && char.IsLetter(sel[0])) && sel.Count(c => c == ':') != n)
			throw new Fault(102, "wrong argument count (" + n + ") for #" + sel);
		switch (it[0].Type)
		{
			case 'X': return Control(sel, Params(rest, n, null));
			case 'C':
				string cls = (string)it[0].Value;
				return Class(cls, sel, Params(rest, n, sigs.Find(new[] { "class " + cls }, sel, n)));
			case 'O':
				if (!w.Table.TryGetValue((long)it[0].Value, out Obj o)) throw new Fault(999, "unknown handle");
				var sig = sigs.Find(w.KindsOf(o), sel, n);
				return Instance(o, sel, Params(rest, n, sig), sig);
		}
		throw new Fault(501, "receiver must be C, O or X, not " + it[0].Type);
	}

	/// <summary>
	/// The items after the count as parameters. An array arrives as "I n" plus n items and counts as
	/// one parameter: the signature table says where arrays are; elsewhere an I item is taken as an
	/// array length only when the number of items requires it.
	/// </summary>
	List<object> Params(List<Item> rest, int n, Sig sig)
	{
		var ps = new List<object>();
		int p = 0;
		for (int i = 0; i < n; i++)
		{
			if (p >= rest.Count) throw new Fault(501, "fewer parameters than counted");
			int len = rest[p].Type == 'I' ? (int)rest[p].Value : -1, leftParams = n - i, leftItems = rest.Count - p;
			bool fits = len >= 0 && leftItems - 1 - len >= leftParams - 1;
			if (fits && (sig?.IsArray(i) == true || leftItems > leftParams))
			{
				ps.Add(rest.GetRange(p + 1, len).Select(ItemValue).ToList());
				p += 1 + len;
			}
			else ps.Add(ItemValue(rest[p++]));
		}
		if (p != rest.Count) Program.Log("note: " + (rest.Count - p) + " item(s) beyond the counted parameters ignored");
		return ps;
	}

	object ItemValue(Item i)
	{
		if (i.Type == 'R') return new RemoteRef((long)i.Value);
		if (i.Type != 'O') return i.Value;
		long id = (long)i.Value;
		if (id == 0) return null;
		if ((int)id == 1) return double.PositiveInfinity;
		if ((int)id == 2) return double.NegativeInfinity;
		return w.Table.TryGetValue(id, out Obj o) ? o : throw new Fault(999, "unknown handle");
	}

	// ---------------- control and class side ----------------

	Reply Control(string sel, List<object> ps)
	{
		switch (sel)
		{
			case "alive": return Ok(new Item('X', 'A'), new Item('Z', "alive"), new Item('I', 0));
			case "quit":
				var r = Ok(new Item('X', 'Q'), new Item('Z', "quit"), new Item('I', 0));
				r.Close = true;
				return r;
			case "switchCatchWalkbackOn":
			case "switchCatchWalkbackOff": return Ok(new Item('T', true));
			case "class" when ps.Count == 1: return Ok(new Item('Z', ps[0] is Obj o ? o.Kind : ps[0]?.GetType().Name ?? "UndefinedObject"));
		}
		throw new Fault(102, "control message not understood: " + sel);
	}

	Reply Class(string cls, string sel, List<object> ps)
	{
		if (cls == "DorsavelMainAPI" && sel == "createForCurrentOpenedDatabase") return Ok(new Item('R', w.Ref(w.Main)));
		if (cls == "SGPerformerClient" && sel == "shutDown") return new Reply { Exit = true };
		if (cls == "OrderedCollection" && sel == "new") return Ok(new Item('R', w.Ref(w.NewCollection(new object[0]))));
		string path = cls == "DorsavelGeneralDllApi" ? ToolPath(sel) : null;
		if (path != null) return Ok(new Item('Z', path));
		throw new Fault(999, cls + " class doesNotUnderstand: #" + sel);
	}

	/// <summary>Paths and language: seeded on the main object, else derived from our own folder.</summary>
	string ToolPath(string sel)
	{
		string s = Path.DirectorySeparatorChar.ToString();
		string[][] map =
		{
			new[] { "getAppProgramPath", "AppProgramPath", baseDir },
			new[] { "getAppDataPath", "AppDataPath", baseDir + "AppData" + s },
			new[] { "getDORSAVELSharedFilePath", "SharedFilePath", baseDir + "Shared" + s },
			new[] { "getDORSAVELLogFilePath", "LogFilePath", baseDir + "Log" + s },
			new[] { "getDORSAVELManualFilePath", "ManualFilePath", baseDir + "Manual" + s },
			new[] { "getDORSAVELTempFilePath", "TempFilePath", Path.GetTempPath() },
			new[] { "getLanguageForApp", "Language", "en" },
		};
		var m = map.FirstOrDefault(e => e[0] == sel);
		return m == null ? null : w.Main.Prop(m[1]) as string ?? m[2];
	}

	// ---------------- instances ----------------

	Reply Instance(Obj o, string sel, List<object> ps, Sig sig)
	{
		int n = ps.Count;
		if (sel == "release" && n == 0) { w.Drop(o); return Ok(new Item('V', null)); }
		if (o.IsCollection)
			return Ok(CollectionMessage(o, sel, ps) ?? throw new Fault(999, "OrderedCollection doesNotUnderstand: #" + sel));
		if (sel == "exit" && n == 0 && o == w.Main) return new Reply { Items = { new Item('V', null) }, Exit = true };
		if ((sel == "yourself" || sel == "get") && n == 0) return Ok(new Item('R', w.Ref(o)));
		return Ok(Special(o, sel, ps, sig) ?? Generic(o, sel, ps, sig) ?? throw new Fault(999, o.Kind + " doesNotUnderstand: #" + sel));
	}

	/// <summary>
	/// Rules by selector shape: type tests, flags, setters, getters, lookups by name, adding, copying
	/// and removing children. Null when no rule applies and the table does not know the selector.
	/// </summary>
	List<Item> Generic(Obj o, string sel, List<object> ps, Sig sig)
	{
		int n = ps.Count;
		string[] kws = sel.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
		string first = kws.Length > 0 ? kws[0] : sel, res = sig?.Result, x;
		w.ApplyEffects(o, sel);

		if (n == 0)
		{
			// a stored flag, else a type test or an ancestor's <X>... naming it (isMasterData: the project's MasterDataSet)
			if (Prefix(first, "is", out x))
				return Enc("T", o.Prop(x) is object v && !(v is Obj) ? ToBool(v)
					: w.IsA(o, x) || Ancestors(o).Any(a => a.Props.Any(p => p.Value == o && p.Key.StartsWith(x, StringComparison.OrdinalIgnoreCase))));
			if (first == "removeFromProject" || first == "deleteInDataBase" || first == "delete") { w.Detach(o); return Ack(res, o, true); }
			if (first == "duplicate") return CopyOf(o, o, o.Name + "_copy", o.Parent, res);
			if (Prefix(first, "set", out x)) { o.Props[x] = true; return Ack(res, o, true); }
			if (Prefix(first, "clear", out x) || Prefix(first, "remove", out x)) { o.Props[x] = false; return Ack(res, o, true); }
		}
		if (Prefix(first, "lock", out x) || Prefix(first, "unlock", out x))
		{
			o.Props[x + "Locked"] = first.StartsWith("lock");
			return Ack(res, o, true);
		}
		if (Prefix(first, "enable", out x) || Prefix(first, "disable", out x))
		{
			bool on = first.StartsWith("enable");
			o.Props[x + "Enabled"] = n > 0 && ps[0] is bool b ? b == on : on;
			return Ack(res, o, true);
		}
		if (n == 0)
		{
			object v = o.Prop(PropOf(first));
			if (v != null) return Enc(res ?? "*", v);
			return sig == null ? null : Value(o, PropOf(first), res, sig, ps);
		}

		// ---- one or more parameters ----
		if (Prefix(first, "remove", out x) || Prefix(first, "delete", out x)) return Remove(o, StripNamed(x), ps, res);
		if (Prefix(first, "add", out x) || Prefix(first, "create", out x) || Prefix(first, "new", out x))
			return Create(o, "add", StripNamed(x), kws, ps, sig);
		if (Prefix(first, "read", out x) && res == "R" && sig.Hint != null) return Create(o, "read", x, kws, ps, sig);
		if (Prefix(first, "copy", out x) && (res == "R" || res == "Z")) return Copy(o, StripNamed(x), ps, res);
		if (Prefix(first, "move", out x) && ps[0] is Obj to) { w.Attach(o, to); return Ack(res, o, true); }
		if (first == "rename") { o.Name = ToStr(ps[0]); return Ack(res, o, true); }
		if (Prefix(first, "replace", out x)) return Ack(res, o, true);
		if (Prefix(first, "set", out x))
		{
			// setStatusOfKeyVariablesListNamed:toValue: stores Status of the list of that name
			if (n == 2 && OfNamed(o, x, ps[0], out Obj named, out string key))
			{
				if (named != null) SetProp(named, key, ps[1]);
				return Ack(res, o, named != null);
			}
			// setA:b:c: stores A, B and C (B also in A's family: setRecordingHeaderComment:user: sets
			// RecordingHeaderUser); setA:forB: stores A under the B given (A:name)
			int forAt = Array.FindIndex(kws, k => Prefix(k, "for", out _));
			for (int i = 0; i < n && i < kws.Length; i++)
			{
				if (i == 0 && forAt > 0 && forAt < n) { SetProp(o, Cap(x) + ":" + ToStr(ps[forAt]), ps[0]); continue; }
				bool setWord = Prefix(kws[i], "set", out string k);
				SetProp(o, Cap(i == 0 ? x : setWord ? k : kws[i]), ps[i]);
				if (i > 0 && !setWord && Related(o, x, kws[i]) is string rel) SetProp(o, rel, ps[i]);
			}
			// a workbase set on a device is one of its project's workbases from then on
			if (kws.Any(k => k.EndsWith("Workbase")) && o.Prop("Project") is Obj prj && o.Prop("Workbase") is string wb
				&& !AsList(prj.Prop("AllWorkbases")).Contains(wb))
				prj.Props["AllWorkbases"] = AsList(prj.Prop("AllWorkbases")).Append(wb).ToList();
			return Ack(res, o, true);
		}
		if ((Prefix(first, "activate", out x) || Prefix(first, "changeTo", out x)) && n == 1 && ps[0] is string wanted)
		{
			// activateScenarioNamed: / changeToDataSet: a thing of that kind (or in the receiver's list of its names)
			x = StripNamed(x);
			object target = w.IsKnown(x) ? FindByName(o, wanted, x, false, null, ps) ?? FindByName(w.Main, wanted, x, false, null, ps) : null;
			if (target == null && AsList(o.Prop(x + "Names")).Any(e => ToStr(e) == wanted)) target = wanted;
			if (target != null) o.Props["Active" + x] = target;
			if (target is Obj t)   // changeToDataSet: the devices that have a working data set take it
				w.Descendants(o).Where(d => d.Props.ContainsKey("Working" + x)).ToList().ForEach(d => d.Props["Working" + x] = t);
			return Ack(res, o, target != null);
		}
		if (Regex.Match(first, "^is(\\w+)Active$") is Match active && active.Success && ps[0] is string label
			&& o.Prop("AllActive" + active.Groups[1].Value + "s") is List<object> actives)
			return Enc("T", actives.Any(e => ToStr(e) == label));   // isMeasureLabelActive: in getAllActiveMeasureLabels
		if (Regex.Match(first, "^canBeUsedWith(\\w+)$") is Match usable && usable.Success && n == 1)
			return Enc("T", o.Prop(usable.Groups[1].Value) == ps[0]);   // canBeUsedWithProject: the project set on it
		if (Prefix(first, "open", out x) && n == 1 && res == "R" && ps[0] is string location)
		{
			// openDatabase: the one at that location (a new one if none) is the receiver's CurrentOpenedDatabase, at DatabasePath
			var opened = FindByName(w.Main, location, sig.Hint, false, null, ps) ?? w.NewObj(sig.Hint, location, o);
			o.Props["CurrentOpened" + x] = opened;
			o.Props[x + "Path"] = location;
			return Enc("R", opened);
		}
		bool getter = !first.StartsWith("get") && sigs.Find(w.KindsOf(o), first, 0) is Sig g && w.IsA(o, g.Kind);
		if (n == 1 && (o.Props.ContainsKey(Cap(first)) || getter) && !(o.Prop(Cap(first)) is Obj))
		{
			SetProp(o, Cap(first), ps[0]);   // keyword setters such as c0:
			return Ack(res, o, true);
		}
		string word = Prefix(first, "get", out x) ? x : first;
		if (sig == null && word == first && !first.EndsWith("Named")) return null;
		if ((res == "R" || res == null) && ps[0] is string name)
		{
			string hint = sig?.Hint ?? KindWord(o, StripNamed(word));
			Obj scope = Scope(o, kws, ps);
			var found = scope == null ? null : FindByName(scope, name, hint, sel.Contains("CaseInsensitive"), first.Contains("OID") ? "OID" : null, ps);
			if (found != null && (first.Contains("TopFolder") || first.Contains("SubFolder")) && found.Parent != scope) found = null;   // only direct children
			string prop = PropOf(first);
			found ??= o.Prop(prop) as Obj ?? (BaseProp(prop) != null ? o.Prop(BaseProp(prop)) as Obj : null);   // getValue: <rate>
			if (found != null) return Enc("R", found);
			if (sig == null || first.StartsWith("get") || first.EndsWith("Named") || first.Contains("Label")) return Enc("V", null);
			return Enc("R", w.NewObj(sig.Hint ?? "Object", name, o));   // e.g. a message box, an opened database
		}
		if (sig == null) return null;
		if (res.StartsWith("C:") && first.StartsWith("browse") && ps[0] is string pattern)
			return Enc(res, Scope(o, kws, ps) is Obj within ? Browse(within, pattern, sig.Hint, sel.Contains("CaseInsensitive"), ps) : new List<object>());
		return Value(o, PropOf(first), res, sig, ps);
	}

	/// <summary>Where a lookup searches: the folder an inFolder: parameter names (null if there is none), else the receiver.</summary>
	Obj Scope(Obj o, string[] kws, List<object> ps)
	{
		int i = Array.IndexOf(kws, "inFolder");
		return i > 0 && i < ps.Count ? FindByName(o, ToStr(ps[i]), "Folder", false, null, new List<object>()) : o;
	}

	/// <summary>A getter or query: stored value (keyed by the first parameter), related object, children, or a neutral value.</summary>
	List<Item> Value(Obj o, string prop, string res, Sig sig, List<object> ps)
	{
		if (OfNamed(o, prop, ps.Count > 0 ? ps[0] : null, out Obj named, out string of))   // getStatusOfKeyVariablesListNamed:
			return named == null ? Enc("V", null) : Enc(res ?? "*", named.Prop(of) ?? Neutral(res, named, of, sig.Selector));
		string key = ps.Count > 0 ? ":" + ToStr(ps[0]) : null;
		string plain = prop.EndsWith("Double") ? prop.Substring(0, prop.Length - 6) : null;   // getHexTabDouble: HexTab as doubles
		foreach (var p in new[] { prop, BaseProp(prop), plain })
		{
			object v = p == null ? null : (key != null ? o.Prop(p + key) : null) ?? o.Prop(p);
			if (v != null && (res != "R" || v is Obj || v is List<object>)) return Enc(res ?? "*", v);
		}
		var nr = Regex.Match(prop, "NotReferencedBy(\\w+?)s?$");
		if (nr.Success && sig.Hint != null && res.StartsWith("C:R") && KindWord(o, nr.Groups[1].Value) is string by)
		{
			// allCharacteristicLabelsNotReferencedByFunctions: children of the result kind that no function lists
			var refs = w.ChildrenOfKind(o, by).SelectMany(r => r.Props.Values.OfType<List<object>>()).SelectMany(l => l).ToList();
			return Enc(res, w.ChildrenOfKind(o, sig.Hint).Where(c => !refs.Contains(c)).Cast<object>().ToList());
		}
		if (key != null && res == "Z" && new[] { prop, BaseProp(prop) }.Any(p => p != null && o.Props.Keys.Any(k => k.StartsWith(p + ":", StringComparison.OrdinalIgnoreCase))))
			return Enc("V", null);   // a key that the keyed values (Prop:key) do not know
		if (res == "R") return Enc("R", ResolveObject(o, prop, sig));
		bool listing = ps.Count == 0 || new[] { "get", "all", "browse" }.Any(v => sig.Selector.StartsWith(v));   // not e.g. import:...
		if ((res == "C:R" || res.StartsWith("C:R>")) && listing && sig.Hint != null)
			return Enc(res, FilterByParams(w.ChildrenOfKind(o, sig.Hint), ps).Cast<object>().ToList());
		if (res == "C:Z" && ps.Count > 0 && ps[0] is string k && w.IsKnown(k))   // allElementNamesOfType: 'CHARACTERISTIC'
			return Enc(res, w.ChildrenOfKind(o, k).Select(c => (object)c.Name).ToList());
		if (res == "C:Z" && ChildNames(o, prop) is List<object> names) return Enc(res, names);
		return Enc(res, Neutral(res, o, prop, sig.Selector));
	}

	/// <summary>
	/// The property a later keyword sets in the family of the first (x): x's stem plus the keyword
	/// (RecordingHeaderComment, user: → RecordingHeaderUser), else a stored property of x's first
	/// word holding the keyword (RecordingFileName, path: → RecordingPathName). Null if only the keyword itself.
	/// </summary>
	string Related(Obj o, string x, string kw)
	{
		string stem = Regex.Replace(x, "[A-Z][a-z0-9]*$", ""), family = Regex.Match(x, "^[A-Z]?[a-z0-9]+").Value, name = stem + Cap(kw);
		if (stem.Length == 0 || name == x) return null;
		return o.Props.ContainsKey(name) ? name : o.Props.Keys.FirstOrDefault(k => k.StartsWith(family, StringComparison.Ordinal) && k.Contains(Cap(kw))) ?? name;
	}

	/// <summary>
	/// For "getAllDataSetLabels"- or "getTextSegments"-like selectors: names (or paths) of the children of that kind; a word
	/// before the kind is a flag the children must have ("getAllReadOnlyDataSetLabels").
	/// </summary>
	List<object> ChildNames(Obj o, string prop)
	{
		var m = Regex.Match(prop, "^(?:All|Available)?(?:API)?(\\w+?)s?(Label|Name|Path)?s?$");
		string kind = m.Groups[1].Value, flag = "";
		for (int i = 1; i < kind.Length && !w.IsKnown(kind); i++)
			if (char.IsUpper(kind[i]) && w.IsKnown(kind.Substring(i))) { flag = kind.Substring(0, i); kind = kind.Substring(i); }
		if (!m.Success || !w.IsKnown(kind)) return null;
		return w.ChildrenOfKind(o, kind).Where(c => flag == "" || (c.Prop(flag) is object v && !(v is Obj) ? ToBool(v) : w.IsA(c, flag)))
			.Select(c => (object)(m.Groups[2].Value == "Path" ? w.PathOf(c) : c.Name)).ToList();
	}

	/// <summary>"StatusOfKeyVariablesListNamed" and a name: the object of that kind and name (null if none) and the property.</summary>
	bool OfNamed(Obj o, string prop, object name, out Obj named, out string key)
	{
		var m = Regex.Match(prop, "^(\\w+?)Of(\\w+?)Named$");
		string kind = m.Success && name is string ? KindWord(o, m.Groups[2].Value) : null;
		key = m.Groups[1].Value;
		named = kind == null ? null : FindByName(o, (string)name, kind, false, null, new List<object>());
		return kind != null;
	}

	/// <summary>
	/// The object a getter names: a parent, a stored object, a child of that name, a child or ancestor
	/// of the result kind, a stored object of that kind (e.g. the description a device was made from),
	/// else nil; an editor (edit, editInFront) is made on first use, and a command without result kind
	/// answers its receiver.
	/// </summary>
	object ResolveObject(Obj o, string prop, Sig sig)
	{
		string hint = sig?.Hint;
		bool known = w.IsKnown(hint);
		if (prop.StartsWith("Parent")) return Ancestors(o).FirstOrDefault(a => !known || w.IsA(a, hint));
		foreach (var p in new[] { prop, BaseProp(prop) }.Where(p => p != null))
		{
			object v = o.Prop(p);
			if (v is Obj || v is List<object>) return v;
			var named = o.Children.FirstOrDefault(c => string.Equals(c.Name, p, StringComparison.OrdinalIgnoreCase));
			if (named != null) return named;
		}
		var rel = known ? w.ChildrenOfKind(o, hint).FirstOrDefault() ?? Ancestors(o).FirstOrDefault(a => w.IsA(a, hint))
			?? o.Props.Values.OfType<Obj>().FirstOrDefault(v => w.IsA(v, hint)) : null;
		if (rel != null || hint == null) return rel ?? o;
		return sig.Selector.StartsWith("edit") ? o.Props[prop] = w.NewObj(hint, prop, o) : null;
	}

	static IEnumerable<Obj> Ancestors(Obj o) { for (var a = o.Parent; a != null; a = a.Parent) yield return a; }

	Obj FindByName(Obj scope, string name, string hint, bool ci, string keyProp, List<object> ps)
	{
		var cmp = ci ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
		bool useHint = w.IsKnown(hint);
		return FilterByParams(w.Descendants(scope).Where(c => !useHint || w.IsA(c, hint)), ps).FirstOrDefault(c => keyProp != null
			? string.Equals(ToStr(c.Prop(keyProp) ?? c.Id), name, cmp)   // an unseeded OID is the handle id
			: string.Equals(c.Name, name, cmp) || string.Equals(c.Prop("Location") as string, name, cmp));
	}

	List<object> Browse(Obj o, string pattern, string hint, bool ci, List<object> ps)
	{
		var rx = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", ci ? RegexOptions.IgnoreCase : RegexOptions.None);
		bool useHint = w.IsKnown(hint);
		return FilterByParams(w.Descendants(o).Where(c => (!useHint || w.IsA(c, hint)) && rx.IsMatch(c.Name)), ps).Cast<object>().ToList();
	}

	/// <summary>Object parameters (e.g. a device) restrict a search to items of that object or below it.</summary>
	static List<Obj> FilterByParams(IEnumerable<Obj> list, List<object> ps)
	{
		var res = list.ToList();
		foreach (var scope in ps.OfType<Obj>())
			res = res.Where(c => c.Prop("Device") is Obj dev ? dev == scope : true).ToList();
		return res;
	}

	List<Item> Remove(Obj o, string x, List<object> ps, string res)
	{
		bool found = false;
		foreach (var t in AsList(ps[0]))
		{
			var target = t as Obj ?? (t is string s ? FindByName(o, s, KindWord(o, x), false, null, new List<object>()) : null);
			if (target == null || target == w.Main) continue;
			w.Detach(target);
			found = true;
		}
		return Ack(res, o, found);
	}

	/// <summary>
	/// Makes children: kind from a description's CreatesKind, an ofType:/forType: word, the selector
	/// word (or its alias) or the result kind; name from the first string (files give their stem).
	/// If no kind fits, the values are remembered as a list property instead.
	/// </summary>
	List<Item> Create(Obj o, string verb, string x, string[] kws, List<object> ps, Sig sig)
	{
		string res = sig?.Result ?? "R", hint = sig?.Hint, name = null, typeWord = null;
		Obj parent = o, source = ps[0] as Obj;
		var extra = new Dictionary<string, object>();
		for (int i = 0; i < ps.Count && i < kws.Length; i++)
		{
			object p = ps[i];
			string kw = kws[i];
			if (i == 0) name = p is string s ? (verb == "read" ? Stem(s) : s) : source?.Name ?? (AsList(p).FirstOrDefault() is string f ? Stem(f) : null);
			else if ((kw == "ofType" || kw == "forType") && p is string t) typeWord = t;
			else if (p is Obj target && kw.StartsWith("to")) parent = target;
			else if (verb == "read" && kw.EndsWith("Name") && p is string given) name = given;
			else extra[Cap(kw)] = p;
		}
		string kind = source?.Prop("CreatesKind") as string;
		if (kind == null && typeWord != null) kind = KindWord(o, typeWord, true);
		if (kind == null && verb != "read") kind = KindWord(o, x, true) ?? (x.EndsWith("s") ? KindWord(o, x.Substring(0, x.Length - 1), true) : null);
		if (kind == null && w.IsConcrete(hint)) kind = hint;
		if (name == null || kind == null)
		{
			var list = o.Prop(x) as List<object> ?? new List<object>();   // e.g. addLabelsNamed:
			list.AddRange(AsList(ps[0]));
			o.Props[x] = list;
			return Ack(res, o, true);
		}
		var names = ps[0] is List<object> && verb != "read" ? AsList(ps[0]).Select(ToStr).ToList() : new List<string> { name };
		Obj c = null;
		foreach (var nm in names)
		{
			c = w.NewObj(kind, nm, parent);
			if (typeWord != null && !w.IsA(c, typeWord)) c.Is.Add(typeWord);
			if (typeWord != null) c.Props["Type"] = typeWord;
			if (source != null) c.Props["Description"] = source;
			if (verb == "read") ReadFrom(c, ps[0]);
			foreach (var kv in extra) c.Props[kv.Key] = kv.Value;
		}
		// the new child, unless the result kind is the receiver's (e.g. addAutosarFileDescription: answers the folder)
		if (res == "R") return Enc("R", hint == null || w.IsA(c, hint) || !w.IsA(o, hint) ? c : o);
		return Ack(res, c, true);
	}

	/// <summary>What is read from a binary file (a data set from a hex file) records the file.</summary>
	static Obj ReadFrom(Obj o, object file)
	{
		o.Props["BinaryFileName"] = file;
		return o;
	}

	List<Item> Copy(Obj o, string x, List<object> ps, string res)
	{
		if (x == "" || x == "Item") return CopyOf(o, o, ToStr(ps[0]), ps.OfType<Obj>().FirstOrDefault() ?? o.Parent, res);
		var src = FindByName(o, ToStr(ps[0]), KindWord(o, x), false, null, new List<object>());
		return src == null ? Enc("V", null) : CopyOf(o, src, src.Name + "_copy", src.Parent, res);
	}

	List<Item> CopyOf(Obj receiver, Obj src, string name, Obj parent, string res)
	{
		var c = w.Clone(src, name, parent);
		return res == "Z" ? Enc("Z", c.Name) : res == "R" || res == null ? Enc("R", c) : Ack(res, receiver, true);
	}

	void SetProp(Obj o, string key, object v)
	{
		if (key == "Name" || key == "Label") o.Name = ToStr(v);
		else o.Props[key] = v is Obj c && c.IsCollection ? new List<object>(c.Items) : v;
	}

	/// <summary>The answer of a command: success (or the given flag) in the declared type.</summary>
	List<Item> Ack(string res, Obj o, bool ok) => res switch
	{
		null or "T" or "*" => Enc("T", ok),
		"R" => Enc("R", o),
		"Z" => Enc("Z", o.Name),
		_ => Enc(res, Neutral(res, o, null, "")),
	};

	/// <summary>A kind named by a selector word, if the seed knows it (directly or by alias).</summary>
	string KindWord(Obj o, string x, bool concreteOnly = false)
	{
		if (string.IsNullOrEmpty(x)) return null;
		return w.Alias(o, x) ?? ((concreteOnly ? w.IsConcrete(x) : w.IsKnown(x)) ? x : null);
	}

	object Neutral(string res, Obj o, string prop, string sel) => res switch
	{
		"T" => !IsQuery(sel),
		"Z" => NeutralString(o, prop),
		"I" or "L" or "D" or "F" => 0,
		null or "*" => 0.0,
		"V" or "R" => null,
		_ => new List<object>(),   // B, IA and collections: empty
	};

	/// <summary>A string derived from the receiver: its name, a related object's name or path, its path or its kind; else empty.</summary>
	string NeutralString(Obj o, string prop)
	{
		if (prop == null || prop == "Name" || prop == "Label") return o.Name;
		if (prop == "OID") return o.Id.ToString(Inv);
		if (prop == "Location" && w.IsA(o, "DataBase")) return o.Name;   // a database opened by its location
		if (prop.EndsWith("AsHexString")) return "0x" + ToLong(o.Prop(prop.Substring(0, prop.Length - 11))).ToString("X", Inv);
		var m = Regex.Match(prop, "^(\\w+?)(Label|Name|PathName|DataBasePath|Path)$");   // WorkingDataSetDataBasePath: path of WorkingDataSet
		if (m.Success && o.Prop(m.Groups[1].Value) is Obj rel) return m.Groups[2].Value.Contains("Path") ? w.PathOf(rel) : rel.Name;
		if (prop.EndsWith("Path") || prop.EndsWith("PathName") || prop == "Location") return w.PathOf(o);
		return prop.EndsWith("Type") || prop.EndsWith("TypeLabel") ? o.Kind : "";
	}

	static bool IsQuery(string sel)
	{
		string f = sel.Split(':')[0];
		return new[] { "is", "has", "can", "exists", "get", "check", "contains" }.Any(p => Prefix(f, p, out _))
			|| Regex.IsMatch(f, "Is[A-Z]") || f.EndsWith("Available") || f.EndsWith("Conform");
	}
}
