// Part of the stand-in for the remote measurement and calibration tool: the method-signature table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IncaStandIn;

/// <summary>What the tool knows about one selector of one receiver kind (see signatures.txt).</summary>
public class Sig
{
	public string Kind, Selector, Result, Hint;
	public string[] Params;   // per parameter: type codes, alternatives separated by '/'

	public int N => Params.Length;

	/// <summary>True if parameter i is an array in every variant.</summary>
	public bool IsArray(int i) => i < Params.Length && Params[i].Split('/').All(a => a.EndsWith("[]"));
}

public class Signatures
{
	readonly Dictionary<string, List<Sig>> bySelector = new Dictionary<string, List<Sig>>();

	/// <summary>Reads "[Kind]" sections of lines "selector TAB params TAB result [TAB result kind]".</summary>
	public void Load(string path)
	{
		string kind = "*";
		foreach (var line in File.ReadAllLines(path))
		{
			if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
			if (line.StartsWith("[")) { kind = line.Trim('[', ']'); continue; }
			var c = line.Split('\t');
			var s = new Sig { Kind = kind, Selector = c[0], Params = c[1] == "-" ? new string[0] : c[1].Split(','), Result = c[2], Hint = c.Length > 3 && c[3] != "" ? c[3] : null };
			if (!bySelector.TryGetValue(s.Selector, out var list)) bySelector[s.Selector] = list = new List<Sig>();
			list.Add(s);
		}
	}

	/// <summary>
	/// The entry for the receiver's kinds (nearest kind first), else any instance entry of that
	/// selector with the same parameter count; null if the tool does not know the selector.
	/// </summary>
	public Sig Find(IEnumerable<string> kinds, string selector, int n)
	{
		if (!bySelector.TryGetValue(selector, out var list)) return null;
		foreach (var k in kinds)
		{
			var s = list.FirstOrDefault(e => e.N == n && string.Equals(e.Kind, k, StringComparison.OrdinalIgnoreCase));
			if (s != null) return s;
		}
		return list.FirstOrDefault(e => e.N == n && !e.Kind.StartsWith("class "));
	}
}
