/*
 * Wraps a remote formula object as a COM-visible automation class. Each method builds an
 * InstanceMethodCall naming a remote selector, appends any arguments in order, sends it with call,
 * and then reads the typed result off that same call object. Exceptions are caught and logged
 * through logEntry, and the method then returns null or false. A null or false result can
 * therefore mean either the remote answer or a caught failure. Collection results are wrapped in
 * an OrderedCollection and converted to arrays, and the explicit Formula_Dispatch members pass
 * those arrays through Adapter.ToObject for automation clients.
 */
using System;

using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// With ClassInterfaceType.None, no class interface is generated, so COM clients reach these
	/// members only through the interfaces the class implements, such as Formula_Dispatch.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]	
	[Guid("D6ACE522-3FA8-4E45-AF23-B8AF36B8BE00")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[ProgId("Inca.Formula")]
	public class Formula : DataBaseItem, Formula_Dispatch
	{
		#region Constructor
		
		/// <summary>
		/// The constructor uses dbItem only to fetch its database for the base constructor, so a
		/// null dbItem throws before the base constructor runs.
		/// </summary>
		public Formula(PersistentItem dbItem, de.dorsavel.types.Identifiable h ) : base (dbItem.GetDataBase(), h) {
		}
		
		#endregion		
		
		/// <summary>
		/// The catch clauses run from most specific to most general, as C# requires. Each writes a
		/// different log line, and all of them fall through to return null.
		/// </summary>
		public string[] AvailableFormulaTypes() {
			try {
				InstanceMethodCall mc = createInstanceMethodCall("allFormulaTypes");
				call(mc);
				// The call returns a remote collection handle rather than a value. Wrapping it,
				// with this as owner, lets getStringsFromCollection read out its elements.
				OrderedCollection oc = new OrderedCollection(this, mc.ResultRemoteObject);
				string[] functions = getStringsFromCollection(oc);
				return functions;
			}
			catch (NullHandleException) {
				logEntry(GetType().FullName + ".AvailableFormulaTypes(): failed :-)");
			}
			catch (ErrorResultException ae) {
				logEntry(GetType().FullName + ".AvailableFormulaTypes(): failed -> APIError" + ae );
			}
			catch (Exception) {
				logEntry(GetType().FullName + ".AvailableFormulaTypes(): failed.");
			}
			return null;
		}

		/// <summary>
		/// Every string getter here follows one pattern: send a selector with no arguments, then
		/// return ResultString. Any exception is logged and turns into null.
		/// </summary>
		public string GetComment() {
			try {
				InstanceMethodCall mc  = createInstanceMethodCall("getComment");
				call(mc);
				return mc.ResultString;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".GetComment(): failed -> APIError: " + e);
			}
			return null;
		}

		public string GetContents() {
			try {
				InstanceMethodCall mc = createInstanceMethodCall("getContents");
				call(mc);
				return mc.ResultString;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".GetContents(): failed -> APIError: " + e);
			}
			return null;
		}

		public double[] GetFormulaParameters() {
			try {
				InstanceMethodCall mc = createInstanceMethodCall("getParameters");
				call(mc);
				// Parameters come back as a remote collection and are converted to doubles. The
				// array length is whatever the remote side returns.
				OrderedCollection oc = new OrderedCollection(this, mc.ResultRemoteObject);
				double[] parameters = getDoubleFromCollection(oc);
				return parameters;
			}
			catch (NullHandleException ) {
				logEntry(GetType().FullName + ".GetFormulaParameters(): failed :-)");
			}
			catch (ErrorResultException ae) {
				logEntry(GetType().FullName + ".GetFormulaParameters(): failed -> APIError" + ae);
			}
			catch (Exception) {
				logEntry(GetType().FullName + ".GetFormulaParameters(): failed.");
			}
			return null;
		}

		public string GetFormulaType() {
			try {
				InstanceMethodCall mc = createInstanceMethodCall("formulaType");
				call(mc);
				return mc.ResultString;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".GetFormulaType(): failed." + e);
			}
			return null;
		}

		public string GetName() {
			try {
				InstanceMethodCall mc = createInstanceMethodCall("getName");
				call(mc);
				return mc.ResultString;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".GetName(): failed -> APIError: " + e);
			}
			return null;
		}

		public string GetUnit() {
			try {
				InstanceMethodCall mc = createInstanceMethodCall("getUnit");
				call(mc);
				return mc.ResultString;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".GetUnit(): failed -> APIError: " + e);
			}
			return null;
		}

		public string GetFormat() {
			try {
				InstanceMethodCall mc = createInstanceMethodCall("getFormat");
				call(mc);
				return mc.ResultString;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".GetFormat(): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// As with the other boolean queries, a failed call is logged and reported as false, the
		/// same as a genuine negative answer.
		/// </summary>
		public bool Is5Parameters() {
			try {
				InstanceMethodCall mc  = createInstanceMethodCall("is5Parameters");
				call(mc);
				return mc.ResultBoolean;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".Is5Parameters(): failed -> APIError: " + e);
			}
			return false;
		}

		/// <summary>
		/// Answered locally with no remote call, overriding the base class answer for this type.
		/// </summary>
		public override bool IsFormula() {
			return true;
		}

		public bool IsIdentity() {
			try {
				InstanceMethodCall mc = createInstanceMethodCall("isIdentity");
				call(mc);
				return mc.ResultBoolean;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".IsIdentity(): failed -> APIError: " + e);
			}
			return false;
		}

		public bool IsLinear() {
			try {
				InstanceMethodCall mc = createInstanceMethodCall("isLinear");
				call(mc);
				return mc.ResultBoolean;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".IsLinear(): failed -> APIError: " + e);
			}
			return false;
		}

		public bool IsMoebius() {
			try{
				InstanceMethodCall mc = createInstanceMethodCall("isMoebius");
				call(mc);
				return mc.ResultBoolean;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".IsMoebius(): failed -> APIError: " + e);
			}
			return false;
		}

		/// <summary>
		/// The arguments are sent by position. For example, Set5ParameterParameters(1, 2, 3, 4, 5)
		/// sends 1 through 5 to the five with: keywords in that order.
		/// </summary>
		public bool Set5ParameterParameters(double p1, double p2, double p3, double p4, double p56) {
			try {
				// The number of keyword colons in the selector matches the number of
				// appendParameter calls that follow, five here.
				InstanceMethodCall mc = createInstanceMethodCall("set5ParameterWith:with:with:with:with:");
				mc.appendParameter(p1);
				mc.appendParameter(p2);
				mc.appendParameter(p3);
				mc.appendParameter(p4);
				mc.appendParameter(p56);
				call (mc);
				return mc.ResultBoolean; 
				
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".Set5Parameter(" + p1 + "," + p2 + "," + p3 + "," + p4 + "," + p56 + "): failed." + e);
			}
			return false;
		}

		/// <summary>
		/// The setters return the remote boolean result. If the call throws, the argument is
		/// written into the log line along with the exception.
		/// </summary>
		public bool SetComment(string comment) {
			try {
				InstanceMethodCall mc  = createInstanceMethodCall("setComment:");
				mc.appendParameter(comment);
				call(mc);
				return mc.ResultBoolean;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".SetComment(" + comment + "): failed -> APIError: " + e);
			}
			return false;
		}

		public bool SetLinearParameters(double c0, double c1) {
			try {
				// The selector has two keywords, so c0 and c1 are appended in that order.
				InstanceMethodCall mc = createInstanceMethodCall("setLinearParameterWith:with:");
				mc.appendParameter(c0);
				mc.appendParameter(c1);
				call(mc);
				return mc.ResultBoolean; 
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".SetLinearParameter(" + c0 + "," + c1 + "): failed." + e);
			}
			return false;
		}

		public bool SetMoebiusParameters(double c0, double c1, double d0, double d1) {
			try {
				// Four keywords take c0, c1, d0 and d1 positionally, so swapping the append order
				// would change which coefficient the remote side receives.
				InstanceMethodCall mc = createInstanceMethodCall("setMoebiusParameterWith:with:with:with:");
				mc.appendParameter(c0);
				mc.appendParameter(c1);
				mc.appendParameter(d0);
				mc.appendParameter(d1);
				call (mc);
				return mc.ResultBoolean; 
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".SetMoebiusParameters(" + c0 + "," + c1 + "," + d0 + "," + d1 + "): failed." + e);
			}
			return false;
		}

		public bool SetName(string name) {
			try {
				InstanceMethodCall mc  = createInstanceMethodCall("setName:");
				mc.appendParameter(name);
				call(mc);
				return mc.ResultBoolean;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".SetName(" + name + "): failed -> APIError: " + e);
			}
			return false;
		}

		public bool SetUnit(string unit) {
			try {
				InstanceMethodCall mc  = createInstanceMethodCall("setUnit:");
				mc.appendParameter(unit);
				call(mc);
				return mc.ResultBoolean;
			} catch (Exception e) {
				logEntry(this.GetType().FullName + ".SetUnit(" + unit + "): failed -> APIError: " + e);
			}
			return false;
		}
		#region For automation clients
		/// <summary>
		/// The explicit interface members give automation clients an object instead of a typed
		/// array, converting the result of the public method through Adapter.ToObject.
		/// </summary>
		object Formula_Dispatch.AvailableFormulaTypes() {
			return Adapter.ToObject(AvailableFormulaTypes());
		}

		object Formula_Dispatch.GetFormulaParameters() {
			return Adapter.ToObject(GetFormulaParameters());
		}

		/// <summary>
		/// Hands back the inherited GetDataBase result typed as object for the dispatch interface.
		/// </summary>
		object Formula_Dispatch.GetDataBase() {
			return GetDataBase();
		}
		#endregion
		
	}
}
