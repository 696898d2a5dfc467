/*
 * Static helpers for name strings, path lists, host names and type distance. sepPath splits a list
 * on Cebra.PS, trimPath removes repeats through Set, and catPath joins the entries again;
 * checkNameString and trimString tokenize on the characters of notInName, which the static
 * constructor sets.
 */
using System;
using System.Net;
using de.dorsavel.cebra;
using de.dorsavel.types;
namespace de.dorsavel.util
{
	
	public class Utilities
	{
		private static System.String notInName;
		private static System.Collections.Hashtable allPackages = null;
		public static  void  addToClassPath(System.String newPath)
		{
		}
		/// <summary>
		/// Appends Cebra.PS after every entry, the last included, so entries a and b give a, PS, b,
		/// PS; an empty set gives an empty string.
		/// </summary>
		public static System.String catPath(Set paths)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < paths.Count; i++)
			{
				sb.Append((System.String) paths[i]);
				sb.Append(Cebra.PS);
			}
			return sb.ToString();
		}
		/// <summary>
		/// The loopback address text is returned without a lookup; any other name is resolved
		/// through DNS to its host name, and any failure gives null.
		/// </summary>
		public static System.String checkHostName(System.String name)
		{
			try
			{
				if (name.Equals(IPAddress.Loopback.ToString()))
				{
					return name;
				}
				return Dns.GetHostEntry(name).HostName;
			}
			catch (System.Exception e)
			{
				return null;
			}
		}
		/// <summary>
		/// Delimiters come back as tokens, so a name with a notInName character next to other text
		/// counts more than one token and fails; null fails.
		/// </summary>
		public static bool checkNameString(System.String name)
		{
			if (name == null)
				return false;
			SupportClass.Tokenizer tok = new SupportClass.Tokenizer(name, notInName, true);
			return (tok.Count == 1);
		}
		public static bool contains(System.String[] strArray, System.String str)
		{
			for (int i = 0; i < strArray.Length; i++)
			{
				if (strArray[i].Equals(str))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Counts inheritance steps from c1 up to c2, or gives -1 when they are unrelated or either
		/// is null; for C : B : A, distClass(C, A) walks C, B, A and returns 2.
		/// </summary>
		public static int distClass(System.Type c1, System.Type c2)
		{
			if (c1 == c2)
				return 0;
			if (c1 == null || c2 == null)
				return - 1;
			// For an interface target each level's interfaces are checked recursively;
			// GetInterfaces includes inherited ones, so a class usually matches at level 0.
			if (c2.IsInterface)
			{
				int n = 0;
				for (System.Type cx = c1; cx != null; cx = cx.BaseType)
				{
					System.Type[] i = cx.GetInterfaces();
					for (int j = 0; j < i.Length; j++)
					{
						int k = distClass(i[j], c2);
						if (k >= 0)
							return k + n;
					}
					n += 1;
				}
			}
			else
			{
				int n = 0;
				for (System.Type cx = c1; cx != null; cx = cx.BaseType)
				{
					if (cx == c2)
						return n;
					n += 1;
				}
			}
			return - 1;
		}
		/// <summary>
		/// Splits at every token character and keeps empty pieces: "a.b" with '.' records points 0,
		/// 1, 3 and gives "a" and "b"; "" gives one empty string.
		/// </summary>
		public static System.String[] getStrings(System.String str, int token)
		{
			System.Collections.ArrayList points = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			int n;
			int lastpoint = 0;
			
			points.Add(0);
			
			do 
			{
				n = str.IndexOf((System.Char) token, lastpoint);
				if (n >= 0)
				{
					lastpoint = n + 1;
					points.Add(n);
				}
			}
			while (n >= 0);
			
			points.Add(str.Length);
			
			System.String[] strArray = new System.String[points.Count - 1];
			lastpoint = (int) points[0];
			
			for (int i = 1; i < points.Count; i++)
			{
				n = (int) points[i];
				System.String s = str.Substring(lastpoint, (n) - (lastpoint));
				lastpoint = n + 1;
				strArray[i - 1] = s;
			}
			
			return strArray;
		}
		/// <summary>
		/// Compares the DNS host names of hostName and the loopback address; if any lookup throws,
		/// the host counts as local.
		/// </summary>
		public static bool isLocalHost(System.String hostName)
		{
			try
			{
				System.String name1 = Dns.GetHostEntry(hostName).HostName;
				System.String name2 = Dns.GetHostEntry(IPAddress.Loopback.ToString()).HostName;
				return name1.Equals(name2);
			}
			catch (System.Exception exception)
			{
			}
			return true;
		}
		/// <summary>
		/// An entry ending in Cebra.FS loses its last character; lowercasing is optional.
		/// </summary>
		public static System.String[] sepPath(System.String path, bool toLowerCase)
		{
			SupportClass.Tokenizer pr = new SupportClass.Tokenizer(path, Cebra.PS);
			int size = pr.Count;
			System.String[] pathlist = new System.String[size];
			for (int i = 0; i < size; i++)
			{
				System.String p = pr.NextToken();
				if (p.EndsWith(Cebra.FS))
					p = p.Substring(0, p.Length - 1);

				pathlist[i] = toLowerCase ? p.ToLower() : p;
			}
			return pathlist;
		}
		/// <summary>
		/// Insertion sort by ordinal order; a string goes after equal ones and duplicates stay.
		/// </summary>
		public static System.String[] sortStrings(System.Collections.IEnumerator strings)
		{
			System.Collections.ArrayList vec = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			while (strings.MoveNext())
			{
				System.String n = (System.String) strings.Current;
				bool more = true;
				int i = 0;
				while (more)
				{
					if (i == vec.Count)
					{
						more = false;
						vec.Add(n);
					}
					else if (System.String.CompareOrdinal(n, ((System.String) vec[i])) < 0)
					{
						vec.Insert(i, n);
						more = false;
					}
					else
					{
						i++;
					}
				}
			}
			System.String[] sortn = new System.String[vec.Count];
			for (int i = 0; i < sortn.Length; i++)
			{
				sortn[i] = (System.String) vec[i];
			}
			return sortn;
		}
		/// <summary>
		/// Keeps the first occurrence of each entry in order, then rejoins with a trailing
		/// Cebra.PS.
		/// </summary>
		public static System.String trimPath(System.String path, bool toLowerCase)
		{
			System.String[] list = sepPath(path, toLowerCase);
			Set set = new Set();
			for (int i = 0; i < list.Length; i++)
			{
				set.@add(list[i]);
			}
			return catPath(set);
		}
		/// <summary>
		/// Drops every notInName character, so "a b.c" becomes "abc"; null gives an empty string.
		/// </summary>
		public static System.String trimString(System.String name)
		{
			if (name == null)
				return "";
			SupportClass.Tokenizer tok = new SupportClass.Tokenizer(name, notInName);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			int n = tok.Count;
			for (int i = 0; i < n; i++)
			{
				sb.Append(tok.NextToken());
			}
			return sb.ToString();
		}
		static Utilities()
		{
			notInName = " \n\t\r^°!\"§$%&/()=?`´\\}][{<>|;,:.-#'+*~";
		}
	}
}
