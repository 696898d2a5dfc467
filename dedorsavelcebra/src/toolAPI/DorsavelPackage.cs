using System;
using System.IO;
using de.dorsavel.cebra.socket;
using de.dorsavel.util;
namespace de.dorsavel.cebra.toolAPI
{
	public abstract class DorsavelPackage : SmalltalkToolAPI 
	{
		protected internal string toolName;

        /// <summary>
        /// Returns the version string that is inserted into the COM class name.
        /// </summary>
		protected internal virtual string VersionString
		{
			get {return "";}
		}

        /// <summary>
        /// True once the tool name is known.
        /// </summary>
		protected internal virtual bool Initialized
		{
			// toolName is never assigned in this class, so this stays false unless a subclass sets
			// it.
			get {return toolName != null;}
		}

		public DorsavelPackage()
			: base()
		{}

		public DorsavelPackage(ClientSender q)
			: base(q) 
		{
		}
		/// <summary>
		/// Returns the class name without the namespace part
		/// </summary>
		protected internal virtual string getClassName()
		{
			// GetType().ToString() gives the full type name; everything after the last dot is
			// kept, and a name without a dot is returned whole, since lastindex is -1.
			string allname = GetType().ToString();
			int lastindex = allname.LastIndexOf(".");
			return allname.Substring(lastindex+1,allname.Length-(lastindex+1));
		}
		/// <summary>
		/// Returns the Class name including HeaderName and Version
		/// </summary>
		protected internal virtual  string getCOMClassName(string LibOrItem)
		{
			// Example: lib "Tools", VersionString "2", class "Foo" gives "Tools2.Foo"; with the
			// default empty VersionString it gives "Tools.Foo".
			return getCOMLibName(LibOrItem)+VersionString+"."+getClassName();
		}

		/// <summary>
		/// Returns the Library name: 
		/// if argument is a directory returns derived ToolName, otherwise the argument itself
		/// </summary>
		protected internal virtual  string getCOMLibName(string LibOrItem)
		{
			string name;
			// A relative path is resolved against the current working directory before the check.
			if(System.IO.Directory.Exists(new System.IO.FileInfo(LibOrItem).FullName))
			{
				name=getToolName(LibOrItem);
			}
			else
			{
				name = LibOrItem;
			}
			return name;
		}
		/// <summary>
		/// Returns the tool name if it is already known, otherwise null
		/// </summary>
		protected internal virtual string getToolName(String libNameOrPath)
		{
			if (toolName != null) 
			{
				return toolName;
			}
			if (!Directory.Exists(new System.IO.FileInfo(libNameOrPath).FullName))
			{
				// The result of this call is discarded, so this branch still returns null.
				DorsavelGeneralDll.getCOMDLLPath(libNameOrPath+"."+getClassName());
			}
			return null;
		}

	}
}
