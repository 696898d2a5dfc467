using System;
using System.Collections;
using System.Runtime.InteropServices;
using de.dorsavel.types;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;

namespace de.dorsavel.cebra.toolAPI.Inca
{
  /**
  * This class Asap2Project represents an asap2 project in an inca workbase.
  */
  [ComVisible(true)]
  [Guid("E1335D0A-9AC0-49C6-BBB4-66D7B3173A52")]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("Inca.Asap2Project")]
  public class Asap2Project : Asap2Item, Asap2Project_Dispatch
  {
    /// <summary>
    /// A project can be created with a database or with a folder as its owner. ReplaceFile always
    /// uses the database form.
    /// </summary>
    public Asap2Project(DataBase db, Identifiable h) : base(db, h) { }
    public Asap2Project(IncaFolder f, Identifiable h) : base(f, h) { }

    /**
    * Adds a folder to the project.
    * @param name The requested name for the new folder
    * @return     The created folder if the operation was successful, nil otherwise.
    */
    public virtual Asap2ProjectFolder AddTopFolder(String name)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("addTopFolderNamed:");
        call.appendParameter( name );
        this.call(call);

        // The new folder is wrapped with this project as owner.
        return new Asap2ProjectFolder(this, call.ResultRemoteObject);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".AddTopFolder(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Returns all existing data sets.
    * @return An array containing all existing data sets
    */
    public virtual DataSet[] AllDataSets()
    {
      try
      {
        InstanceMethodCall call;

        // Returns data set objects, while GetAllDataSets returns labels and GetAllDataSetNames
        // returns paths from different remote selectors. The three lists come from separate remote
        // calls and are not merged here.
        call = createInstanceMethodCall("getAllAPIDataSets");
        this.call(call);

        OrderedCollection objCol;
        objCol = new OrderedCollection(this, call.ResultRemoteObject);
        Identifiable[] obj = getRemoteObjectsFromCollection(objCol);

        DataSet[] ret = new DataSet[obj.Length];
        for ( int i = 0; i < obj.Length; ++i )
        {
          // Each remote object is wrapped with this project as owner, so the result has exactly
          // one entry per remote item, in the same order.
          ret[i] = new DataSet(this, obj[i]);
        }

        return ret;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".AllDataSets(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Gets the Asap2Module of this Asap2Project.
    *
    * @return the opend Asap2Module of null if something failed 
    */
    public virtual Asap2Module Asap2Module()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("asap2Module");
        this.call(call);

        return new Asap2Module(this, call.ResultRemoteObject);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".Asap2Module(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Gets Asap2Module of this Asap2Project for a given DataSet
    *
    * @param dataSet 
    * @return    Asap2Module 
    */
    public virtual Asap2Module Asap2ModuleForDataSet(DataSet dataSet)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("asap2ModuleForDataSet:");
        // The data set travels as a remote parameter, so it has to refer to an object known to the
        // same remote session.
        call.appendParameter( dataSet );
        this.call(call);

        return new Asap2Module(this, call.ResultRemoteObject);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".Asap2Module(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Copy a dataset.
    * @param aDataSetName The name of the data set to copy
    * @return             The label of the new DataSet (that is the a valid DataSet name)
    */
    public virtual string CopyDataSetNamed(String aDataSetName)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("copyDataSetNamed:");
        call.appendParameter( aDataSetName );
        this.call(call);

        // The copy's label is produced by the remote side and can differ from aDataSetName. Null
        // means the call failed.
        return call.ResultString;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".CopyDataSetNamed(" + aDataSetName + "): failed -> APIError: " + e);
      }

      return null;
    }

    /**
    * Returns a dataset by its name.
    * @param folderPathName Path name of the data set
    * @return               The data set with the specified name or undefined if there is no such data set
    */
    public virtual DataSet DataSetForName(String folderPathName)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getDataSetNamed:");
        call.appendParameter( folderPathName );
        this.call(call);

        // The result is wrapped without checking the remote object first.
        return new DataSet(this, call.ResultRemoteObject);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".DataSetForName(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Deletes a dataset.
    * @param   aDataSetName The data set name
    * @return  True if the dataset has been removed otherwise it returns false
    */
    public virtual bool DeleteDataSetNamed(String aDataSetName)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("deleteDataSetNamed:");
        call.appendParameter( aDataSetName );
        this.call(call);

        // False means either that the remote side declined the deletion or that the call failed
        // and was logged. Callers cannot tell the two apart from the return value.
        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".DeleteDataSetNamed(" + aDataSetName + "): failed -> APIError: " + e);
      }

      return false;
    }

    public virtual String[] GetAllDataSets()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getAllDataSetLabels");
        this.call(call);

        OrderedCollection objCol;
        objCol = new OrderedCollection(this, call.ResultRemoteObject);
        // Strings are read from the remote collection in its own order. A failure anywhere yields
        // null rather than a partial array.
        return getStringsFromCollection(objCol);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetAllDataSets(): failed -> API Error: " + e);
      }

      return null;
    }

    public virtual String[] GetAllReadOnlyDataSets()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getAllReadOnlyDataSetLabels");
        this.call(call);

        OrderedCollection objCol;
        objCol = new OrderedCollection(this, call.ResultRemoteObject);
        return getStringsFromCollection(objCol);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetAllReadOnlyDataSets(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Returns all data set names
    * @return An array containing all data set names
    */
    public virtual String[] GetAllDataSetNames()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getAllAPIDataSetPaths");
        this.call(call);

        OrderedCollection objCol;
        objCol = new OrderedCollection(this, call.ResultRemoteObject);
        return getStringsFromCollection(objCol);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetAllDataSetNames(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Returns all asap2 project folders.
    * 
    * @return An array containing all asap2 project folders
    */
    public virtual Asap2ProjectFolder[] GetAllTopFolders()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getAllTopFolders");
        this.call(call);

        OrderedCollection objCol;
        objCol = new OrderedCollection(this, call.ResultRemoteObject);
        Identifiable[] obj = getRemoteObjectsFromCollection(objCol);

        // The capacity of 10 is only a starting size; the list grows as needed.
        ArrayList al = ArrayList.Synchronized(new ArrayList(10));
        for ( int i = 0; i < obj.Length; ++i )
        {
          // identifyComponent returns null for unknown types and on failure, so those entries are
          // skipped. The returned array can therefore be shorter than the remote collection, and
          // it is empty when nothing matches.
          DataBaseItem component = identifyComponent(obj[i]);
          if (component != null && component.IsAsap2ProjectFolder())
          {
            al.Add(component);
          }
        }

        // CopyTo into the typed array throws InvalidCastException if any collected item is not an
        // Asap2ProjectFolder. The catch below then logs it and the whole call returns null instead
        // of a partial array.
        Asap2ProjectFolder[] ret = new Asap2ProjectFolder[al.Count];
        al.CopyTo(ret);
        return ret;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetAllTopFolders(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Returns all names of the workbases, this project is assigned to  (Can be more than one for shared projects).
    * @return An array containing the names of the workbases
    */
    public virtual String[] GetAllWorkbases()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getAllWorkbases");
        this.call(call);

        OrderedCollection objCol;
        objCol = new OrderedCollection(this, call.ResultRemoteObject);
        return getStringsFromCollection(objCol);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetAllWorkbases(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Return all key variable list names of this A2L description. (ASAP 1.61)
    * @return An array containing all key variable list names
    */
    public virtual String[] GetAvailableKeyVariablesListNames()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getAvailableKeyVariablesListNames");
        this.call(call);

        OrderedCollection objCol;
        objCol = new OrderedCollection(this, call.ResultRemoteObject);
        return getStringsFromCollection(objCol);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetAvailableKeyVariablesListNames(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Gets status of a key variables list, active or not active
    * @param aKeyVaiablesListName Key Variable List Name
    * @return SW_ON: if this key variable list ison, SW_OFF: if not on
    * @since 2.3
    */
    public virtual String GetStatusOfKeyVariablesListNamed(String aKeyVaiablesListName)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getStatusOfKeyVariablesListNamed:");
        call.appendParameter( aKeyVaiablesListName );
        this.call(call);

        return call.ResultString;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetStatusOfKeyVariablesListNamed(): failed. -> APIError: " + e);
      }

      return null;
    }

    /**
    * Sets status of a key variables list, active or not active
    * @param aKeyVaiablesListName Key Variable List Name
    * @param aPropertyId SW_ON: switch this key variable list on, SW_OFF: switch it off
    * @return True when opration successful
    * @since 2.3
    */
    public virtual bool SetStatusOfKeyVariablesListNamed(String aKeyVaiablesListName, String aPropertyId)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("setStatusOfKeyVariablesListNamed:toValue:");
        call.appendParameter( aKeyVaiablesListName );
        call.appendParameter( aPropertyId );
        this.call(call);

        // aPropertyId is sent unchanged, so it must be a value the remote side accepts, such as
        // SW_ON or SW_OFF. As elsewhere, false covers both a refusal and a failed call.
        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetStatusOfKeyVariablesListNamed(): failed. -> APIError: " + e);
      }

      return false;
    }

    /**
    * Creates a key variables list and optionally imports a lab file (ETK1.9.2 extension)
    * @param aKeyVariablesListName Key Variable List Name
    * @param aLabFileName Lab File Name
    * @return TRUE if operation was successfull
    */
    public virtual bool CreateKeyVariablesList(String aKeyVariablesListName, String aLabFileName)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("createKeyVariablesList:labFile:");
        call.appendParameter( aKeyVariablesListName );
        call.appendParameter( aLabFileName );
        this.call(call);

        // Both names are forwarded unchanged.
        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".CreateKeyVariablesList(): failed. -> APIError: " + e);
      }

      return false;
    }

    /**
    * Imports a lab file to a key variables list  (ETK1.9.2 extension)
    * @param aKeyVariablesListName Key Variable List Name
    * @param aLabFileName Lab File Name
    * @return TRUE if operation was successfull
    */
    public virtual bool ImportLabFileToKeyVariablesList(String aKeyVariablesListName, String aLabFileName)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("importLabFileToKeyVariablesList:labFile:");
        call.appendParameter( aKeyVariablesListName );
        call.appendParameter( aLabFileName );
        this.call(call);

        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".ImportLabFileToKeyVariablesList(): failed. -> APIError: " + e);
      }

      return false;
    }

    /**
    * Returns the label of the master dataset as String. If the master data set exists, it is a valid dataset name.
    * @return The label of the master dataset as String
    */
    public virtual String GetMasterDataSet()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getMasterDataSetLabel");
        this.call(call);

        return call.ResultString;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetMasterDataSet(): failed -> API Error: " + e);
      }

      // On failure this returns an empty string, unlike the null returned by the other string
      // getters. Callers comparing against null will not detect a failed call here.
      return "";
    }

    /**
    * Returns all names of the ifdata, values that are supported by this system.
    * @return An array containing the names of the supported ifdata values
    */
    public virtual String[] GetSupportedIfdataList()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getSupportedIfdataList");
        this.call(call);

        OrderedCollection objCol;
        objCol = new OrderedCollection(this, call.ResultRemoteObject);
        return getStringsFromCollection(objCol);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetSupportedIfdataList(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Returns a folder with the specified name.
    * @param name The Name of the project folder, that should be searched in this project.
    * @return     The project folder with the specified name
    */
    public virtual Asap2ProjectFolder GetTopFolderNamed(String name)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getTopFolder:");
        call.appendParameter( name );
        this.call(call);

        return new Asap2ProjectFolder(this, call.ResultRemoteObject);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".GetAllTopFolders(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Returns the corresponding database item for a remote object.
    * @param obj                  The requested remote object
    * @return                     The corresponding item if this system supports the type of obj, nil otherwise
    */
    public virtual DataBaseItem identifyComponent(Identifiable obj)
    {
      // A null argument returns null without any remote call, the same result as an unrecognised
      // type.
      if (obj == null)
        return null;

      try
      {
        // The DataSet test comes before the Folder test, so an object that passes both is wrapped
        // as a DataSet. Reordering these checks changes which wrapper callers get.
        if (isXXX(obj, "DataSet"))
        {
          return new DataSet(this, obj);
        }

        if (isXXX(obj, "Folder"))
        {
          return new Asap2ProjectFolder(this, obj);
        }
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".identifyComponent(): failed -> APIError: " + e);
      }

      return null;
    }

    /**
    * @see de.dorsavel.cebra.toolAPI.Common.DataBaseItem#isAsap2Project
    * @see de.dorsavel.cebra.toolAPI.Common.DataBaseItem#isProject
    */
    public override bool IsAsap2Project()
    {
      // A fixed type answer with no remote call. IsProject below answers true as well.
      return true;
    }

    /**
    * @see de.dorsavel.cebra.toolAPI.Common.DataBaseItem#isProject
    */
    public override bool IsProject()
    {
      return true;
    }

    /**
    * Returns the dataset, which is the master.
    * If there isn't any master dataset yet, a dataset is declared as master and returned.
    * @return The master dataset
    */
    public virtual DataSet MasterDataSet()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("getMasterDataSet");
        this.call(call);

        return new DataSet(this, call.ResultRemoteObject);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".MasterDataSet(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Reads a hex file as raw data (byte by byte) and converts it into a data set with user defined address and memory size offset.
    * parentFolder == (Asap2project | Asap2ProjectFolder) 
    * @param   pathName        path name of the hex file
    * @param   parentFolder    project folder where to save the converted hex file
    * @param   dataSetName     data set name
    * @return  The created data set, or null if the conversion failed
    */
    public virtual DataSet ReadHexFile(String pathName, de.dorsavel.cebra.toolAPI.Common.Folder parentFolder, String dataSetName)
    {
      try
      {
        InstanceMethodCall call;

        // The three parameters must be appended in the order of the selector's keywords: path,
        // folder, then data set name. The remote side matches them by position.
        call = createInstanceMethodCall("readHexFile:toProjectFolder:dataSetName:");
        call.appendParameter( pathName );
        call.appendParameter( parentFolder );
        call.appendParameter( dataSetName );
        this.call(call);

        return new DataSet(this, call.ResultRemoteObject);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".AllDataSets(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Replaces the file this Project is associated with.
    * 
    * @param aFileName
    *            the name of the file that should replace the current one
    * @return a replacement for this project, if the operation succeeds, null
    *         otherwise
    */
    public virtual Asap2Project ReplaceFile(String aFileName)
    {
      try
      {
        InstanceMethodCall call = createInstanceMethodCall("replaceFile:");
        call.appendParameter( aFileName );
        this.call(call);

        Identifiable obj = call.ResultRemoteObject;
        // A result that is not an Asap2Project is passed to removeObject before null is returned,
        // so the remote reference is not left behind. A matching result is wrapped as a new
        // project on GetDataBase() rather than on a folder, and this instance is not updated.
        if (isXXX(obj, "Asap2Project"))
        {
          return new Asap2Project(GetDataBase(), obj);
        }

        removeObject(obj);
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".ReplaceFile(): failed -> API Error: " + e);
      }

      return null;
    }

    /**
    * Removes a top level folder with the specified name.
    * @param name The top level folder to be removed.
    * @return     True if the operation was successfull; flase otherwise.
    */
    public virtual bool RemoveTopFolder(String name)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("deleteTopFolderNamed:");
        call.appendParameter( name );
        this.call(call);

        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".RemoveTopFolder(): failed -> API Error: " + e);
      }

      return false;
    }

    /**
    * Writes this a2l files to file
    * 
    * @param anA2lFileName
    *            name of a2l file
    * @return true, if a2l file is created
    * @since INCA V3.1R2 SP2
    */
    public virtual bool WriteAsap2ToFile(String anA2lFileName)
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("writeAsap2ToFile:");
        call.appendParameter( anA2lFileName );
        this.call(call);
        // True is returned only when the remote side reports the file as written. A failed call is
        // logged and also yields false.
        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".WriteAsap2ToFile(): failed -> API Error: " + e);
      }

      return false;
    }

    public virtual bool IsTypeEcuDescription()
    {
      try
      {
        InstanceMethodCall call;

        // Each IsType… method asks the remote side separately. A failed call answers false, which
        // is indistinguishable from "not this type".
        call = createInstanceMethodCall("isTypeEcuDescription");
        this.call(call);
        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".IsTypeEcuDescription(): failed -> API Error: " + e);
      }

      return false;
    }

    public virtual bool IsTypeCanMonitoring()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("isTypeCanMonitoring");
        this.call(call);
        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".IsTypeCanMonitoring(): failed -> API Error: " + e);
      }

      return false;
    }

    public virtual bool IsTypeFlexRayMonitoring()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("isTypeFlexRayMonitoring");
        this.call(call);
        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".IsTypeFlexRayMonitoring(): failed -> API Error: " + e);
      }

      return false;
    }

    public virtual bool IsTypeLinMonitoring()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("isTypeLinMonitoring");
        this.call(call);
        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".IsTypeLinMonitoring(): failed -> API Error: " + e);
      }

      return false;
    }

    public virtual bool IsTypeJ1939Monitoring()
    {
      try
      {
        InstanceMethodCall call;

        call = createInstanceMethodCall("isTypeJ1939Monitoring");
        this.call(call);
        return call.ResultBoolean;
      }
      catch (Exception e)
      {
        logEntry(GetType().FullName + ".IsTypeJ1939Monitoring(): failed -> API Error: " + e);
      }

      return false;
    }

    object Asap2Project_Dispatch.AddTopFolder(String name)
    {
      return AddTopFolder(name);
    }
    object Asap2Project_Dispatch.AllDataSets()
    {
      // The typed array is passed through Adapter.ToObject so COM clients receive an array they
      // can marshal. A null result from a failed call is handed to the same conversion.
      return Adapter.ToObject(AllDataSets());
    }
    object Asap2Project_Dispatch.Asap2Module()
    {
      return Asap2Module();
    }
    object Asap2Project_Dispatch.Asap2ModuleForDataSet(Object dispatch_dataSet)
    {
      // A COM argument of another type makes this cast throw InvalidCastException here, outside
      // the typed method's try block, so it is neither logged nor turned into null. A null
      // argument passes the cast and is forwarded as null.
      var dataSet = (DataSet)dispatch_dataSet;
      return Asap2ModuleForDataSet(dataSet);
    }
    object Asap2Project_Dispatch.DataSetForName(String folderPathName)
    {
      return DataSetForName(folderPathName);
    }
    object Asap2Project_Dispatch.GetAllDataSets()
    {
      return Adapter.ToObject(GetAllDataSets());
    }
    object Asap2Project_Dispatch.GetAllReadOnlyDataSets()
    {
      return Adapter.ToObject(GetAllReadOnlyDataSets());
    }
    object Asap2Project_Dispatch.GetAllDataSetNames()
    {
      return Adapter.ToObject(GetAllDataSetNames());
    }
    object Asap2Project_Dispatch.GetAllTopFolders()
    {
      return Adapter.ToObject(GetAllTopFolders());
    }
    object Asap2Project_Dispatch.GetAllWorkbases()
    {
      return Adapter.ToObject(GetAllWorkbases());
    }
    object Asap2Project_Dispatch.GetAvailableKeyVariablesListNames()
    {
      return Adapter.ToObject(GetAvailableKeyVariablesListNames());
    }
    object Asap2Project_Dispatch.GetSupportedIfdataList()
    {
      return Adapter.ToObject(GetSupportedIfdataList());
    }
    object Asap2Project_Dispatch.GetTopFolderNamed(String name)
    {
      return GetTopFolderNamed(name);
    }
    object Asap2Project_Dispatch.MasterDataSet()
    {
      return MasterDataSet();
    }
    object Asap2Project_Dispatch.ReadHexFile(String pathName, object dispatch_parentFolder, String dataSetName)
    {
      // As with the other dispatch casts, a wrong argument type throws out of this member before
      // ReadHexFile's own error handling runs.
      var parentFolder = (de.dorsavel.cebra.toolAPI.Common.Folder)dispatch_parentFolder;
      return ReadHexFile(pathName, parentFolder, dataSetName);
    }
    object Asap2Project_Dispatch.ReplaceFile(String aFileName)
    {
      return ReplaceFile(aFileName);
    }
    bool Asap2Project_Dispatch.AddTextSegment(string textSegment, Object views)
    {
      // COM hands the views over as an untyped array. Adapter converts it into a string array
      // before the typed call.
      var viewsNative = Adapter.ToArray1Object<string>(views);
      return AddTextSegment(textSegment, viewsNative);
    }
    object Asap2Project_Dispatch.Edit()
    {
      return Edit();
    }
    object Asap2Project_Dispatch.EditInFront()
    {
      return EditInFront();
    }
    object Asap2Project_Dispatch.GetTextSegments()
    {
      return Adapter.ToObject(GetTextSegments());
    }
    object Asap2Project_Dispatch.GetViewsForTextSegment(string textSegment)
    {
      return Adapter.ToObject(GetViewsForTextSegment(textSegment));
    }
    object Asap2Project_Dispatch.Copy(string name)
    {
      return Copy(name);
    }
    object Asap2Project_Dispatch.CopyToFolder(String name, Object dispatch_folder)
    {
      var folder = (de.dorsavel.cebra.toolAPI.Common.Folder)dispatch_folder;
      return CopyToFolder(name, folder);
    }
    object Asap2Project_Dispatch.GetAllReferecedDataBaseItems()
    {
      return Adapter.ToObject(GetAllReferecedDataBaseItems());
    }
    object Asap2Project_Dispatch.GetParentFolder()
    {
      return GetParentFolder();
    }
    /// <summary>
    /// COM clients calling GetType receive the component type string from GetComponentType, not the
    /// CLR Type. The explicit implementation keeps object.GetType untouched for .NET callers.
    /// </summary>
    string Asap2Project_Dispatch.GetType()
    {
      return GetComponentType();
    }
    bool Asap2Project_Dispatch.Move(object dispatch_folder)
    {
      var folder = (de.dorsavel.cebra.toolAPI.Common.Folder)dispatch_folder;
      return Move(folder);
    }

    object Asap2Project_Dispatch.GetDataBase() => GetDataBase();
  }
}
