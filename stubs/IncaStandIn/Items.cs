// Part of the stand-in for the remote measurement and calibration tool: database items (description files read into folders, export and import files, references, formulas).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace IncaStandIn;

public partial class Dispatcher
{
	/// <summary>Rules of database items; null when none applies.</summary>
	List<Item> Items(Obj o, string sel, List<object> ps, Sig sig)
	{
		string first = sel.Split(':')[0];
		if (ps.Count > 0 && first.StartsWith("read") && w.IsA(o, "Folder") && sig?.Result == "R" && w.IsConcrete(sig.Hint))
			return Enc("R", ReadFiles(o, sig.Hint, sel, ps));
		if (ps.Count > 0 && w.Alias(o, "File") is string fileKind && Regex.IsMatch(first, "^(add|remove|replace)\\w*File"))
			return FileDescriptions(o, fileKind, first.StartsWith("add"), first.StartsWith("remove"), AsList(ps[0]).Select(ToStr).ToList());
		switch (sel)
		{
			case "export:path:multipleFile:withRef:": Export(ToStr(ps[1]), AsList(ps[0]).OfType<Obj>()); return Enc("R", o);
			case "export:multipleFile:withRef:": Export(ToStr(ps[0]), new[] { o }); return Enc("R", o);
			case "import:overwrite:discardImpl:": return Enc("C:R", Import(o, ToStr(ps[0]), ToBool(ps[1])));
			case "getReferencedItemsRecursive:": return Enc("C:R", References(o, ToBool(ps[0])));
			case "removeFolderObject:":
			case "deleteSubItemObject:recursive:" when !ToBool(ps[1]):
				if (ps[0] is Obj folder && folder.Children.Count > 0) throw new Fault(999, "folder " + folder.Name + " is not empty");
				return null;   // the generic rule removes it
		}
		// set<Type>ParameterWith:with:... stores the coefficients and makes <Type> the formula's type (set5ParameterWith: → 5Parameters)
		var m = Regex.Match(sel, "^set(\\w+?)ParameterWith:");
		if (!m.Success || !w.IsA(o, "Formula")) return null;
		string type = m.Groups[1].Value + (char.IsDigit(m.Groups[1].Value[0]) ? "Parameters" : "");
		if (o.Prop("FormulaType") is string old) o.Props[old] = false;
		o.Props[type] = true;
		o.Props["FormulaType"] = type;
		o.Props["Parameters"] = ps.Select(p => (object)ToDouble(p)).ToList();
		return Enc("T", true);
	}

	/// <summary>Name, path, size and date of a file on this machine (and an AUTOSAR schema version it names); a missing file is an error.</summary>
	Dictionary<string, object> FileFacts(string path)
	{
		var info = new FileInfo(path);
		if (!info.Exists) throw new Fault(999, "file not found: " + path);
		var facts = new Dictionary<string, object>
		{
			["Label"] = info.Name,
			["DescriptionFileName"] = path,
			["FileSize"] = (int)info.Length,
			["DateModified"] = info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss", Inv),
		};
		var schema = Regex.Match(File.ReadAllText(path), "AUTOSAR_([\\w-]+)\\.xsd");
		if (schema.Success) facts["SchemaVersion"] = schema.Groups[1].Value;
		return facts;
	}

	static void Record(Obj o, Dictionary<string, object> facts)
	{
		foreach (var kv in facts.Where(kv => kv.Key != "Label")) o.Props[kv.Key] = kv.Value;   // the label is the name
	}

	static string FileLabel(string path) => Path.GetFileName(path.Replace('\\', '/'));

	/// <summary>
	/// An import into a folder: every file must exist; the item (named after the first file) records
	/// it and takes the selector's effects (its type), further keyword files (hexFile:) are stored by
	/// keyword (and, where the keyword is an alias, read into a child that becomes the item's master),
	/// and a kind with a File / Project / Module alias gets one child per file, one project and one module.
	/// </summary>
	Obj ReadFiles(Obj folder, string kind, string sel, List<object> ps)
	{
		var kws = sel.Split(new[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries);
		var files = AsList(ps[0]).Select(f => FileFacts(ToStr(f))).ToList();
		for (int i = 1; i < ps.Count; i++) FileFacts(ToStr(ps[i]));
		var item = w.NewObj(kind, Stem((string)files[0]["DescriptionFileName"]), folder);
		Record(item, files[0]);
		w.ApplyEffects(item, sel);
		for (int i = 1; i < ps.Count && i < kws.Length; i++)
		{
			item.Props[Cap(kws[i])] = ps[i];
			if (w.Alias(item, Cap(kws[i])) is string readKind)
				item.Props["Master" + readKind] = ReadFrom(w.NewObj(readKind, Stem(ToStr(ps[i])), item), ps[i]);
		}
		if (w.Alias(item, "File") is string fileKind)
			files.ForEach(f => Record(w.NewObj(fileKind, (string)f["Label"], item), f));
		if (w.Alias(item, "Project") is string projectKind) w.NewObj(projectKind, item.Name, item);
		if (w.Alias(item, "Module") is string moduleKind) Record(w.NewObj(moduleKind, item.Name, item), files[0]);
		return item;
	}

	/// <summary>
	/// Adds, removes or replaces the file descriptions of a holder, by file name. Added and replacing
	/// files must exist; a removed or replaced one must be held. Answers the holder.
	/// </summary>
	List<Item> FileDescriptions(Obj holder, string kind, bool add, bool remove, List<string> paths)
	{
		var facts = remove ? null : paths.Select(FileFacts).ToList();
		foreach (var label in paths.Select(FileLabel))
		{
			var held = holder.Children.Where(c => w.IsA(c, kind) && c.Name == label).ToList();
			if (!add && held.Count == 0) throw new Fault(999, "no file description " + label);
			held.ForEach(w.Detach);
		}
		facts?.ForEach(f => Record(w.NewObj(kind, (string)f["Label"], holder), f));
		return Enc("R", holder);
	}

	/// <summary>Writes one line per item and per database item below it: kind, tab, path in the database.</summary>
	void Export(string path, IEnumerable<Obj> items)
	{
		var all = items.SelectMany(i => new[] { i }.Concat(w.Descendants(i).Where(d => w.IsA(d, "DataBaseItem"))));
		File.WriteAllLines(path, all.Select(i => i.Kind + "\t" + w.PathOf(i)));
	}

	/// <summary>
	/// Makes the items an export file lists, at their paths below the receiver (missing folders are
	/// made too). An item of that kind and name already there is kept, or replaced with overwrite.
	/// Answers the items made.
	/// </summary>
	List<object> Import(Obj db, string path, bool overwrite)
	{
		if (!File.Exists(path)) throw new Fault(999, "file not found: " + path);
		var made = new List<object>();
		foreach (var cols in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(c => c.Length == 2 && w.IsConcrete(c[0])))
		{
			var names = cols[1].Trim('\\').Split('\\');
			Obj parent = db;
			foreach (var n in names.Take(names.Length - 1))
				parent = parent.Children.FirstOrDefault(c => c.Name == n) ?? w.NewObj(KindWord(parent, "Folder", true) ?? "Folder", n, parent);
			var old = parent.Children.FirstOrDefault(c => c.Name == names.Last() && c.Kind == cols[0]);
			if (old != null && !overwrite) continue;
			if (old != null) w.Detach(old);
			made.Add(w.NewObj(cols[0], names.Last(), parent));
		}
		return made;
	}

	/// <summary>The database items the object's properties name; recursive: also theirs.</summary>
	List<object> References(Obj o, bool recursive)
	{
		var found = new List<Obj>();
		var todo = new Queue<Obj>(new[] { o });
		while (todo.Count > 0)
			foreach (var r in todo.Dequeue().Props.Values.SelectMany(AsList).OfType<Obj>().Where(r => r != o && w.IsA(r, "DataBaseItem") && !found.Contains(r)))
			{
				found.Add(r);
				if (recursive) todo.Enqueue(r);
			}
		return found.Cast<object>().ToList();
	}
}
