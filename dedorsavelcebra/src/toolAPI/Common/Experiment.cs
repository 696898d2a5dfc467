/*
 * Wraps one remote experiment object as a COM-visible class. Each operation builds an
 * InstanceMethodCall for a keyword selector, appends its arguments, runs it with call, and reads
 * the reply as a value or as remote handles. Collection replies are unpacked into handles, and
 * each handle goes through an identify method that tests its remote type with isXXX and builds the
 * matching wrapper; handles that match nothing are dropped. Exceptions are caught in each method,
 * logged through logEntry, and turned into null, false or -1. The Experiment_Dispatch members at
 * the end re-expose the same operations with object-typed parameters for late-bound COM callers.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{

	/// <summary>
	/// With ClassInterfaceType.None no automatic class interface is generated, so COM clients reach
	/// this object only through the interfaces it implements, here Experiment_Dispatch, whose
	/// members are the explicit implementations at the end of the class.
	/// </summary>
	[ComVisible(true), Guid("D1A470B2-6027-4B29-8F1E-05463D69D241"), ProgId("Inca.Experiment")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Experiment: TransientItem, Experiment_Dispatch
	{

		/// <summary>
		/// These read-only properties return fixed format-name strings, so a COM client can read
		/// the exact spelling from the object instead of repeating the literal; each one returns
		/// the matching private constant.
		/// </summary>
		public string DORSAVEL_BINARY
		{
			get
			{
				return myDORSAVEL_BINARY;
			}			
			
		}

		public string DIADEM_ATF
		{
			get
			{
				return myDIADEM_ATF;
			}			
			
		}
		public string DORSAVEL_ASCII
		{
			get
			{
				return myDORSAVEL_ASCII;
			}			
			
		}
		public string DORSAVEL_GROUPASCII
		{
			get
			{
				return myDORSAVEL_GROUPASCII;
			}			
			
		}
		public string MATLAB_MFILE
		{
			get
			{
				return myMATLAB_MFILE;
			}			
			
		}
		public string FAMOS_RECORD
		{
			get
			{
				return myFAMOS_RECORD;
			}			
			
		}
		public string DORSAVEL_MDF
		{
			get
			{
				return myDORSAVEL_MDF;
			}			
			
		}

		public string DORSAVEL_MDF4
		{
			get
			{
				return myDORSAVEL_MDF4;
			}

		}

		/// <summary>
		/// Nothing else in this class reads these constants, so changing a value here changes only
		/// what the matching property hands to clients.
		/// </summary>
		private const string myDORSAVEL_BINARY = "DORSAVELBinary";
		private const string myDIADEM_ATF = "#DiademATF";
		private const string myDORSAVEL_ASCII = "DORSAVELAscii";
		private const string myDORSAVEL_GROUPASCII = "DORSAVELGroupAscii";
		private const string myMATLAB_MFILE = "ETASMATLABMFILE";
		private const string myFAMOS_RECORD = "FamosRecord";
		private const string myDORSAVEL_MDF = "ETASMDF";
		private const string myDORSAVEL_MDF4 = "ETASMDF4";


		/// <summary>
		/// Both the sender used for remote calls and the handle naming the remote object go to the
		/// TransientItem base; this class declares no instance fields, so all per-object data lives
		/// there.
		/// </summary>
		public Experiment(ClientSender sender, Identifiable h)
			: base(sender, h)
		{
		}
     	/// <summary>
     	/// Sends browseCalibrationNode: with the name, wraps the reply handle as an
     	/// OrderedCollection, extracts its element handles and keeps only those
     	/// identifyCalibrationElement recognises. The result can be shorter than the remote
     	/// collection: for 5 handles of which 1 has an unknown type, the array has 4 entries. An
     	/// empty reply gives an empty array, while any exception gives null, so callers must tell
     	/// apart an empty result and a failure.
     	/// </summary>
     	virtual public CalibrationElement[] BrowseCalibrationElement(string name)
		{try{
			
			// The number of colons in the selector equals the number of parameters appended after
			// it, and the parameters must be appended in the same order as the keywords.
			InstanceMethodCall call = createInstanceMethodCall("browseCalibrationNode:");
			call.appendParameter(name);
			// All parameters must be appended before this line, because the call is performed here
			// and the Result properties are read from the same call object afterwards.
			this.call(call);
			OrderedCollection col = new OrderedCollection(this , call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			// ArrayList.Synchronized returns a thread-safe wrapper; the list is local to this
			// call, and 10 is only the starting capacity, which grows as elements are added.
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				// A null here means the handle matched none of the calibration kinds, or building
				// the wrapper threw and was logged; either way the handle is left out.
				CalibrationElement elem = identifyCalibrationElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			// Copying into an array of exactly al.Count elements gives callers a typed array with
			// no empty slots.
			CalibrationElement[] ret = new CalibrationElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseCalibrationElement(...): failed. -> APIError: " + e);}

			// This line is reached only from the catch block, because the try block returns on
			// success.
			return null;	
		}
		
		/// <summary>
		/// Follows the same steps as BrowseCalibrationElement, with the device appended second to
		/// match the inDevice: keyword; the device object itself is passed, not its name.
		/// </summary>
		virtual public CalibrationElement[] BrowseCalibrationElementInDevice(string name,ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("browseCalibrationNode:inDevice:");
			call.appendParameter(name);
			call.appendParameter(device);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				CalibrationElement elem = identifyCalibrationElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			CalibrationElement[] ret = new CalibrationElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseCalibrationElementInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// Differs from BrowseCalibrationElement only in the selector, which asks the remote side
		/// for a case-insensitive match. The filtering and the null-on-failure rule are the same.
		/// </summary>
		virtual public CalibrationElement[] BrowseCaseInsensitiveCalibrationElement(string name)
		{try{
				
			InstanceMethodCall call = createInstanceMethodCall("browseCaseInsensitiveCalibrationNode:");
			call.appendParameter(name);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				CalibrationElement elem = identifyCalibrationElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			CalibrationElement[] ret = new CalibrationElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseCaseInsensitiveCalibrationElement(...): failed. -> APIError: " + e);}

			return null;	
		}
		
		virtual public CalibrationElement[] BrowseCaseInsensitiveCalibrationElementInDevice(string name,ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("browseCaseInsensitiveCalibrationNode:inDevice:");
			call.appendParameter(name);
			call.appendParameter(device);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				CalibrationElement elem = identifyCalibrationElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			CalibrationElement[] ret = new CalibrationElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseCaseInsensitiveCalibrationElementInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		
		/// <summary>
		/// Uses identifyExperimentElement, so the result can mix calibration and measure wrappers:
		/// each handle is first tested as a calibration element and otherwise classified as a
		/// measure element.
		/// </summary>
		virtual public ExperimentElement[] BrowseCaseInsensitiveExperimentElement(string name)
		{try{
				
			InstanceMethodCall call = createInstanceMethodCall("browseCaseInsensitiveExperimentNode:");
			call.appendParameter(name);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this , call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				ExperimentElement elem = identifyExperimentElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			ExperimentElement[] ret = new ExperimentElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseCaseInsensitiveExperimentElement(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// The device-scoped form of BrowseCaseInsensitiveExperimentElement; the name and device
		/// are appended in the order of the name and inDevice: keywords.
		/// </summary>
		virtual public ExperimentElement[] BrowseCaseInsensitiveExperimentElementInDevice(string name,ExperimentDevice device)
		{			try{
			InstanceMethodCall call = createInstanceMethodCall("browseCaseInsensitiveExperimentNode:inDevice:");
			call.appendParameter(name);
			call.appendParameter(device);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				ExperimentElement elem = identifyExperimentElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			ExperimentElement[] ret = new ExperimentElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseCaseInsensitiveExperimentElementInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// Classifies with identifyMeasureElement, so any handle that is not Scalar, Array or
		/// Matrix is dropped from the result.
		/// </summary>
		virtual public MeasureElement[] BrowseCaseInsensitiveMeasureElement(string name)
		{try{
				
			InstanceMethodCall call = createInstanceMethodCall("browseCaseInsensitiveMeasureNode:");
			call.appendParameter(name);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this , call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				MeasureElement elem = identifyMeasureElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			MeasureElement[] ret = new MeasureElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseCaseInsensitiveMeasureElement(...): failed. -> APIError: " + e);}

			return null;	
		}
		
		/// <summary>
		/// Unlike BrowseCaseInsensitiveMeasureElement, this returns ExperimentElement[] and
		/// classifies with identifyExperimentElement. A handle recognised as a calibration element
		/// is therefore returned as a calibration wrapper rather than dropped.
		/// </summary>
		virtual public ExperimentElement[] BrowseCaseInsensitiveMeasureElementInDevice(string name,ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("browseCaseInsensitiveMeasureNode:inDevice:");
			call.appendParameter(name);
			call.appendParameter(device);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				ExperimentElement elem = identifyExperimentElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			ExperimentElement[] ret = new ExperimentElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseCaseInsensitiveMeasureElementInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// Returns every match as an ExperimentElement; identifyExperimentElement decides whether
		/// each handle becomes a calibration or a measure wrapper.
		/// </summary>
		virtual public ExperimentElement[] BrowseExperimentElement(string name)
		{try{		
			InstanceMethodCall call = createInstanceMethodCall("browseExperimentNode:");
			call.appendParameter(name);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				ExperimentElement elem = identifyExperimentElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			ExperimentElement[] ret = new ExperimentElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseExperimentElement(...): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public ExperimentElement[] BrowseExperimentElementInDevice(string name,ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("browseExperimentNode:inDevice:");
			call.appendParameter(name);
			call.appendParameter(device);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				ExperimentElement elem = identifyExperimentElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			ExperimentElement[] ret = new ExperimentElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseExperimentElementInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// The measure-only counterpart of BrowseExperimentElement: it builds ScalarMeasureElement,
		/// ArrayMeasureElement or MatrixMeasureElement wrappers and skips anything else.
		/// </summary>
		virtual public MeasureElement[] BrowseMeasureElement(string name)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("browseMeasureNode:");
			call.appendParameter(name);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				MeasureElement elem = identifyMeasureElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			MeasureElement[] ret = new MeasureElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseMeasureElement(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// The device is appended after the name; everything else matches BrowseMeasureElement.
		/// </summary>
		virtual public MeasureElement[] BrowseMeasureElementInDevice(string name,ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("browseMeasureNode:inDevice:");
			call.appendParameter(name);
			call.appendParameter(device);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				MeasureElement elem = identifyMeasureElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			MeasureElement[] ret = new MeasureElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".BrowseMeasureElementInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// Returns the integer the remote side answers for the label in the given device; this
		/// class does not interpret the number. -1 is returned when making the call or reading
		/// ResultInteger throws.
		/// </summary>
		virtual public int CheckTypeForElementNameInDevice(string aLabelName, ExperimentDevice aDevice)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("checkElementTypeForName:inDevice:");
			call.appendParameter(aLabelName);
			call.appendParameter(aDevice);
			this.call(call);
			return call.ResultInteger;
						}catch(Exception e){logEntry(GetType().FullName + ".CheckTypeForElementName(): failed. -> APIError: " + e);}

			return -1;	
		}
		/// <summary>
		/// Chooses the wrapper class for a handle by asking the remote side, through
		/// performIsMethod, whether the object is of each kind. The tests run from the most
		/// specialised class to the most general, and the first one that answers true decides, so a
		/// handle that passes several tests gets the most specialised wrapper. If no test passes,
		/// the method returns null; an exception is logged through the sender and also gives null.
		/// Each wrapper is built with sender.Sender rather than with the SmalltalkToolAPI itself.
		/// </summary>
		static public Experiment factory(SmalltalkToolAPI sender, Identifiable handle)
		{try{
		
			if(sender.performIsMethod(handle,"IncaOnlineExperiment"))
			{
				return new toolAPI.Inca.IncaOnlineExperiment(sender.Sender, handle);
			}
			else if(sender.performIsMethod(handle,"OnlineExperiment"))
			{
					return new OnlineExperiment(sender.Sender, handle);
			}
			else if(sender.performIsMethod(handle,"Experiment"))
			{
				return new Experiment(sender.Sender, handle);
			}			
			}catch(Exception e){sender.logEntry("Experiment::factory(" + sender.GetType().FullName + ", " + handle.GetType().FullName + "): failed -> APIError: " + e);}

			return null;
		}
		/// <summary>
		/// The selector has no colon because getAllCalibrationNodes takes no parameter. The reply
		/// is filtered through identifyCalibrationElement in the same way as in the browse methods.
		/// </summary>
		virtual public CalibrationElement[] GetAllCalibrationElements()
		{try{
			
			InstanceMethodCall call = createInstanceMethodCall("getAllCalibrationNodes");
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				CalibrationElement elem = identifyCalibrationElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			CalibrationElement[] ret = new CalibrationElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".GetAllCalibrationElements(): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// The trailing colon of getAllCalibrationNodes: takes the device, which restricts the
		/// listing to that device.
		/// </summary>
		virtual public CalibrationElement[] GetAllCalibrationElementsInDevice(ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getAllCalibrationNodes:");
			call.appendParameter(device);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				CalibrationElement elem = identifyCalibrationElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			CalibrationElement[] ret = new CalibrationElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".GetAllCalibrationElementsInDevice(): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// Each handle goes through identifyExperimentDevice, which builds a KWP2000Device, a
		/// WorkbaseDevice or a plain ExperimentDevice wrapper; a device of any other remote type is
		/// left out of the array.
		/// </summary>
		virtual public ExperimentDevice[] GetAllDevices()
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getAllDevices");
			this.call(call);
			OrderedCollection col = new OrderedCollection(this , call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				ExperimentDevice elem = identifyExperimentDevice(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			ExperimentDevice[] ret = new ExperimentDevice[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".GetAllDevices(): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// Lists the nodes of both families. The array length equals the number of handles the
		/// identify step accepted, not the number the remote side sent.
		/// </summary>
		virtual public ExperimentElement[] GetAllExperimentElements()
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getAllExperimentNodes");
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				ExperimentElement elem = identifyExperimentElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			ExperimentElement[] ret = new ExperimentElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".GetAllExperimentElements(): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public ExperimentElement[] GetAllExperimentElementsInDevice(ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getAllExperimentNodes:");
			call.appendParameter(device);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				ExperimentElement elem = identifyExperimentElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			ExperimentElement[] ret = new ExperimentElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".GetAllExperimentElementsInDevice(): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// The same listing, limited by identifyMeasureElement to Scalar, Array and Matrix measure
		/// wrappers.
		/// </summary>
		virtual public MeasureElement[] GetAllMeasureElements()
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getAllMeasureNodes");
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				MeasureElement elem = identifyMeasureElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			MeasureElement[] ret = new MeasureElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".GetAllMeasureElements(): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public MeasureElement[] GetAllMeasureElementsInDevice(ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getAllMeasureNodes:");
			call.appendParameter(device);
			this.call(call);
			OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				MeasureElement elem = identifyMeasureElement(objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			MeasureElement[] ret = new MeasureElement[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".GetAllMeasureElementsInDevice(): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// The reply handle is classified directly, so null is returned both when the name resolves
		/// to an unrecognised type and when the call throws.
		/// </summary>
		virtual public CalibrationElement GetCalibrationElement(string name)
		{try{
			
			InstanceMethodCall call = createInstanceMethodCall("getCalibrationNode:");
			call.appendParameter(name);
			this.call(call);
			return identifyCalibrationElement(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetCalibrationElement(...): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public CalibrationElement GetCalibrationElementInDevice(string name,ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getCalibrationNode:inDevice:");
			call.appendParameter(name);
			call.appendParameter(device);
			this.call(call);
			return identifyCalibrationElement(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetCalibrationElementInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// Asks for the calibration data element of a label and passes the reply to
		/// identifyCalibrationDataItem, which hands construction to CalibrationDataItem.factory.
		/// </summary>
		virtual public CalibrationDataItem GetCalibrationValue(string name)
		{try{
			
			InstanceMethodCall call = createInstanceMethodCall("getCalibrationElementForLabel:");
			call.appendParameter(name);
			this.call(call);
			return identifyCalibrationDataItem(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetCalibrationValue(...): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public CalibrationDataItem GetCalibrationValueInDevice(string name,ExperimentDevice dev)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getCalibrationElementForLabel:inDevice:");
			call.appendParameter(name);
			call.appendParameter(dev);
			this.call(call);
			return identifyCalibrationDataItem(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetCalibrationValueInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// Returns the reply string unchanged. On failure the log entry includes the name and the
		/// device's string form, and the method returns null.
		/// </summary>
		virtual public string GetDefaultRasterForMeasureElementInDevice(string name, ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getDefaultRasterForMeasureElement:inDevice:");
			call.appendParameter(name);
			call.appendParameter(device);
			this.call(call);
			return call.ResultString;
						}catch(Exception e){logEntry(GetType().FullName + ".GetDefaultRasterForMeasureElementInDevice(" + name + ", " + device + "): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// The device is found by name and classified by identifyExperimentDevice, so the returned
		/// object may be one of the derived device wrappers.
		/// </summary>
		virtual public ExperimentDevice GetDevice(string name)
		{try{
			
			InstanceMethodCall call = createInstanceMethodCall("getDevice:");
			call.appendParameter(name);
			this.call(call);
			return identifyExperimentDevice(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public ExperimentElement GetExperimentElement(string name)
		{try{
			
			InstanceMethodCall call = createInstanceMethodCall("getExperimentNode:");
			call.appendParameter(name);
			this.call(call);
			return identifyExperimentElement(call.ResultRemoteObject);
					}catch(Exception e){logEntry(GetType().FullName + ".GetExperimentElement(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// The case-insensitive variant of GetExperimentElement; only the selector differs.
		/// </summary>
		virtual public ExperimentElement GetExperimentElementForCaseInsensitiveLabel(string name)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getExperimentNodeForCaseInsensitiveLabel:");
			call.appendParameter(name);
			this.call(call);
			return identifyExperimentElement(call.ResultRemoteObject);
					}catch(Exception e){logEntry(GetType().FullName + ".GetExperimentElementForCaseInsensitiveLabel(...): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public ExperimentElement GetExperimentElementForCaseInsensitiveLabelInDevice(string name,ExperimentDevice dev)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getExperimentNodeForCaseInsensitiveLabel:inDevice:");
			call.appendParameter(name);
			call.appendParameter(dev);
			this.call(call);
			return identifyExperimentElement(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetExperimentElementForCaseInsensitiveLabelInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public ExperimentElement GetExperimentElementInDevice(string name,ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getExperimentNode:inDevice:");
			call.appendParameter(name);
			call.appendParameter(device);
			this.call(call);
			return identifyExperimentElement(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetExperimentElementInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public MeasureElement GetMeasureElement(string name)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getMeasureNode:");
			call.appendParameter(name);
			this.call(call);
			return identifyMeasureElement(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".getMeasureElement(...): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public MeasureElement GetMeasureElementInDevice(string name,ExperimentDevice device)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getMeasureNode:inDevice:");
			call.appendParameter(name);
			call.appendParameter(device);
			this.call(call);
			return identifyMeasureElement(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetMeasureElementInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// Returns a data item, not an element: identifyMeasureDataItem turns the reply into
		/// scalar, array or matrix data, or into null for any other type.
		/// </summary>
		virtual public MeasureDataItem GetMeasureValue(string name)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getMeasureElementForLabel:");
			call.appendParameter(name);
			this.call(call);
			return identifyMeasureDataItem(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetMeasureValue(...): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public MeasureDataItem GetMeasureValueInDevice(string name,ExperimentDevice dev)
		{try{
			
			InstanceMethodCall call = createInstanceMethodCall("getMeasureElementForLabel:inDevice:");
			call.appendParameter(name);
			call.appendParameter(dev);
			this.call(call);
			return identifyMeasureDataItem(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetMeasureValueInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// The acquisition rate is passed as a string and appended after the label; in the device
		/// form below, the device follows it, which matches the keyword order of each selector.
		/// </summary>
		virtual public MeasureDataItem GetMeasureValueWithAcquisitionRate(string name,string acquisitionRate)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getMeasureElementForLabel:acquisitionRate:");
			call.appendParameter(name);
			call.appendParameter(acquisitionRate);
			this.call(call);
			return identifyMeasureDataItem(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetMeasureValueWithAcquisitionRate(...): failed. -> APIError: " + e);}

			return null;	
		}
		virtual public MeasureDataItem GetMeasureValueWithAcquisitionRateInDevice(string name,string acquisitionRate,ExperimentDevice dev)
		{try{
			
			InstanceMethodCall call = createInstanceMethodCall("getMeasureElementForLabel:acquisitionRate:inDevice:");
			call.appendParameter(name);
			call.appendParameter(acquisitionRate);
			call.appendParameter(dev);
			this.call(call);
			return identifyMeasureDataItem(call.ResultRemoteObject);
						}catch(Exception e){logEntry(GetType().FullName + ".GetMeasureValueWithAcquisitionRateInDevice(...): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// Fetches many measure values in one request. The remote side answers with a flat byte
		/// array that is read in blocks of 40 bytes, one block per result, and
		/// createMeasureElementWithRCI2 decodes each block. For an answer of 120 bytes, the loop
		/// runs with i = 0, 40 and 80 and returns three entries. Entries stay in block order, so
		/// index k of the result corresponds to block k.
		/// </summary>
		virtual public MeasureDataItem[] GetMeasurementsWithRCI2(string[] devNames, string[] rasterNames,string[] messNames)
		{try{
			
			// The C# parameters arrive as devices, rates, labels, but they are appended as labels,
			// rates, devices because that is the keyword order of the selector. Reordering these
			// lines would send each array to the wrong keyword.
			InstanceMethodCall call = createInstanceMethodCall("getMeasureElementsWithRCI2ForLabels:acquisitionRates:devices:");
			call.appendParameter(messNames);
			call.appendParameter(rasterNames);
			call.appendParameter(devNames);
			this.call(call);
			sbyte[] bytes = call.ResultByteArray;
			ArrayList mdis = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < bytes.Length; i+=40)
			{
				//generate 40 element array to create RCI2 result from
				sbyte[] bytesOf40 = new sbyte[40];
				// Copies bytes i to i+39 into a new buffer, so the decoder always sees indices 0
				// to 39.
				for(int j = 0; j < 40; j++)
				{
					bytesOf40[j] = bytes[i+j];
				}
				MeasureDataItem result = createMeasureElementWithRCI2(bytesOf40);
				if(result != null)
				{
					mdis.Add(result);
				}else{
					// Both branches add the result, so a null decode is kept as a null entry
					// instead of shortening the array.
					mdis.Add(null);
				}
			}
			MeasureDataItem[] ret = new MeasureDataItem[mdis.Count];
			mdis.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".GetMeasurementsWithRCI2(...): failed. -> APIError: " + e);}
			return null;	
		}

		/// <summary>
		/// Returns the remote isRecordingOn answer; false is also what a failed call returns.
		/// </summary>
		virtual public Boolean GetRecordingState()
		{try{
			
			InstanceMethodCall call = createInstanceMethodCall("isRecordingOn");
			this.call(call);
			return call.ResultBoolean;
						}catch(Exception e){logEntry(GetType().FullName + ".GetRecordingState(): failed. -> APIError: " + e);}

			return false;	
		}
		/// <summary>
		/// Hands construction to CalibrationDataItem.factory with this experiment as owner and
		/// casts the result; a failure is logged and gives null.
		/// </summary>
		virtual protected internal CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
		{try{
			return (CalibrationDataItem)CalibrationDataItem.factory(this, obj);		
		}catch(Exception e){logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + e);}
			return null;
		}
		/// <summary>
		/// Tests the handle's remote type in a fixed order and builds the first matching
		/// calibration wrapper, with this experiment as owner. Scalar is tried first and Cube4
		/// last. A handle that matches no test yields null, which the browse and listing methods
		/// drop. Because the first match wins, reordering the tests would change the wrapper for
		/// any handle that answers true to more than one name.
		/// </summary>
		virtual protected internal CalibrationElement identifyCalibrationElement(Identifiable obj)
		{try{
					
			if(isXXX(obj, "Scalar"))
			{
				return new ScalarCalibrationElement(this , obj);
			}
			else if(isXXX(obj, "Array"))
			{
				return new ArrayCalibrationElement(this , obj);
			}
			else if(isXXX(obj, "Distribution"))
			{
				return new DistributionCalibrationElement(this , obj);
			}
			else if(isXXX(obj, "OneDTable"))
			{
				return new OneDTableCalibrationElement(this , obj);
			}
			else if(isXXX(obj, "TwoDTable"))
			{
				return new TwoDTableCalibrationElement(this , obj);
			}
			else if(isXXX(obj, "Matrix"))
			{
				return new MatrixCalibrationElement(this , obj);
			}
			else if(isXXX(obj, "ThreeDTable"))
			{
				return new ThreeDTableCalibrationElement(this , obj);
			}
			else if(isXXX(obj, "FourDTable"))
			{
				return new FourDTableCalibrationElement(this , obj);
			}
			else if(isXXX(obj, "Cube3"))
			{
				return new Cube3CalibrationElement(this , obj);
			}
			else if(isXXX(obj, "Cube4"))
			{
				return new Cube4CalibrationElement(this , obj);
			}
			}catch(Exception e){logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + e);}

			return null;
		}
		/// <summary>
		/// Splits data items into two families. Handles that answer true to CalibrationDataElement
		/// go to identifyCalibrationDataItem; all others are tried as measure data and can still
		/// come back null.
		/// </summary>
		virtual protected internal ExperimentDataItem identifyExperimentDataItem(Identifiable obj)
		{try{
		
			if(isXXX(obj,"CalibrationDataElement"))
			{
				return identifyCalibrationDataItem(obj);
			}
			else
			{
				return identifyMeasureDataItem(obj);
			}}catch(Exception e){logEntry(GetType().FullName + ".identifyExperimentDataItem(): failed -> APIError: " + e);}

			return null;
		}
		/// <summary>
		/// KWP2000Device and WorkbaseDevice are tested before the general ExperimentDevice, so
		/// those handles get their specific wrappers; anything else gives null.
		/// </summary>
		virtual protected internal ExperimentDevice identifyExperimentDevice(Identifiable obj)
		{try{
			if(isXXX(obj,"KWP2000Device"))
			{
				return new toolAPI.Inca.KWP2000Device(this,obj);
			}
			else if(isXXX(obj,"WorkbaseDevice"))
			{
				return new toolAPI.Inca.WorkbaseDevice(this,obj);
			}
			else if(isXXX(obj,"ExperimentDevice"))
			{
				return new ExperimentDevice(this,obj);
			}
			}catch(Exception e){logEntry(GetType().FullName + ".identifyExperimentDevice(): failed -> APIError: " + e);}

			return null;
		}
		/// <summary>
		/// Anything not reported as a CalibrationElement is passed to identifyMeasureElement, so
		/// unknown types also return null through the measure branch.
		/// </summary>
		virtual protected internal ExperimentElement identifyExperimentElement(Identifiable obj)
		{try{
			if(isXXX(obj,"CalibrationElement"))
			{
				return identifyCalibrationElement(obj);
			}
			else
			{
				return identifyMeasureElement(obj);
			}
			}catch(Exception e){logEntry(GetType().FullName + ".identifyExperimentElement(): failed -> APIError: " + e);}

			return null;
		}
		/// <summary>
		/// Only the three data shapes Scalar, Array and Matrix are recognised; any other type
		/// yields null.
		/// </summary>
		virtual protected internal MeasureDataItem identifyMeasureDataItem(Identifiable obj)
		{try{
			if(isXXX(obj,"ScalarDataElement"))
			{
				return new MeasureScalarData(this,obj);
			}
			else if(isXXX(obj,"ArrayDataElement"))
			{
				return new MeasureArrayData(this,obj);
			}
			else if(isXXX(obj,"MatrixDataElement"))
			{
				return new MeasureMatrixData(this,obj);
			}
			}catch(Exception e){logEntry(GetType().FullName + ".identifyMeasureDataItem(): failed -> APIError: " + e);}

			return null;
		}
		/// <summary>
		/// Uses the same short type names as identifyCalibrationElement but builds measure
		/// wrappers, so the caller's choice of method decides which family a handle lands in.
		/// </summary>
		virtual protected internal MeasureElement identifyMeasureElement(Identifiable obj)
		{try{
			if(isXXX(obj,"Scalar"))
			{
				return new ScalarMeasureElement(this,obj);
			}
			else if(isXXX(obj,"Array"))
			{
				return new ArrayMeasureElement(this,obj);
			}
			else if(isXXX(obj,"Matrix"))
			{
				return new MatrixMeasureElement(this,obj);
			}
			}catch(Exception e){logEntry(GetType().FullName + ".identifyMeasureElement(): failed -> APIError: " + e);}

			return null;
		}
		/// <summary>
		/// Decodes one 40-byte block: bytes 0 to 7 hold the remote identifier, bytes 8 to 23 a
		/// 16-byte signal id, and bytes 24 to 39 a 16-byte group id. The identifier becomes a new
		/// Identifier wrapped in a MeasureScalarData owned by this experiment, and the two 16-byte
		/// ids are stored on it unchanged. The copy loop ignores any index from 40 on. There is no
		/// try block here, so an exception reaches GetMeasurementsWithRCI2, whose catch then
		/// returns null for the whole request.
		/// </summary>
		virtual protected internal MeasureDataItem createMeasureElementWithRCI2(sbyte[] concatenatedBytes)
		{
			sbyte[] arrayId = new sbyte[8];
			sbyte[] signalId = new sbyte[16];
			sbyte[] grpId = new sbyte[16];
			for(int i=0; i < concatenatedBytes.Length; i++)
			{
				if(i < 8)
				{
					arrayId[i] = concatenatedBytes[i];
				}
				else if(i < 24)
				{
					signalId[i-8] = concatenatedBytes[i];
				}
				else if(i < 40)
				{
					grpId[i-24] = concatenatedBytes[i];
				}
			}
			
			// convert arrayId (sbyte[8]) to identifier (long)
			int n = 0;
			long retVal = 0;
			int i0;
			i0 = n+7;
			// Builds the identifier in little-endian order. The loop ORs in arrayId[7] down to
			// arrayId[1], shifting left by 8 after each one, and arrayId[0] is ORed in last
			// without a shift, so it ends up as the lowest byte. The & 0xFF keeps a negative sbyte
			// from sign-extending into the higher bits. Example: the bytes {0x34, 0x12, 0, 0, 0,
			// 0, 0, 0} give 0x1234 = 4660.
			for (int i = 7; i > 0; i--) 
			{
				retVal |= arrayId[i0] & 0xFF;
				retVal <<= 8;
				i0--;
			}
			retVal |= arrayId[i0] & 0xFF;

			// An identifier of zero is treated as no value: null is returned, and
			// GetMeasurementsWithRCI2 stores a null entry for it.
			if(retVal == 0)
			{
				return null;
			}
			// A new Identifier carries the decoded number, so the wrapper can be constructed in
			// the same way as one built from a reply handle.
			de.dorsavel.types.Identifiable newId = new de.dorsavel.cebra.socket.Identifier();
			newId.setIdentifier(retVal);
			MeasureScalarData mData = new MeasureScalarData(this,newId);
			mData.SignalRCI2Id = signalId;
			mData.GrpRCI2Id = grpId;
			return mData;
		}

		/// <summary>
		/// IsIncaOnlineExperiment and IsOnlineExperiment below are virtual and return false here,
		/// so only a subclass that overrides them answers true.
		/// </summary>
		override public Boolean IsExperiment()
		{
			return true;
		}
		virtual public Boolean IsIncaOnlineExperiment()
		{
			return false;
		}
		virtual public Boolean IsOnlineExperiment()
		{
			return false;
		}
		/// <summary>
		/// The reply object is read but not inspected; true only means that neither the call nor
		/// the read of ResultRemoteObject threw.
		/// </summary>
		virtual public Boolean PauseRecording()
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("pauseRecording");
				this.call(call);
				Identifiable obj = call.ResultRemoteObject;
				return true;
			}
			catch(Exception e){logEntry(GetType().FullName + ".PauseRecording(): failed. -> APIError: " + e);}
			return false;

		}
		/// <summary>
		/// Follows the same rule as PauseRecording: success is inferred from the absence of an
		/// exception, not from the reply.
		/// </summary>
		virtual public Boolean StartRecording()
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("startRecording");
				this.call(call);
				Identifiable obj = call.ResultRemoteObject;
				return true;
			}
			catch(Exception e){logEntry(GetType().FullName + ".StartRecording(): failed. -> APIError: " + e);}

			return false;
		}
		/// <summary>
		/// Unlike the start and pause methods, the stop methods return the boolean the remote side
		/// answers, and they also return false on an exception, so false can mean either.
		/// </summary>
		virtual public Boolean StopAndDiscardRecording()
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("stopRecordingAndDiscard");
				this.call(call);
				return call.ResultBoolean;			
			}
			catch(Exception e){logEntry(GetType().FullName + ".StopAndDiscardRecording(): failed. -> APIError: " + e);}
			return false;		
		}
		/// <summary>
		/// The file name and format are appended in that order to fill the saveToFile: and format:
		/// keywords.
		/// </summary>
		virtual public Boolean StopRecording(string fileName, string fileFormat)
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("stopRecordingAndSaveToFile:format:");
				call.appendParameter(fileName);
				call.appendParameter(fileFormat);
				this.call(call);
				return call.ResultBoolean;
			}
			catch(Exception e){logEntry(GetType().FullName + ".StopRecording(...): failed. -> APIError: " + e);}
			return false;		
		}
		virtual public Boolean StopRecordingAndSave()
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("stopRecordingAndSave");
				this.call(call);
				return call.ResultBoolean;			
			}
			catch(Exception e){logEntry(GetType().FullName + ".StopRecordingAndSave(): failed. -> APIError: " + e);}
			return false;		
		}
		virtual public Boolean StopRecordingAndSaveAs(string fileName)
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("stopRecordingAndSaveAs:");
				call.appendParameter(fileName);
				this.call(call);
				return call.ResultBoolean;			
			}
			catch(Exception e){logEntry(GetType().FullName + ".StopRecordingAndSaveAs(): failed. -> APIError: " + e);}
			return false;		
		}
		
		/// <summary>
		/// Sends the file name and target format in the order of the convertMdfFile: and format:
		/// keywords, and returns the remote boolean.
		/// </summary>
		virtual public Boolean ConvertMdfFile(string fileName, string fileFormat)
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("convertMdfFile:format:");
				call.appendParameter(fileName);
				call.appendParameter(fileFormat);
				this.call(call);
				return call.ResultBoolean;			
			}
			catch(Exception e){logEntry(GetType().FullName + ".ConvertMdfFile(...): failed. -> APIError: " + e);}
			return false;		
		}
		/// <summary>
		/// The configuration is not sent with the request, whose selector takes no parameter; it is
		/// only handed to identifyHWDevice, which makes it the owner of each wrapper. Unrecognised
		/// handles are left out, as in the other listing methods.
		/// </summary>
		virtual public toolAPI.Inca.HWDevice[] GetHWDevicesFlat(toolAPI.Inca.HardwareConfiguration aHWConfig)
		{try{
			InstanceMethodCall call = createInstanceMethodCall("getHWDevicesFlat");
			this.call(call);
			OrderedCollection col = new OrderedCollection(this , call.ResultRemoteObject);
			Identifiable[] objs = getRemoteObjectsFromCollection(col);
			ArrayList al = ArrayList.Synchronized(new ArrayList(10));
			for(int i = 0; i < objs.Length; i++)
			{
				toolAPI.Inca.HWDevice elem = identifyHWDevice(aHWConfig, objs[i]);
				if(elem != null)
				{
					al.Add(elem);
				}
			}				
			toolAPI.Inca.HWDevice[] ret = new toolAPI.Inca.HWDevice[al.Count];
			al.CopyTo(ret);
			return ret;
						}catch(Exception e){logEntry(GetType().FullName + ".GetHWDevicesFlat(): failed. -> APIError: " + e);}

			return null;	
		}
		/// <summary>
		/// WorkbaseDevice and ProjectDevice are tested before the general Device, and the first
		/// match wins. Unlike the other identify methods, the wrapper is constructed with the
		/// configuration rather than with this experiment.
		/// </summary>
		virtual protected internal toolAPI.Inca.HWDevice identifyHWDevice(toolAPI.Inca.HardwareConfiguration aHWConfig, Identifiable obj)
		{try{
			if(isXXX(obj,"WorkbaseDevice"))
			{
				return new toolAPI.Inca.HWWorkbaseDevice(aHWConfig, obj);
			}
			else if(isXXX(obj,"ProjectDevice"))
			{
				return new toolAPI.Inca.HWProjectDevice(aHWConfig, obj);
			}
			else if(isXXX(obj,"Device"))
			{
				return new toolAPI.Inca.HWDevice(aHWConfig, obj);
			}
			}catch(Exception e){logEntry(GetType().FullName + ".identifyDevice(): failed -> APIError: " + e);}
			return null;	 		
		}

		/// <summary>
		/// Returns the strings of the reply collection, read through getStringsFromCollection
		/// instead of being turned into wrappers. The catch clauses run from specific to general,
		/// which C# requires when the specific types derive from Exception. Only the
		/// ErrorResultException branch logs the exception text, and every branch returns null.
		/// </summary>
		virtual public string[] GetDependentCommonAxisConsumers(string elementName)
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("getDependentCommonAxisConsumers:");
				call.appendParameter(elementName);
				this.call(call);
				OrderedCollection col = new OrderedCollection(this, call.ResultRemoteObject);
				return getStringsFromCollection(col);
			}
			catch(NullHandleException){						logEntry(GetType().FullName + ".GetDependentCommonAxisConsumers(): failed :-)");}
			catch(ErrorResultException e){					logEntry(GetType().FullName + ".GetDependentCommonAxisConsumers(): failed -> APIError" + e);}
			catch(Exception){				logEntry(GetType().FullName + ".GetDependentCommonAxisConsumers(): failed.");}
			return null;	
		}

		/// <summary>
		/// The explicit Experiment_Dispatch members below are the late-bound entry points. Each
		/// forwards to the typed public method of the same name and passes array results through
		/// Adapter.ToObject, while single objects are returned as they are.
		/// </summary>
		object Experiment_Dispatch.BrowseCalibrationElement(System.String name) {
			return Adapter.ToObject<CalibrationElement>(this.BrowseCalibrationElement(name));
		}

		/// <summary>
		/// Device parameters arrive typed as object and are cast before the typed method is called.
		/// The cast is outside any try, so an argument of another type throws InvalidCastException
		/// to the caller instead of being logged, while a null argument passes through as a null
		/// device.
		/// </summary>
		object Experiment_Dispatch.BrowseCalibrationElementInDevice(System.String name, object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return Adapter.ToObject<CalibrationElement>(this.BrowseCalibrationElementInDevice(name, device));
		}

		object Experiment_Dispatch.BrowseCaseInsensitiveCalibrationElement(System.String name) {
			return Adapter.ToObject<CalibrationElement>(this.BrowseCaseInsensitiveCalibrationElement(name));
		}

		object Experiment_Dispatch.BrowseCaseInsensitiveCalibrationElementInDevice(System.String name, object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return Adapter.ToObject<CalibrationElement>(this.BrowseCaseInsensitiveCalibrationElementInDevice(name, device));
		}

		object Experiment_Dispatch.BrowseCaseInsensitiveExperimentElement(System.String name) {
			return Adapter.ToObject<ExperimentElement>(this.BrowseCaseInsensitiveExperimentElement(name));
		}

		object Experiment_Dispatch.BrowseCaseInsensitiveExperimentElementInDevice(System.String name, object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return Adapter.ToObject<ExperimentElement>(this.BrowseCaseInsensitiveExperimentElementInDevice(name, device));
		}

		object Experiment_Dispatch.BrowseCaseInsensitiveMeasureElement(System.String name) {
			return Adapter.ToObject<MeasureElement>(this.BrowseCaseInsensitiveMeasureElement(name));
		}

		object Experiment_Dispatch.BrowseCaseInsensitiveMeasureElementInDevice(System.String name, object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			// Uses ExperimentElement as the element type because the typed method returns
			// ExperimentElement[].
			return Adapter.ToObject<ExperimentElement>(this.BrowseCaseInsensitiveMeasureElementInDevice(name, device));
		}

		object Experiment_Dispatch.BrowseExperimentElement(System.String name) {
			return Adapter.ToObject<ExperimentElement>(this.BrowseExperimentElement(name));
		}

		object Experiment_Dispatch.BrowseExperimentElementInDevice(System.String name, object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return Adapter.ToObject<ExperimentElement>(this.BrowseExperimentElementInDevice(name, device));
		}

		object Experiment_Dispatch.BrowseMeasureElement(System.String name) {
			return Adapter.ToObject<MeasureElement>(this.BrowseMeasureElement(name));
		}

		object Experiment_Dispatch.BrowseMeasureElementInDevice(System.String name, object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return Adapter.ToObject<MeasureElement>(this.BrowseMeasureElementInDevice(name, device));
		}

		/// <summary>
		/// The integer result needs no conversion and is returned directly.
		/// </summary>
		int Experiment_Dispatch.CheckTypeForElementNameInDevice(System.String aLabelName, object dispatch_aDevice) {
			ExperimentDevice aDevice = (ExperimentDevice)dispatch_aDevice;
			return this.CheckTypeForElementNameInDevice(aLabelName, aDevice);
		}

		object Experiment_Dispatch.GetAllCalibrationElements() {
			return Adapter.ToObject<CalibrationElement>(this.GetAllCalibrationElements());
		}

		object Experiment_Dispatch.GetAllCalibrationElementsInDevice(object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return Adapter.ToObject<CalibrationElement>(this.GetAllCalibrationElementsInDevice(device));
		}

		object Experiment_Dispatch.GetAllDevices() {
			return Adapter.ToObject<toolAPI.Common.ExperimentDevice>(this.GetAllDevices());
		}

		object Experiment_Dispatch.GetAllExperimentElements() {
			return Adapter.ToObject<ExperimentElement>(this.GetAllExperimentElements());
		}

		object Experiment_Dispatch.GetAllExperimentElementsInDevice(object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return Adapter.ToObject<ExperimentElement>(this.GetAllExperimentElementsInDevice(device));
		}

		object Experiment_Dispatch.GetAllMeasureElements() {
			return Adapter.ToObject<MeasureElement>(this.GetAllMeasureElements());
		}

		object Experiment_Dispatch.GetAllMeasureElementsInDevice(object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return Adapter.ToObject<MeasureElement>(this.GetAllMeasureElementsInDevice(device));
		}

		/// <summary>
		/// Single objects need no adapter: the typed wrapper, or null, is returned as object.
		/// </summary>
		object Experiment_Dispatch.GetCalibrationElement(System.String name) {
			return this.GetCalibrationElement(name);
		}

		object Experiment_Dispatch.GetCalibrationElementInDevice(System.String name, object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return this.GetCalibrationElementInDevice(name, device);
		}

		object Experiment_Dispatch.GetCalibrationValue(System.String name) {
			return this.GetCalibrationValue(name);
		}

		object Experiment_Dispatch.GetCalibrationValueInDevice(System.String name, object dispatch_dev) {
			ExperimentDevice dev = (ExperimentDevice)dispatch_dev;
			return this.GetCalibrationValueInDevice(name, dev);
		}

		/// <summary>
		/// The string result passes through unchanged.
		/// </summary>
		System.String Experiment_Dispatch.GetDefaultRasterForMeasureElementInDevice(System.String name, object dispatch_device) {
		 	ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return this.GetDefaultRasterForMeasureElementInDevice(name, device);
		}

		object Experiment_Dispatch.GetDevice(System.String name) {
			return this.GetDevice(name);
		}

		object Experiment_Dispatch.GetExperimentElement(System.String name) {
			return this.GetExperimentElement(name);
		}

		object Experiment_Dispatch.GetExperimentElementForCaseInsensitiveLabel(System.String name) {
			return this.GetExperimentElementForCaseInsensitiveLabel(name);
		}

		object Experiment_Dispatch.GetExperimentElementForCaseInsensitiveLabelInDevice(System.String name, object dispatch_dev) {
			ExperimentDevice dev = (ExperimentDevice)dispatch_dev;
			return this.GetExperimentElementForCaseInsensitiveLabelInDevice(name, dev);
		}

		object Experiment_Dispatch.GetExperimentElementInDevice(System.String name, object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return this.GetExperimentElementInDevice(name, device);
		}

		object Experiment_Dispatch.GetMeasureElement(System.String name) {
			return this.GetMeasureElement(name);
		}

		object Experiment_Dispatch.GetMeasureElementInDevice(System.String name, object dispatch_device) {
			ExperimentDevice device = (ExperimentDevice)dispatch_device;
			return this.GetMeasureElementInDevice(name, device);
		}

		object Experiment_Dispatch.GetMeasureValue(System.String name) {
			return this.GetMeasureValue(name);
		}

		object Experiment_Dispatch.GetMeasureValueInDevice(System.String name, object dispatch_dev) {
			ExperimentDevice dev = (ExperimentDevice)dispatch_dev;
			return this.GetMeasureValueInDevice(name, dev);
		}

		object Experiment_Dispatch.GetMeasureValueWithAcquisitionRate(System.String name, System.String acquisitionRate) {
			return this.GetMeasureValueWithAcquisitionRate(name, acquisitionRate);
		}

		object Experiment_Dispatch.GetMeasureValueWithAcquisitionRateInDevice(System.String name, System.String acquisitionRate, object dispatch_dev) {
			ExperimentDevice dev = (ExperimentDevice)dispatch_dev;
			return this.GetMeasureValueWithAcquisitionRateInDevice(name, acquisitionRate, dev);
		}

		/// <summary>
		/// Each string-array argument is converted with Adapter.ToArray1Object before the call. The
		/// typed method's parameter order is kept here; the reordering for the selector happens
		/// inside GetMeasurementsWithRCI2.
		/// </summary>
		object Experiment_Dispatch.GetMeasurementsWithRCI2(object devNames, object rasterNames, object messNames) {
			System.String[] devNames2 = Adapter.ToArray1Object<System.String>(devNames);
			System.String[] rasterNames2 = Adapter.ToArray1Object<System.String>(rasterNames);
			System.String[] messNames2 = Adapter.ToArray1Object<System.String>(messNames);
			return Adapter.ToObject<MeasureDataItem>(this.GetMeasurementsWithRCI2(devNames2, rasterNames2, messNames2));
		}

		/// <summary>
		/// The configuration is cast like the device parameters, so an argument of the wrong type
		/// throws here, before GetHWDevicesFlat's own try.
		/// </summary>
		object Experiment_Dispatch.GetHWDevicesFlat(object dispatch_aHWConfig) {
			toolAPI.Inca.HardwareConfiguration aHWConfig = (toolAPI.Inca.HardwareConfiguration)dispatch_aHWConfig;
			return Adapter.ToObject<toolAPI.Inca.HWDevice>(this.GetHWDevicesFlat(aHWConfig));
		}

		/// <summary>
		/// The string array, or null on failure, is passed to Adapter.ToObject with string as the
		/// element type.
		/// </summary>
		object Experiment_Dispatch.GetDependentCommonAxisConsumers(string elementName){
			return Adapter.ToObject<string>(this.GetDependentCommonAxisConsumers(elementName));
		}
	}
}
