/*
 * Exposes a remote toolbox object to COM clients by turning each method into a message to that
 * object. Every public method builds an InstanceMethodCall from a colon-separated selector,
 * appends its arguments in selector order, sends it with call, and then reads a typed result.
 * Exceptions are caught inside each public method, logged with logEntry together with the type
 * name and arguments, and turned into a sentinel: false for bool, null for strings, -1 for counts.
 * The constructor binds the instance to a remote handle, and all later calls go through that
 * binding.
 */
using System;
using System.Runtime.InteropServices;

using de.dorsavel.cebra.socket;
using de.dorsavel.types;

using de.dorsavel.cebra.toolAPI.Common;

using de.dorsavel.cebra.toolAPI.Inca;

namespace de.dorsavel.cebra.toolAPI.Inca
{
  /// <summary>
  /// ClassInterfaceType.None means COM generates no class interface, so clients created through the
  /// ProgId reach the object only through the interfaces it implements, such as
  /// DorsavelCDMToolbox_Dispatch.
  /// </summary>
  [Guid("D1C2BFA3-99DD-41B5-AB6E-D4436FA6629F")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("Inca.DorsavelCDMToolbox")]
  public class DorsavelCDMToolbox:
    DorsavelPackage, DorsavelCDMToolbox_Dispatch
  {
    /// <summary>
    /// The base class receives the tool's Sender, so every message from this instance goes out
    /// through the same channel as the tool that created it; a null tool throws before the base
    /// constructor runs.
    /// </summary>
    public DorsavelCDMToolbox(DorsavelTool tool, Identifiable handle): 
      base(tool.Sender)
    {
      // The handle is stored as this object's identifier, and createInstanceMethodCall builds
      // every later message on this instance, so this must happen before any method is called.
      setIdentifier(handle);
    }
 
    /// <summary>
    /// Sets whether the named destination dataset is active and returns the remote side's boolean
    /// answer rather than plain success.
    /// </summary>
    public bool ActivateDestination(String aCompleteDatasetPath, bool aFlag)
    {
      try
      {
        // The selector has two colons, one for each parameter, and the two appendParameter calls
        // must follow that order: the path fills the first slot and the flag the second.
        InstanceMethodCall mc = createInstanceMethodCall("activateDestinationNamed:setActive:");
        mc.appendParameter(aCompleteDatasetPath);	
        mc.appendParameter(aFlag);
        call(mc);
        // Here a false result is ambiguous: it can be the remote answer or the failure value
        // below.
        return mc.ResultBoolean;
      }
      catch (System.Exception)
      {
        // The log line rebuilds the call with its arguments, for example
        // "...ActivateDestination(ds,True): failed.", so a failure can be traced without a
        // debugger.
        logEntry(this.GetType().FullName + ".ActivateDestination(" + aCompleteDatasetPath + "," + 
          aFlag.ToString() + "): failed.");
      }
      // Reached only after an exception was caught and logged.
      return false;
    }

    /// <summary>
    /// Success in this and the similar methods means only that sending the call and reading the
    /// result raised no exception; the remote object's result is read but does not affect the
    /// returned value.
    /// </summary>
    public bool AddAllLabelsToList()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("addAllLabels");
        call(mc);
        // Reading ResultRemoteObject still sits inside the try, so any exception while it is read
        // also ends in the catch and yields false.
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".AddAllLabelsToList(): failed.");
      }
      return false;
    }

    /// <summary>
    /// Sends the full dataset path as the only argument of a one-slot selector.
    /// </summary>
    public bool AddDestinationDataSet(String aCompleteDatasetPath)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("addDestinationDatasetNamed:");
        mc.appendParameter(aCompleteDatasetPath);	
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".AddDestinationDataSet(" + aCompleteDatasetPath +  
          "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Adds a destination given by file name rather than by dataset path.
    /// </summary>
    public bool AddDestinationFile(String aFileName)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("addDestinationFile:");
        mc.appendParameter(aFileName);			
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".AddDestinationFile(" + aFileName + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// The remote side reads the label names from the given file and adds them to its label list.
    /// </summary>
    public bool AddLabelsFromFileToList(String aFileName)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("addLabelListFromFile:");
        mc.appendParameter(aFileName);								
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".AddLabelsFromFileToList(" + aFileName + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// The whole array goes into one parameter slot. The failure log leaves out the array contents
    /// and names only the method.
    /// </summary>
    public bool AddLabelsToList(String[] aLabelNameList)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("addLabelsNamed:");
        mc.appendParameter(aLabelNameList);																				
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".AddLabelsToList(): failed.");
      }
      return false;
    }

    /// <summary>
    /// The mask string is passed unchanged, so its matching rules are whatever the remote side
    /// applies.
    /// </summary>
    public bool AddLabelsToListUsingMask(String aMask)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("addLabelsByMask:");
        mc.appendParameter(aMask);											
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".AddLabelsToListUsingMask(" + aMask + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Same pattern as the label mask, but it sends the addFunctionsByMask: selector.
    /// </summary>
    public bool AddFunctionsToListUsingMask(String aMask)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("addFunctionsByMask:");
        mc.appendParameter(aMask);											
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".AddFunctionsToListUsingMask(" + aMask + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Takes no arguments, so it acts on whatever source, destinations and label list were set on
    /// the remote object before. The counters and file-name getters below query the same object.
    /// </summary>
    public bool Compare()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("compare");								
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".Compare(): failed.");
      }
      return false;
    }

    /// <summary>
    /// Like Compare, it uses the state already set up and sends no arguments.
    /// </summary>
    public bool Copy()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("copy");							
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".Copy(): failed.");
      }
      return false;
    }

    /// <summary>
    /// Returns the remote boolean, so as with ActivateDestination a false result can be either a
    /// refusal or a caught failure.
    /// </summary>
    public bool ExchangeSourceWithDestination(String aCompleteDatasetPath)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("exchangeSourceWithDestinationNamed:");
        mc.appendParameter(aCompleteDatasetPath);																			
        call(mc);
        return mc.ResultBoolean;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".ExchangeSourceWithDestination(" + aCompleteDatasetPath +
          "): failed.");
      }
      return false;
    }

    /// <summary>
    /// The C# name and the selector differ slightly, so search for the string
    /// getDifferencesFileName when you trace the remote side. Null marks failure.
    /// </summary>
    public String GetDifferenceFileName()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getDifferencesFileName");										
        call(mc);
        // ResultString is returned directly. A null here cannot be told apart from the failure
        // value.
        return mc.ResultString;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetDifferenceFileName(): failed.");
      }
      return null;
    }

    /// <summary>
    /// Same getter pattern: no arguments, string result, null on failure.
    /// </summary>
    public String GetErrorFileName()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getErrorFileName");													
        call(mc);
        return mc.ResultString;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetErrorFileName(): failed.");
      }
      return null;
    }

    public String GetMissingLabelFileName()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getMissingLabelFileName");												
        call(mc);
        return mc.ResultString;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetMissingLabelFileName(): failed.");
      }
      return null;
    }

    public String GetNewLabelFileName()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getNewLabelFileName");																
        call(mc);
        return mc.ResultString;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetNewLabelFileName(): failed.");
      }
      return null;
    }

    /// <summary>
    /// -1 is used on failure because 0 is a valid count. For example, a comparison with no
    /// differences returns 0, while a failed call returns -1.
    /// </summary>
    public int GetNumberOfDiffLabels()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getDifferencesCounter");					
        call(mc);
        return mc.ResultInteger;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetNumberOfDiffLabels(): failed.");
      }
      return -1;
    }

    /// <summary>
    /// Same pattern as the other counters: an integer from the remote side, -1 on failure.
    /// </summary>
    public int GetNumberOfErrors()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getErrorCounter");			
        call(mc);
        return mc.ResultInteger;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetNumberOfErrors(): failed.");
      }
      return -1;
    }

    /// <summary>
    /// Sends getMissingLabelCounter. The -1 failure value keeps a real count of zero distinct from
    /// a failure.
    /// </summary>
    public int GetNumberOfMissingLabels()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getMissingLabelCounter");									
        call(mc);
        return mc.ResultInteger;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetNumberOfMissingLabels(): failed.");
      }
      return -1;
    }

    /// <summary>
    /// Counter getter for new labels. It follows the same -1 convention as its siblings.
    /// </summary>
    public int GetNumberOfNewLabels()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getNewLabelCounter");
        call(mc);
        return mc.ResultInteger;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetNumberOfNewLabels(): failed.");
      }
      return -1;
    }

    /// <summary>
    /// Warning counter. Callers should test for -1 before they use the value as a count.
    /// </summary>
    public int GetNumberOfWarnings()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getWarningCounter");													
        call(mc);
        return mc.ResultInteger;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetNumberOfWarnings(): failed.");
      }
      return -1;
    }

    /// <summary>
    /// Returns the output file name reported by the remote side, or null if the call failed.
    /// </summary>
    public String GetOutputFileName()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getOutputFileName");													
        call(mc);
        return mc.ResultString;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetOutputFileName(): failed.");
      }
      return null;
    }

    /// <summary>
    /// Warning file name getter. Null means the call failed.
    /// </summary>
    public String GetWarningFileName()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("getWarningFileName");															
        call(mc);
        return mc.ResultString;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".GetWarningFileName(): failed.");
      }
      return null;
    }

    /// <summary>
    /// Takes no arguments and reports only whether the call went through.
    /// </summary>
    public bool List()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("list");												
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".List(): failed.");
      }
      return false;
    }

    /// <summary>
    /// Passes the target file name in the single slot of listInDCMFormatFileName:.
    /// </summary>
    public bool ListInDCMFormatToFile(String aFileName)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("listInDCMFormatFileName:");
        mc.appendParameter(aFileName);																		
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".ListInDCMFormatToFile(" + aFileName + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Loads a configuration file on the remote side. Only an exception makes this method report
    /// false.
    /// </summary>
    public bool LoadCDMConfigurationFromFile(String aFileName)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("loadCDMConfigurationFromFile:");
        mc.appendParameter(aFileName);																				
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".LoadCDMConfigurationFromFile(" + aFileName +
          "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Sends loadLabelListFromFile:, which is a different selector from the one
    /// AddLabelsFromFileToList uses.
    /// </summary>
    public bool LoadLabelListFromFile(String aFileName)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("loadLabelListFromFile:");
        mc.appendParameter(aFileName);																			
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".LoadLabelListFromFile(" + aFileName + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// The selector sent is copyFromDCMFile:, with the file name as its only argument; the method
    /// name does not appear in the message.
    /// </summary>
    public bool ReadLabelListFromFile(String aFileName)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("copyFromDCMFile:");
        mc.appendParameter(aFileName);																				
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".ReadLabelListFromFile(" + aFileName + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Sends removeAllDestinations with no arguments. The result reflects only whether the call
    /// raised an exception.
    /// </summary>
    public bool RemoveAllDestinations()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("removeAllDestinations");																
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".RemoveAllDestinations(): failed.");
      }
      return false;
    }

    /// <summary>
    /// Clears the remote label list. The selector is removeAllLabels.
    /// </summary>
    public bool RemoveAllLabelsFromList()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("removeAllLabels");																	
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".RemoveAllLabelsFromList(): failed.");
      }
      return false;
    }

    /// <summary>
    /// The counterpart of AddLabelsToList: one array slot, and a log line without the array
    /// contents.
    /// </summary>
    public bool RemoveLabelsFromList(String[] aLabelNameList)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("removeLabelsNamed:");
        mc.appendParameter(aLabelNameList);																		
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".RemoveLabelsFromList(): failed.");
      }
      return false;
    }

    /// <summary>
    /// Removes labels by mask; the mask is forwarded as it is.
    /// </summary>
    public bool RemoveLabelsFromListUsingMask(String aMask)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("removeLabelsByMask:");
        mc.appendParameter(aMask);																
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".RemoveLabelsFromListUsingMask(" + aMask + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Returns the remote boolean from removeSource, so false can also mean the remote side
    /// declined.
    /// </summary>
    public bool RemoveSource()
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("removeSource");																	
        call(mc);
        return mc.ResultBoolean;
      }
      catch (System.Exception e)
      {
        // Unlike the other methods, this log line appends the caught exception's text after
        // "failed.".
        logEntry(this.GetType().FullName + ".RemoveSource(): failed." + e);
      }
      return false;
    }

    /// <summary>
    /// Counterpart of LoadCDMConfigurationFromFile; it sends the file name to
    /// saveCDMConfigurationToFile:.
    /// </summary>
    public bool SaveCDMConfigurationToFile(String aFileName)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("saveCDMConfigurationToFile:");
        mc.appendParameter(aFileName);																				
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".SaveCDMConfigurationToFile(" + aFileName +
          "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Counterpart of LoadLabelListFromFile; it sends the file name to saveLabelListToFile:.
    /// </summary>
    public bool SaveLabelListToFile(String aFileName)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("saveLabelListToFile:");
        mc.appendParameter(aFileName);																			
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".SaveLabelListToFile(" + aFileName + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Sends setDestinationDatasetNamed:, while AddDestinationDataSet sends
    /// addDestinationDatasetNamed:.
    /// </summary>
    public bool SetDestinationDataSet(String aCompleteDatasetPath)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("setDestinationDatasetNamed:");
        mc.appendParameter(aCompleteDatasetPath);																			
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".SetDestinationDataSet(" + aCompleteDatasetPath +
          "): failed.");
      }
      return false;
    }

    /// <summary>
    /// The format string is forwarded unchanged to setOutputFileFormat:. Its accepted values are
    /// decided by the remote side.
    /// </summary>
    public bool SetOutputFormat(String anOutputFormat)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("setOutputFileFormat:");
        mc.appendParameter(anOutputFormat);																					
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".SetOutputFormat(" + anOutputFormat + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Forwards the path as the only argument of setResultFilePath:.
    /// </summary>
    public bool SetResultFilePath(String aPath)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("setResultFilePath:");
        mc.appendParameter(aPath);	
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".SetResultFilePath(" + aPath + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// The parameter is called aPath, but it is sent as the argument of setResultFilePrefix:.
    /// </summary>
    public bool SetResultFilePrefix(String aPath)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("setResultFilePrefix:");
        mc.appendParameter(aPath);	
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".SetResultFilePrefix(" + aPath + "): failed.");
      }
      return false;
    }


    /// <summary>
    /// Sets the source by dataset path. SetSourceFile below sets it by file name through a
    /// different selector.
    /// </summary>
    public bool SetSourceDataSet(String aCompleteDatasetPath)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("setSourceDatasetNamed:");
        mc.appendParameter(aCompleteDatasetPath);																	
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".SetSourceDataSet(" + aCompleteDatasetPath + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// Sends setSourceFile: with the file name.
    /// </summary>
    public bool SetSourceFile(String aFileName)
    {
      try
      {
        InstanceMethodCall mc = createInstanceMethodCall("setSourceFile:");
        mc.appendParameter(aFileName);															
        call(mc);
        Identifiable h = mc.ResultRemoteObject;
        return true;
      }
      catch (System.Exception)
      {
        logEntry(this.GetType().FullName + ".SetSourceFile(" + aFileName + "): failed.");
      }
      return false;
    }

    /// <summary>
    /// COM clients pass the label list as a loosely typed Object, so this explicit implementation
    /// converts it before it delegates to the typed overload.
    /// </summary>
    bool DorsavelCDMToolbox_Dispatch.AddLabelsToList(Object aLabelNameList)
    {
      // The conversion runs outside the delegated method's try block, so an exception raised here
      // goes to the COM caller and is not logged.
      string[] lnl = Adapter.ToArray1Object<String>(aLabelNameList);
      return AddLabelsToList(lnl);
    }

    /// <summary>
    /// Same conversion-then-delegate path as the dispatch AddLabelsToList, used here for removal.
    /// </summary>
    bool DorsavelCDMToolbox_Dispatch.RemoveLabelsFromList(Object aLabelNameList)
    {
      string[] lnl = Adapter.ToArray1Object<String>(aLabelNameList);
      return RemoveLabelsFromList(lnl);
    }
 }
}
