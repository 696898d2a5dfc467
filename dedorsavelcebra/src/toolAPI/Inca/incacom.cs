using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using de.dorsavel.types;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.toolAPI.Inca;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	#region Class Asap2ProjectFolder
	/// <summary>
	/// Class Asap2ProjectFolder encapsulates the access to a datastructure of equal name
	/// in the Inca program.<BR>
	/// It allows the user to hierarchically organize new datastructures specifically for communication
	/// with ASAP2 devices, such as ECU. To this end, Asap2ProjectFolder inherits from Folder all functions for
	/// creation, renaming and removing of sub-items in the window managed by the program Inca and provides
	/// additional functions in order to access the specific properties of access to devices. The design and
	/// implementation of the functions for access to devices is based on the ASAC standard.
	/// </summary>
	[Guid("084C1D11-9351-419D-9F75-7FAAAF837D31"),
	 ComVisible(true),
	 ClassInterface(ClassInterfaceType.None),
	 ProgId("Inca.Asap2ProjectFolder")]
	public class Asap2ProjectFolder : Folder, Asap2ProjectFolder_Dispatch
	{
		public Asap2ProjectFolder(DataBase db, Identifiable h) : base(db, h)
		{}
		public Asap2ProjectFolder(Folder f, Identifiable h) : base(f, h)
		{}
		/// <summary>
		/// The folder is bound to the project's database, not to the project object itself.
		/// </summary>
		public Asap2ProjectFolder(Asap2Project p, Identifiable h) : base(p.GetDataBase(), h)
		{}

		/// <summary>
		/// This function identifies an Identifiable as an DataBaseItem and, if possible, lifts its type up to the
		/// interface of DataBaseItem.
		/// </summary>
		/// <param name="obj"> Identifiable class item for the identification of an object of type DataBaseItem, which exists within
		/// an object of type DataSet.</param>
		/// <returns>Returns an DataBaseItem object, if successful, otherwise the value null.</returns>
		public override DataBaseItem identifyComponent(Identifiable obj)
		{
			if (obj == null) return null;
			try {
				// DataSet is tested before Folder. An item that matches both tests is wrapped as a
				// DataSet.
				if (isXXX(obj, "DataSet"))
					return new DataSet(this, obj);
				else if (isXXX(obj, "Folder"))
					return new Asap2ProjectFolder(this, obj);
				else
					return base.identifyComponent(obj);
			} catch(System.Exception e) {
				logEntry(GetType().FullName
				         + ".identifyComponent(): failed -> APIError: " + e);
			}
			return null;
		}
		
		public override bool IsAsap2ProjectFolder()
		{
			return true;
		}

		//
		// Dispatch - Methods
		//

		object Asap2ProjectFolder_Dispatch.AddSubFolder(string folderName)
		{
			return this.AddSubFolder(folderName);
		}

		object Asap2ProjectFolder_Dispatch.BrowseComponent(string name)
		{
			return Adapter.ToObject(this.BrowseComponent(name));
		}

		object Asap2ProjectFolder_Dispatch.BrowseDataBaseItem(string name)
		{
			return Adapter.ToObject(this.BrowseDataBaseItem(name));
		}

		object Asap2ProjectFolder_Dispatch.BrowseSubFolder(string name)
		{
			return Adapter.ToObject(this.BrowseSubFolder(name));
		}

		object Asap2ProjectFolder_Dispatch.GetAllComponents()
		{
			return Adapter.ToObject(this.GetAllComponents());
		}

		object Asap2ProjectFolder_Dispatch.GetAllDataBaseItems()
		{
			return Adapter.ToObject(this.GetAllDataBaseItems());
		}

		object Asap2ProjectFolder_Dispatch.GetAllSubFolders()
		{
			return Adapter.ToObject(this.GetAllSubFolders());
		}

		object Asap2ProjectFolder_Dispatch.GetComponent(string componentName)
		{
			return this.GetComponent(componentName);
		}

		object Asap2ProjectFolder_Dispatch.GetDataBaseItem(string itemName)
		{
			return this.GetDataBaseItem(itemName);
		}

		object Asap2ProjectFolder_Dispatch.GetSubFolder(string folderName)
		{
			return this.GetSubFolder(folderName);
		}

		bool Asap2ProjectFolder_Dispatch.RemoveComponent(object dispatch_comp)
		{
			// A script object of the wrong type raises InvalidCastException here rather than a
			// false result.
			Component comp = (Component) dispatch_comp;
			return this.RemoveComponent(comp);
		}

		bool Asap2ProjectFolder_Dispatch.RemoveFolder(Object dispatch_folder, Boolean recursive)
		{
			// The same cast rule applies as in RemoveComponent: a non-Folder argument throws
			// instead of returning false.
			Folder folder = (Folder) dispatch_folder;;
			return this.RemoveFolder(folder, recursive);
		}

		//
		// Dispatch - Methods of Base Interface Component_Dispatch
		//

		object Asap2ProjectFolder_Dispatch.Copy(string name)
		{
			return this.Copy(name);
		}

		object Asap2ProjectFolder_Dispatch.CopyToFolder(string name, Object dispatch_folder)
		{
			// The target must be a Folder. Any other script object throws InvalidCastException
			// before the copy starts.
			Folder folder = (Folder)dispatch_folder;
			return this.CopyToFolder(name, folder);
		}

		object Asap2ProjectFolder_Dispatch.GetAllReferecedDataBaseItems()
		{
			return Adapter.ToObject(this.GetAllReferecedDataBaseItems());
		}

		object Asap2ProjectFolder_Dispatch.GetParentFolder()
		{
			return this.GetParentFolder();
		}

		/// <summary>
		/// The explicit interface member keeps COM's GetType apart from object.GetType. Scripts
		/// receive the component type string.
		/// </summary>
		string Asap2ProjectFolder_Dispatch.GetType()
		{
			return this.GetComponentType();
		}

		bool Asap2ProjectFolder_Dispatch.Move(object dispatch_folder)
		{
			Folder folder = (Folder) dispatch_folder;
			return this.Move(folder);
		}

		object Asap2ProjectFolder_Dispatch.GetDataBase()
		{
			return this.GetDataBase();
		}

	}
	#endregion

	#region Class Asap2RationalCompuMethod
	/// <summary>
	/// Class Asap2RationalCompuMethod encapsulates the access to a datastructure of equal name
	/// in the Inca program.<BR>
	/// </summary>
	[Guid("A0E562DE-575A-42A8-B476-0AA1E98402C3"),
	 ComVisible(true),
	 ClassInterface(ClassInterfaceType.None),
	 ProgId("Inca.Asap2RationalCompuMethod")]
	public class Asap2RationalCompuMethod : Asap2CompuMethod, Asap2RationalCompuMethod_Dispatch
	{
		public Asap2RationalCompuMethod(Asap2Element asap2, Identifiable handle) : base(asap2, handle)
		{}

		public virtual double[] FormulaCoefficients ()
		{
			try {
				// This issues the same "coeffs" call as GetFormulaCoefficients, so both return the
				// same values and both return null on failure.
				InstanceMethodCall call=createInstanceMethodCall("coeffs");
				this.call(call);
				OrderedCollection result = new OrderedCollection(this, call.ResultRemoteObject);
				return getDoubleFromCollection(result);
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".FormulaCoefficients(): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// This function returns the c_0 constant that is used in the formula by the Asap2RationalCompuMethod.
		/// </summary>
		/// <returns>
		/// The c_0 constant that is used in the formula by the Asap2RationalCompuMethod.
		/// </returns>
		/// <exception cref="ErrorResultException">
		/// When an error occured during this invocation to Inca.<br />
		/// If the exception is thrown, the method call by itself or some implicit call to a method
		/// was erroneous (e.g. a parameter was wrong set). In this case the result has no valid content.<br />
		/// Specific error information you get by the attribute Message of the ErrorResult exception. See {@link ErrorResultException},
		/// and the description of the return value below.
		/// </exception>
		public virtual double GetC0 ()
		{
			String errorString="";
			try {
				// A double has no null to signal failure, so unlike the other getters this one
				// throws. The exception message is the same text that was written to the log.
				InstanceMethodCall call=createInstanceMethodCall("c0");
				this.call(call);
				return call.ResultDouble;
			} catch (System.Exception e) {
				errorString=GetType().FullName + ".GetC0(): failed -> APIError: " + e;
				logEntry(errorString);
			}
			// This line is reached only after the catch, so errorString always holds the logged
			// failure text here.
			throw new ErrorResultException(errorString);
		}

		/// <summary>
		/// This function returns the c_1 constant that is used in the formula by the Asap2RationalCompuMethod.
		/// </summary>
		/// <returns>
		/// The c_1 constant that is used in the formula by the Asap2RationalCompuMethod.
		/// </returns>
		/// <exception cref="ErrorResultException">
		/// When an error occured during this invocation to Inca.<br />
		/// If the exception is thrown, the method call by itself or some implicit call to a method
		/// was erroneous (e.g. a parameter was wrong set). In this case the result has no valid content.<br />
		/// Specific error information you get by the attribute Message of the ErrorResult exception. See {@link ErrorResultException},
		/// and the description of the return value below.
		/// </exception>
		public virtual double GetC1 ()
		{
			String errorString="";
			try {
				// Same rule as GetC0: a failure is logged and then rethrown as
				// ErrorResultException.
				InstanceMethodCall call=createInstanceMethodCall("c1");
				this.call(call);
				return call.ResultDouble;
			} catch (System.Exception e) {
				errorString=GetType().FullName + ".GetC1(): failed -> APIError: " + e;
				logEntry(errorString);
			}
			throw new ErrorResultException(errorString);
		}

		/// <summary>
		/// This function returns the intermediate formula coefficients of the underlying Asap2RationalCompuMethod-Object.
		/// </summary>
		/// <returns>
		/// Returns an array with the intermediate formula coefficients, otherwise null.
		/// </returns>
		/// <seealso cref="SetFormulaCoefficients"/>
		public virtual double[] GetFormulaCoefficients()
		{
			try {
				InstanceMethodCall call=createInstanceMethodCall("coeffs");
				this.call(call);
				OrderedCollection result = new OrderedCollection(this, call.ResultRemoteObject);
				return getDoubleFromCollection(result);
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".GetFormulaCoefficients(): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// This method obtains the parameter values of the respective object.
		/// </summary>
		/// <returns>
		/// returns an array with the parameter values, otherwise an null.
		/// </returns>
		public virtual double[] GetParameterValues()
		{
			try {
				InstanceMethodCall call =createInstanceMethodCall("parameterValues");
				this.call(call);
				OrderedCollection result = new OrderedCollection(this, call.ResultRemoteObject);
				return getDoubleFromCollection(result);
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".GetParameterValues(): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// This function checks whether the computation method is an identity.
		/// </summary>
		/// <returns>
		/// returns whether the computation method is an identity.
		/// </returns>
		public virtual Boolean IsIdentity ()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("isIdentity");
				this.call(call);
				// A failed call also yields false, so false does not prove the method is not an
				// identity. Only the log shows the difference.
				return call.ResultBoolean;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".IsIdentity(): failed -> APIError" + e);
			}
			return false;
		}

		/// <summary>
		/// This function checks whether the computation method is linear.
		/// </summary>
		/// <returns>
		/// returns whether the computation method is linear.
		/// </returns>
		public virtual Boolean IsLinear()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("isLinear");
				this.call(call);
				// False is returned both for a nonlinear method and for a failed call.
				return call.ResultBoolean;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".IsLinear(): failed -> APIError" + e);
			}
			return false;
		}

		/// <summary>
		/// This function sets the c0 constant in the linear formula used.
		/// </summary>
		/// <param name="c0">
		/// the c0 constant that is to be set.
		/// </param>
		/// <returns>
		/// returns whether the new constant could be set or not.
		/// </returns>
		public virtual Boolean SetC0 (double c0)
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("c0:");
				call.appendParameter(c0);
				this.call(call);
		
				// False covers both a refusal by the remote side and an exception, which is only
				// logged.
				return call.ResultBoolean;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".SetC0(" + c0 + "): failed -> APIError" + e);
			}
			return false;
		}

		/// <summary>
		/// This function sets the c1 constant in the linear formula used.
		/// </summary>
		/// <param name="c1">
		/// the c1 constant that is to be set.
		/// </param>
		/// <returns>
		/// returns whether the new constant could be set or not.
		/// </returns>
		public virtual Boolean SetC1 (double c1)
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("c1:");
				call.appendParameter(c1);
				this.call(call);
		
				return call.ResultBoolean;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".SetC1(" + c1 + "): failed -> APIError" + e);
			}
			return false;
		}

		/// <summary>
		/// This function sets the intermediate formula coefficients.
		/// </summary>
		/// <param name="coeffs">
		/// an array with the parameter values that are to be set.
		/// </param>
		/// <returns>
		/// returns whether the new parameter values could be set or not.
		/// </returns>
		/// <seealso cref="GetFormulaCoefficients"/>
		public virtual Boolean SetFormulaCoefficients(double[] coeffs)
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("coeffs:");
				call.appendParameter(coeffs);
				this.call(call);
				// The array is passed as given. Null and empty arrays are not checked here.
				return call.ResultBoolean;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".SetFormulaCoefficients(double[]): failed -> APIError: " + e);
			}
			return false;
		}

		//
		// Dispatch - Methods
		//

		object Asap2RationalCompuMethod_Dispatch.FormulaCoefficients()
		{
			return Adapter.ToObject(this.FormulaCoefficients());
		}

		object Asap2RationalCompuMethod_Dispatch.GetFormulaCoefficients()
		{
			return Adapter.ToObject(this.GetFormulaCoefficients());
		}

		object Asap2RationalCompuMethod_Dispatch.GetParameterValues()
		{
			return Adapter.ToObject(this.GetParameterValues());
		}

		bool Asap2RationalCompuMethod_Dispatch.SetFormulaCoefficients(Object coeffs)
		{
			double[] coeffsArray = Adapter.ToArray1Number<double>(coeffs);
			return this.SetFormulaCoefficients(coeffsArray);
		}

		//
		// Dispatch - Methods of Base Interface Component_Dispatch
		//

		string Asap2RationalCompuMethod_Dispatch.GetType()
		{
			// Compute methods report their formula type as the COM type string rather than the
			// component type.
			return this.GetFormualType();
		}

	}
	#endregion

	#region Class Asap2TableCompuMethod
	/// <summary>
	/// Class Asap2TableCompuMethod encapsulates the access to a datastructure of equal name
	/// in the Inca program.<BR>
	/// </summary>
	[Guid("EDA41292-9099-4540-BE58-B5977D51C26F"),
	 ComVisible(true),
	 ClassInterface(ClassInterfaceType.None),
	 ProgId("Inca.Asap2TableCompuMethod")]
	public class Asap2TableCompuMethod : Asap2CompuMethod, Asap2TableCompuMethod_Dispatch
	{
		public Asap2TableCompuMethod(Asap2Element asap2, Identifiable handle) : base(asap2, handle)
		{}

		public virtual int[] GetHexTab()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("getHexTab");
				this.call(call);
				OrderedCollection result = new OrderedCollection(this, call.ResultRemoteObject);
				return getIntegerFromCollection(result);
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".GetHexTab(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual double[] GetHexTabDouble()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("getHexTabDouble");
				this.call(call);
				OrderedCollection result = new OrderedCollection(this, call.ResultRemoteObject);
				return getDoubleFromCollection(result);
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".GetHexTabDouble(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual long[][] GetHexTabRanges()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("getHexTabRange");
				this.call(call);
				// Each element of the outer collection is a remote handle to one range. It is
				// wrapped in its own OrderedCollection before its values are read.
				OrderedCollection Collection = new OrderedCollection(this, call.ResultRemoteObject);
				Identifiable[] Ranges = getRemoteObjectsFromCollection(Collection);
				// There is one inner array per range, and ranges keep the order of the remote
				// collection.
				long[][] hexTabRanges = new long[Ranges.Length][];
				for (int i = 0; i < Ranges.Length; i++) {
					hexTabRanges[i] = getLongFromCollection(new OrderedCollection(this, Ranges[i]));
					// Some ranges arrive as integers rather than longs. A null from the long
					// reader triggers a second read of the same range as int, which is then
					// widened element by element. Each range therefore comes back as long[] in
					// either case.
					if (hexTabRanges[i] == null) {
						int[] intArray = getIntegerFromCollection(new OrderedCollection(this, Ranges[i]));
						hexTabRanges[i] = new long[intArray.Length];
						for (int j = 0; j < intArray.Length; j++) {
							hexTabRanges[i][j] = intArray[j];
						}
					}
				}
				return hexTabRanges;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".GetHexTabRanges(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual double[][] GetHexTabRangesDouble()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("getHexTabRangeDouble");
				this.call(call);
				OrderedCollection Collection = new OrderedCollection(this, call.ResultRemoteObject);
				Identifiable[] Ranges = getRemoteObjectsFromCollection(Collection);
				double[][] hexTabRanges = new double[Ranges.Length][];
				for (int i = 0; i < Ranges.Length; i++) {
					hexTabRanges[i] = getDoubleFromCollection(new OrderedCollection(this, Ranges[i]));
					// Unlike GetHexTabRanges there is no integer fallback here. One unreadable
					// range makes the whole result null, so callers never receive a partly filled
					// jagged array.
					if (hexTabRanges[i] == null) {
						this.logEntry(GetType().FullName + ".GetHexTabRangesDouble(): failed");
						return null;
					}
				}
				return hexTabRanges;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".GetHexTabRangesDouble(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual double[] GetPhysTab()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("getPhysTab");
				this.call(call);
				OrderedCollection result = new OrderedCollection(this, call.ResultRemoteObject);
				return getDoubleFromCollection(result);
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".GetPhysTab(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual string[] GetVerbalTab()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("getVerbalTab");
				this.call(call);
				OrderedCollection result = new OrderedCollection(this, call.ResultRemoteObject);
				return getStringsFromCollection(result);
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".GetPhysVerbalList(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual Boolean IsInterpolatedTable()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("isInterpolatedTable");
				this.call(call);
				return call.ResultBoolean;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".IsInterpolatedTable(): failed -> APIError" + e);
			}
			return false;
		}

		public virtual Boolean IsNotInterpolatedTable()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("isNotInterpolatedTable");
				this.call(call);
				return call.ResultBoolean;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".IsNotInterpolatedTable(): failed -> APIError" + e);
			}
			return false;
		}

		public virtual Boolean IsVerbalTable()
		{
			try {
				InstanceMethodCall call = createInstanceMethodCall("isVerbalTable");
				this.call(call);
				return call.ResultBoolean;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".IsVerbalTable(): failed -> APIError" + e);
			}
			return false;
		}

		public virtual Boolean SetHexTabAndPhysTab(long[] hexTab, double[] physTab)
		{
			try {
				// Both tables go in one call, so the hex and phys tables are replaced together
				// rather than one at a time.
				InstanceMethodCall call = createInstanceMethodCall("setHexTab:physTab:");
				call.appendParameter(hexTab);
				call.appendParameter(physTab);
				this.call(call);
				return call.ResultBoolean;
			}
			catch(System.Exception e) {
				logEntry (GetType().FullName + ".SetHexTabAndPhysTab(long[], double[]): failed -> APIError: " + e);
			}
			return false;
		}

		//
		// Dispatch - Methods
		//

		object Asap2TableCompuMethod_Dispatch.GetHexTab()
		{
			return Adapter.ToObject(this.GetHexTab());
		}

		object Asap2TableCompuMethod_Dispatch.GetHexTabDouble()
		{
			return Adapter.ToObject(this.GetHexTabDouble());
		}

		object Asap2TableCompuMethod_Dispatch.GetHexTabRanges()
		{
			return Adapter.ToObject(this.GetHexTabRanges());
		}

		object Asap2TableCompuMethod_Dispatch.GetHexTabRangesDouble()
		{
			return Adapter.ToObject(this.GetHexTabRangesDouble());
		}

		object Asap2TableCompuMethod_Dispatch.GetPhysTab()
		{
			return Adapter.ToObject(this.GetPhysTab());
		}

		object Asap2TableCompuMethod_Dispatch.GetVerbalTab()
		{
			return Adapter.ToObject(this.GetVerbalTab());
		}

		bool Asap2TableCompuMethod_Dispatch.SetHexTabAndPhysTab(Object hexTab, Object physTab)
		{
			// The COM caller passes untyped arrays. They are converted to long and double before
			// the typed overload runs.
			long[] hexTabArray = Adapter.ToArray1Number<long>(hexTab);
			double[] physTabArray = Adapter.ToArray1Number<double>(physTab);
			return this.SetHexTabAndPhysTab(hexTabArray, physTabArray);
		}

		//
		// Dispatch - Methods of Base Interface Component_Dispatch
		//

		string Asap2TableCompuMethod_Dispatch.GetType()
		{
			// As in the rational method, the COM type string here is the formula type.
			return this.GetFormualType();
		}

	}
	#endregion

	#region Class CarbDevice
	/// <summary>
	/// CarbDevice is a class to represent devices which supports CARB access.
	/// </summary>
	[Guid("EB75E791-654F-41B3-9297-6187EBE9D2C8"),
	 ComVisible(true),
	 ClassInterface(ClassInterfaceType.None),
	 ProgId("Inca.CarbDevice")]
	public class CarbDevice : ExperimentDevice, CarbDevice_Dispatch
	{
		public CarbDevice(Experiment t, Identifiable h) : base(t, h) {}
		public CarbDevice(ExperimentDevice expDevice, Identifiable anIdentifiable) :
			base(expDevice.Sender, anIdentifiable) {}

		/// <summary>
		/// <p>Checks, if REVEAL provides tools for this type of CARB device.<br />
		/// Since it is partly possible to read a header file .ecu or a A2L file, you can't read the HEX, BIN or S19 file
		/// to which a CARB device is refered, some information about service can be read, but if you are not using the 
		/// right .ecu or .a2l file, some services fails with an error.</p>
		/// </summary>
		/// <returns>
		/// This implementation always returns TRUE.
		/// <b>Be warned that this is up to now redundant to IsCarbDevice</b>
		/// </returns>
		/// <seealso cref="IsCarbDevice"/>
		public virtual Boolean diagnosticServicesAvailable()
		{
			// This always returns true regardless of device state. It cannot be used to probe for
			// support.
			return true;
		}

		/// <summary>
		/// <p>Closes the unconditionally prepared access.
		///    This comprises in particular, if Tester Sim is started, this will be stopped.</p>
		/// </summary>
		/// <returns>
		/// If all partial steps haven't aborted with an exception, then this returns <code>TRUE</code>
		/// </returns>
		/// <seealso cref="initDirectDiagnosticAccess"/>
		public virtual Boolean finishDirectDiagnosticAccess()
		{
			return methodCallBoolean("finishDirectDiagnosticAccess");
		}

		/// <summary>
		/// The override is empty on purpose, so constructing a CarbDevice performs no extra
		/// initialisation step.
		/// </summary>
		protected internal override void init()
		{
		}
		
		/// <summary>
		/// <p>Prepares unconditionally the CARB access via the specific device.
		///    This comprises in particular, if Tester Sim is supported, the possible start of this simulator.</p>
		/// </summary>
		/// <returns>
		/// The result is TRUE, if all required steps ended without any exception, otherwise FALSE.
		/// </returns>
		/// <seealso cref="finishDirectDiagnosticAccess"/>
		public virtual Boolean initDirectDiagnosticAccess()
		{
			return methodCallBoolean("initDirectDiagnosticAccess");
		}

		/// <summary>
		/// This function verifies, if the specific ExperimentDevice is CARB device or not.
		/// </summary>
		/// <returns>
		/// If the specific experimeint is CARB device, then TRUE is returned, else FALSE is returned.
		/// </returns>
		public virtual Boolean IsCarbDevice()
		{
			// Every CarbDevice instance answers true. A distinction between devices must happen
			// before an object of this type is created.
			return true;
		}
		
		// basic private service methods
		// method call, which returns a boolean, while ignore an exception
		// and log it without error message in return
		private bool methodCallBoolean(String aMethodName)
		{
			// Any exception, including a rejected method name, is logged and turned into false.
			// Callers cannot tell a failure from a genuine false result.
			try {
				InstanceMethodCall call = this.newInstanceMethodCall(aMethodName);
				this.call(call);
				return call.ResultBoolean;
			} catch (System.Exception e) {
				logEntry(GetType().FullName + " " + aMethodName + ": " + e+"\n");
			}
			return false;
		} // methodCallBoolean::end
		
		// Generates an object of class InstanceMethodCall with the specific name.
		// If a NullHandleException was thrown, it logged and thrown again.
		private InstanceMethodCall newInstanceMethodCall(String aMethodName)
		{
			// Null and empty names are rejected before any remote call object is built.
			if (aMethodName == null) {
				throw new System.NullReferenceException("String is a null pointer.");
			}
			if (aMethodName.Length == 0) {
				throw new Exception("String is empty.");
			}
			try {
				return this.createInstanceMethodCall(aMethodName);
			} catch(NullHandleException e) {
				logEntry(GetType().FullName + " " + aMethodName + ": " + e+"\n");
				throw e;
			}
		} // newInstanceMethodCall::end
		
		/// <summary>
		/// <p>Send a CARB service with the specific data package and waits for their response.</p>
		/// </summary>
		/// <returns>the response telegram to the message</returns>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessage(sbyte[])"/>
		public virtual CarbResponse SendCarbMessageShort(short[] data)
		{
			// The short form goes through the byte form, so it shares that form's lock, its empty
			// response on null and its failure handling.
			return this.SendCarbMessage(Misc.asUByte(data));
		}
		
		/// <summary>
		/// <p>Send a CARB service with the specific data package and waits for their response.</p>
		/// <p>First byte is the service identifier, second byte is the response identifier (positive or negative).<br />
		/// In case of a positive response the following byte contain additional information depending on the service.</p>
		/// </summary>
		/// <returns>the response telegram to the message</returns>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendCarbMessageByte(sbyte[] data)
		{
			// The lock keeps the request and the following responseFor: calls of one message
			// together. Calls from another thread on the same device cannot interleave their
			// requests between them.
			lock(this) {
				CarbResponse response = new CarbResponse();
				// A null package yields an empty CarbResponse, never null, so callers can inspect
				// the result without a null check.
				if (data == null) {
					return response;
				}
				try {
					InstanceMethodCall call = this.newInstanceMethodCall("sendCarbMessage:");
					call.appendParameter(data);
					this.call(call);
					OrderedCollection result = new OrderedCollection(this, call.ResultRemoteObject);
					int[] rcIDs = getIntegerFromCollection(result);
					short[] responseID = new short[rcIDs.Length];
					// The table is handed out inside the CarbResponse, so it is wrapped as
					// synchronized for use after the lock is released.
					Hashtable responseList = Hashtable.Synchronized(new Hashtable());
					// get all RC ids from asap3
					for (int i=0; i < rcIDs.Length; i++) {
						// Ids are narrowed to short and the table key is built from the narrowed
						// value. An id of 70000 is stored under 4464 (70000 - 65536), so lookups
						// must use the narrowed id.
						responseID[i] = (short) rcIDs[i];
						// get ResponseList for id
						call = this.newInstanceMethodCall("responseFor:");
						call.appendParameter(rcIDs[i]);
						this.call(call);
						result = new OrderedCollection(this, call.ResultRemoteObject);
						int[] cArResponse = getIntegerFromCollection(result);
						short[] resp = new short[cArResponse.Length];
						for (int j=0; j < cArResponse.Length; j++) {
							resp[j] = (short) cArResponse[j];
						} // for::end
						// The key is a boxed int, not a short, so a lookup with a short key will
						// not find the entry.
						responseList[(int) responseID[i]] = new KWP2000Response(resp);
					} // for::end
	
					response = new CarbResponse(responseID, responseList);
					return response;
				} catch(System.Exception e) {
					logEntry(GetType().FullName + " sendCarbMessage: " + e + "\n");
				}
				return response;
			} // lock
		} // sendCarbMessageByte::end
		
		/// <summary>
		/// <p>Send a CARB service with the specific data package and waits for their response.</p>
		/// <p>First byte is the service identifier, second byte is the response identifier (positive or negative).<br />
		/// In case of a positive response the following byte contain additional information depending on the service.</p>
		/// </summary>
		/// <param name="data">Data-package with all required information like CARB-Service, control information
		/// and addiditonal information.</param>
		/// <returns>the response telegram to the message</returns>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendCarbMessage(sbyte[] data)
		{
			// This is the same call as SendCarbMessageByte, kept as a second name for the same
			// operation.
			return this.SendCarbMessageByte(data);
		}

		/// <summary>
		/// <p>send a mode-1 CARB service with the matching parameters</p>
		/// </summary>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendMode1Service(short pid)
		{
			// The first element is always the mode number, followed by that mode's parameters. For
			// example, pid 12 gives {1, 12}.
			short[] aMessage = new short[] { (short) 0x1, pid };
			return this.SendCarbMessageShort(aMessage);
		}
		
		/// <summary>
		/// <p>send a mode-2 CARB service with the matching parameters</p>
		/// </summary>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendMode2Service(short pid, short frameNumber)
		{
			// Mode 2 sends three elements: mode, pid and frame number.
			short[] aMessage = new short[] { (short) 0x2, pid, frameNumber };
			return this.SendCarbMessageShort(aMessage);
		}

		/// <summary>
		/// <p>send a mode-3 CARB service with the matching parameters</p>
		/// </summary>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendMode3Service()
		{
			// Modes 3, 4 and 7 carry no parameters and send only the mode number.
			short[] aMessage = new short[] { (short) 0x3 };
			return this.SendCarbMessageShort(aMessage);
		}

		/// <summary>
		/// <p>send a mode-4 CARB service with the matching parameters</p>
		/// </summary>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendMode4Service()
		{
			short[] aMessage = new short[] { (short) 0x4 };
			return this.SendCarbMessageShort(aMessage);
		}

		/// <summary>
		/// <p>send a mode-5 CARB service with the matching parameters</p>
		/// </summary>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendMode5Service(short testId, short oxygenSensor)
		{
			short[] aMessage = new short[] { (short) 0x5, testId, oxygenSensor };
			return this.SendCarbMessageShort(aMessage);
		}

		/// <summary>
		/// <p>send a mode-6 CARB service with the matching parameters</p>
		/// </summary>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendMode6Service(short testId)
		{
			short[] aMessage = new short[] { (short) 0x6, testId };
			return this.SendCarbMessageShort(aMessage);
		}

		/// <summary>
		/// <p>send a mode-7 CARB service with the matching parameters</p>
		/// </summary>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendMode7Service()
		{
			short[] aMessage = new short[] { (short) 0x7 };
			return this.SendCarbMessageShort(aMessage);
		}

		/// <summary>
		/// <p>send a mode-8 CARB service with the matching parameters</p>
		/// </summary>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendMode8Service(short testId, short[] data)
		{
			short[] aMessage = Misc.concatenate(new short[] { (short) 0x8, testId }, data);
			
			// The variable form is padded with zeros up to five data entries. With two entries the
			// message is {0x8, testId, d0, d1, 0, 0, 0}, seven elements in all. Longer data is
			// sent unchanged and is not cut.
			for(int i = data.Length; i < 5; i++)
				aMessage = Misc.concatenate(aMessage, (short) 0);
			
			return this.SendCarbMessageShort(aMessage);
		}
		
		/// <summary>
		/// <p>send a mode-8 CARB service with the matching parameters</p>
		/// </summary>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendMode8Service(short testId, short dataA, short dataB, short dataC, short dataD, short dataE)
		{
			// The fixed form always sends seven elements, the same layout the padded variable form
			// produces for five or fewer data entries.
			short[] aMessage = new short[]
		    	{ (short) 0x8, testId, dataA, dataB, dataC, dataD, dataE };

			return this.SendCarbMessageShort(aMessage);
		}

		/// <summary>
		/// <p>send a mode-9 CARB service with the matching parameters</p>
		/// </summary>
		/// <seealso cref="SendCarbMessageByte(sbyte[])"/>
		/// <seealso cref="SendCarbMessageShort(short[])"/>
		public virtual CarbResponse SendMode9Service(short infoType)
		{
			short[] aMessage = new short[] { (short) 0x9, infoType };
			return this.SendCarbMessageShort(aMessage);
		}

		//
		// Dispatch - Methods
		//

		object CarbDevice_Dispatch.SendCarbMessageByte(Object data)
		{
			// The COM array is converted to sbyte before sending. A null package reaches
			// SendCarbMessageByte and returns an empty response.
			sbyte[] _data = Adapter.ToArray1Number<sbyte>(data);
			return this.SendCarbMessageByte(_data);
		}

		object CarbDevice_Dispatch.SendCarbMessageShort(Object data)
		{
			short[] _data = Adapter.ToArray1Number<short>(data);
			return this.SendCarbMessageShort(_data);
		}
		
		object CarbDevice_Dispatch.SendCarbMessage(Object data)
		{
			sbyte[] _data = Adapter.ToArray1Number<sbyte>(data);
			return this.SendCarbMessage(_data);
		}

		object CarbDevice_Dispatch.SendMode1Service(int pid)
		{
			// Script integers are narrowed to short. In the default unchecked context, values
			// outside -32768..32767 keep only their low 16 bits and are not rejected.
			short _pid = (short)pid;
			return this.SendMode1Service(_pid);
		}

		object CarbDevice_Dispatch.SendMode2Service(int pid, int frameNumber)
		{
			short _pid = (short)pid;
			short _frameNumber = (short)frameNumber;
			return this.SendMode2Service(_pid, _frameNumber);
		}

		object CarbDevice_Dispatch.SendMode3Service()
		{
			return this.SendMode3Service();
		}

		object CarbDevice_Dispatch.SendMode4Service()
		{
			return this.SendMode4Service();
		}

		object CarbDevice_Dispatch.SendMode5Service(int testId, int oxygenSensor)
		{
			short _testId = (short)testId; 
			short _oxygenSensor = (short)oxygenSensor;
			return this.SendMode5Service(_testId, _oxygenSensor);
		}

		object CarbDevice_Dispatch.SendMode6Service(int testId)
		{
			short _testId = (short)testId; 
			return this.SendMode6Service(_testId);
		}

		object CarbDevice_Dispatch.SendMode7Service()
		{
			return this.SendMode7Service();
		}

		object CarbDevice_Dispatch.SendMode8Service(int testId, Object data)
		{
			short _testId = (short)testId;
			// The converted array is passed straight on, and padding to five entries happens in
			// the typed overload.
			short[] _data = Adapter.ToArray1Number<short>(data);
			return this.SendMode8Service(_testId, _data);
		}

		object CarbDevice_Dispatch.SendMode8Service(int testId, int dataA, int dataB, int dataC, int dataD, int dataE)
		{
			short _testId = (short)testId; 
			short _dataA = (short)dataA;
			short _dataB = (short)dataB; 
			short _dataC = (short)dataC; 
			short _dataD = (short)dataD;
			short _dataE = (short)dataE;
			return this.SendMode8Service(_testId, _dataA, _dataB, _dataC, _dataD, _dataE);
		}

		object CarbDevice_Dispatch.SendMode9Service(int infoType)
		{
			short _infoType = (short)infoType; 
			return this.SendMode9Service(_infoType);
		}

		//
		// Dispatch - Methods of Base Interface IDCurveDevice_Dispatch
		//
		
		object CarbDevice_Dispatch.ActivateRci2ForAcquisitionRate(string name)
		{
			// The Rci2 and acquisition-rate members come from the base device and are only adapted
			// for COM here.
			return Adapter.ToObject(this.ActivateRci2ForAcquisitionRate(name));
		}

		object CarbDevice_Dispatch.GetAllAcquisitionRates()
		{
			return Adapter.ToObject(this.GetAllAcquisitionRates());
		}

		object CarbDevice_Dispatch.GetAllAcquisitionRatesFor(string aVarName)
		{
			return Adapter.ToObject(this.GetAllAcquisitionRatesFor(aVarName));
		}

		object CarbDevice_Dispatch.GetASAP2Module()
		{
			return this.GetASAP2Module();
		}

	}
	#endregion
}
