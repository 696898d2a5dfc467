/*
 * ArrayList that acts as a set only through its lowercase methods: add skips null and anything
 * already present by Contains, while the inherited Add and the array constructor keep duplicates;
 * contains and containsOneElement test all or any items of a list, and minus builds a new Set.
 */
using System;
using System.Collections;
namespace de.dorsavel.types
{
	[Serializable]
	public class Set:ArrayList
	{
		public Set()
		{
		}
		public Set(object[] obj)
			: this(obj.Length)
		{
			for (int i = 0; i < obj.Length; i++)
			{
				Add(obj[i]);
			}
		}
		public Set(int cap)
			: base(cap)
		{
		}
		public virtual void add(Set s)
		{
			if (s == null)
				return ;
			
			object o;
			int n = s.Count;
			for (int i = 0; i < n; i++)
			{
				o = s[i];
				if (!Contains(o))
					Add(o);
			}
		}
		public virtual bool add(System.Object x)
		{
			if (x == null)
				return false;
			
			if (Contains(x))
				return false;
			Add(x);
			return true;
		}
		
		public  bool  contains(ArrayList v)
		{
			if (v == null)
				return true;
			
			int n = v.Count;
			int index = 0;
			bool result = true;
			while (result && index < n)
				result = Contains(v[index++]);
			return result;
		}
		
		/// <summary>
		/// True as soon as one item of v is present; a null or empty v also gives true.
		/// </summary>
		public virtual bool containsOneElement(ArrayList v)
		{
			if (v == null)
				return true;
			
			int n = v.Count;
			int index = 0;
			bool result = v.Count == 0;
			while (result == false && index < n)
				result = Contains(v[index++]);
			return result;
		}
		
		/// <summary>
		/// Remove drops only the first equal item; a null s returns this same instance, not a copy.
		/// </summary>
		public virtual Set minus(Set s)
		{
			if (s == null)
				return this;
			
			Set ns = new Set(ToArray());
			
			{
				object o;
				int n = s.Count;
				for (int i = 0; i < n; i++)
				{
					o = s[i];
					ns.Remove(o);
				}
			}
			return ns;
		}
	}
}
