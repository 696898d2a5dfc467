/*
 * Wraps a remote license manager object: each public method builds an InstanceMethodCall with a
 * keyword selector, appends its arguments in keyword order, sends it through the inherited call,
 * and turns the reply into a DorsavelLicenseFeature, an array of them or a boolean. The manager
 * uses the ClientSender of the DorsavelTool passed in, and it addresses the remote object through
 * the identifier set in its constructor. Failures are logged and come back as null or false
 * instead of being thrown. The explicit interface members forward to the public methods and return
 * object for late-bound COM callers.
 */
using System;
using de.dorsavel.cebra.toolAPI;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// COM clients bind late through DorsavelLicenseManager_Dispatch, since no class interface is
	/// generated; the ProgId and Guid are the registration identity and must stay stable for
	/// scripts already written against them.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ProgId("Inca.DorsavelLicenseManager")]
	[System.Runtime.InteropServices.Guid("B32508BE-7861-4D5E-A438-924D03E11D5B")]
	public class DorsavelLicenseManager : SmalltalkToolAPI, DorsavelLicenseManager_Dispatch
	{
		
		/// <summary>
		/// Takes the tool's sender, so every call goes over the tool's connection. The handle, such
		/// as the one DorsavelTool.GetLicenseManager obtains, becomes the receiver of every
		/// selector this object sends.
		/// </summary>
		public DorsavelLicenseManager(DorsavelTool tool, Identifiable handle):base(tool.Sender)
		{
			setIdentifier(handle);
		}
		
		public  virtual DorsavelLicenseFeature CreateUserDefinedFeature(string name, string featureName, int majorVersion, int minorVersion)
		{
			try
			{
				// The four keyword parts of the selector take the four parameters in the order
				// they are appended, so reordering the appendParameter calls would shift each
				// argument into the wrong slot.
				InstanceMethodCall call = createInstanceMethodCall("createUserDefinedLicense:featureName:majorVersion:minorVersion:");
				call.appendParameter(name);
				call.appendParameter(featureName);
				call.appendParameter(majorVersion);
				call.appendParameter(minorVersion);
				
				this.call(call);
				
				return new DorsavelLicenseFeature(this, call.ResultRemoteObject);
			}
			catch (NullHandleException)
			{
				// The two specific catches have to stay ahead of System.Exception, because C#
				// rejects a catch that follows one already covering its type. All three paths end
				// in the null return below.
				logEntry(GetType().FullName + ".CreateUserDefinedFeature(): failed. :(");
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".CreateUserDefinedFeature(): failed -> API Error: " + ex);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".CreateUserDefinedFeature(): failed." );
			}
			
			return null;
		}
		
		public  virtual DorsavelLicenseFeature[] GetAllAvailableFeatures()
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("allLicenses");
				
				this.call(call);
				
				// The reply is a remote collection. It is wrapped, its element handles are
				// fetched, and each handle is wrapped at the same index, so three remote licenses
				// give a three-element array. A zero-length handle array gives an empty result,
				// while null from this method means the call failed.
				OrderedCollection collFeatures = new OrderedCollection(this, call.ResultRemoteObject);
				
				Identifiable[] feats = getRemoteObjectsFromCollection(collFeatures);
				DorsavelLicenseFeature[] features = new DorsavelLicenseFeature[feats.Length];
				
				for(int i = 0 ; i < feats.Length ; i++)
				{
					features[i] = new DorsavelLicenseFeature(this, feats[i]);
				}
				
				return features;

			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetAllAvailableFeatures(): failed. :(");
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".GetAllAvailableFeatures(): failed -> API Error: " + ex);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetAllAvailableFeatures(): failed." );
			}
			
			return null;
		}
		
		public  virtual DorsavelLicenseFeature GetFeatureNamed(string name)
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("licenseNamed:");
				call.appendParameter(name);
				
				this.call(call);
				
				// The returned handle is wrapped without any check here; only an exception raised
				// while calling leads to the null return.
				return new DorsavelLicenseFeature(this, call.ResultRemoteObject);
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".GetFeatureNamed(): failed. :(");
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".GetFeatureNamed(): failed -> API Error: " + ex);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".GetFeatureNamed(): failed." );
			}
			
			return null;
		}
		
		public  virtual bool Heartbeat()
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("heartbeat");
				
				this.call(call);
				
				// False is also what every failed call returns, so callers can't tell a negative
				// remote answer from a lost connection by this value alone.
				return call.ResultBoolean;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".Heartbeat(): failed. :(");
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".Heartbeat(): failed -> API Error: " + ex);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".Heartbeat(): failed." );
			}
			
			return false;
		}
		
		public  virtual bool IsActive()
		{
			try
			{
				InstanceMethodCall call = createInstanceMethodCall("isActive");
				
				this.call(call);
				
				return call.ResultBoolean;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".IsActive(): failed. :(");
			}
			catch (ErrorResultException ex)
			{
				logEntry(GetType().FullName + ".IsActive(): failed -> API Error: " + ex);
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".IsActive(): failed." );
			}
			
			return false;
		}


		public virtual bool WriteToLogFile(string text)
		{
			try
			{
				// Success is judged only by the call finishing without an exception, and no remote
				// result is read. An ErrorResultException has no branch of its own here and lands
				// in the general catch. The text itself is copied into the local failure message.
				InstanceMethodCall call = createInstanceMethodCall("writeToLogfile:");
				call.appendParameter(text);
				
				this.call(call);
				
				return true;
			}
			catch (NullHandleException)
			{
				logEntry(GetType().FullName + ".WriteToLogFile(" + text + "): failed. :(");
			}
			catch (System.Exception)
			{
				logEntry(GetType().FullName + ".WriteToLogFile(" + text + "): failed." );
			}
			
			return false;
		}
		
		object DorsavelLicenseManager_Dispatch.CreateUserDefinedFeature(string name, string featureName, int majorVersion, int minorVersion)
		{
			return CreateUserDefinedFeature(name, featureName, majorVersion, minorVersion);
		}

		object DorsavelLicenseManager_Dispatch.GetAllAvailableFeatures()
		{
			// The array goes through Adapter.ToObject before it reaches COM callers, whereas the
			// single-feature members hand back the wrapper object directly.
			return Adapter.ToObject(GetAllAvailableFeatures());
		}

		object DorsavelLicenseManager_Dispatch.GetFeatureNamed(string name)
		{
			return GetFeatureNamed(name);
		}
	}
}
