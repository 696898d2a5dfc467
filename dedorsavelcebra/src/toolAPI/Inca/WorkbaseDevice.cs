/*
 * Gives .NET and COM callers access to a remote workbase device by turning each method into a
 * named remote request. Every operation builds an InstanceMethodCall from a selector string and
 * appends its arguments in the order the selector's colon-terminated keywords list them. It then
 * sends the request through the inherited call helper and reads one typed result from the same
 * call object: boolean, integer, string, signed bytes or a remote collection. Any exception is
 * caught, logged with the runtime type name, and replaced by a fixed fallback value, so a failed
 * call can look like a real answer. The QuickStart methods chain precondition checks that are
 * themselves remote requests, and the explicit WorkbaseDevice_Dispatch members at the end adapt
 * COM argument types (int, uint, object) to the typed methods.
 */
using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
    //--------------------------------------------------------------------------------
    // Guid - GUID of the class
    // ClassInterface - should be set to None so that class does not provide default 
    // "automation" interface
    // ProgId - the name by which the class is recognized by clients
    // ComVisible(true) Sichtbar machen für COM
    [Guid("E8A02B8F-9754-417A-8DAA-3C06C871E429"), ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("Inca.WorkbaseDevice")]
    public class WorkbaseDevice 
        : ExperimentDevice, WorkbaseDevice_Dispatch
    {
        /// <summary>
        /// Both constructors only hand their arguments to ExperimentDevice; this class declares no
        /// fields, so every method below works purely through the inherited helpers
        /// createInstanceMethodCall, call, logEntry and the collection readers.
        /// </summary>
        public WorkbaseDevice(ClientSender sender, Identifiable h) : base(sender, h){}
        /// <summary>
        /// Second form passes the Experiment t to the base in place of a ClientSender; the handle h
        /// is forwarded the same way in both forms.
        /// </summary>
        public WorkbaseDevice(Experiment t, Identifiable h) : base(t, h){}

        //-----------Miscellaneous 
		
		public virtual bool CheckCodePageConform()
		{
		    // This is the shape used by every parameterless boolean query. The selector has no
		    // colon, so nothing is appended, and ResultBoolean is read from the call object after
		    // base.call returns. Any exception thrown while sending or while reading the result
		    // ends in the catch, and the method returns false. A false result can therefore mean
		    // either a remote "no" or a failed call, and only the log tells them apart.
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("checkCodePageConform");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                // GetType() yields the runtime type, so a subclass instance logs under its own
                // full name rather than WorkbaseDevice; the exception text is appended through
                // string concatenation, which calls its ToString.
                this.logEntry(this.GetType().FullName + ".CheckCodePageConform(): failed. -> APIError: " + e);
		    }
			return false;
		}
        
        public virtual bool DoChecksumCalculation()
		{
		    try
		    {
                // Same request shape as CheckCodePageConform with the doChecksumCalculation
                // selector; the returned boolean is whatever the remote side reports, and false on
                // any exception.
                InstanceMethodCall call = createInstanceMethodCall("doChecksumCalculation");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".DoChecksumCalculation(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool CheckDataPagesConform()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("checkDataPagesConform");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".CheckDataPagesConform(): failed. -> APIError: " + e);
		    }
			return false;
		}
        
        public virtual bool IsCalibrationPossible()
		{
		    try
		    {
                // Another parameterless boolean query; false is both the remote negative answer
                // and the failure value.
                InstanceMethodCall call = createInstanceMethodCall("isCalibrationPossible");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".IsCalibrationPossible(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool IsTargetEcuOff()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("isTargetEcuOff");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".IsTargetEcuOff(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool CanSwitchMemoryPage()
		{
		    try
		    {
                // Same pattern; a false here does not show whether the remote side said no or the
                // request failed.
                InstanceMethodCall call = createInstanceMethodCall("canSwitchMemoryPage");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".CanSwitchMemoryPage(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool CopyBinaryToFile(string aPathAndFileName)
		{
		    try
		    {
                // Throughout this class, each colon in a selector matches one appendParameter
                // call, in order. This selector has one colon and takes the one path string.
                // Adding an argument means changing both the selector and the append sequence
                // together.
                InstanceMethodCall call = createInstanceMethodCall("copyBinaryToFile:");
                call.appendParameter(aPathAndFileName);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                // The path is written into the log text as given; a null path concatenates as
                // empty text.
                this.logEntry(this.GetType().FullName + ".CopyBinaryToFile(" + aPathAndFileName + "): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool CopyReferencePageToWorkingPage()
		{
		    try
		    {
                // Parameterless copy request; the remote boolean reports the outcome, and false
                // also covers exceptions.
                InstanceMethodCall call = createInstanceMethodCall("copyReferencePageToWorkingPage");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".CopyReferencePageToWorkingPage(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool CopyReferencePageToETKFlash()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("copyReferencePageToETKFlash");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".CopyReferencePageToETKFlash(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool CopyWorkingPageToETKFlash()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("copyWorkingPageToETKFlash");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".CopyWorkingPageToETKFlash(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool CopyReferencePageToFlash(bool flagForDataOnly)
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("copyReferencePageToFlash:");
                // The boolean flag is appended as a single parameter, matching the one colon in
                // copyReferencePageToFlash:.
                call.appendParameter(flagForDataOnly);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".CopyReferencePageToFlash(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool CopyWorkingPageToFlash(bool flagForDataOnly)
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("copyWorkingPageToFlash:");
                // Same as CopyReferencePageToFlash but with the working-page selector; the flag is
                // forwarded unchanged.
                call.appendParameter(flagForDataOnly);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".CopyWorkingPageToFlash(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool CreateHexFileForReferencePageAndCode(string fileName)
		{
		    try
		    {
                // The selector name (fileoutReferencePage:) differs from the method name; the file
                // name is the only argument and is passed as given.
                InstanceMethodCall call = createInstanceMethodCall("fileoutReferencePage:");
                call.appendParameter(fileName);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".CreateHexFileForReferencePageAndCode(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool CreateHexFileForWorkPageAndCode(string fileName)
		{
		    try
		    {
                // Working-page counterpart of CreateHexFileForReferencePageAndCode, using the
                // fileoutWorkingPage: selector.
                InstanceMethodCall call = createInstanceMethodCall("fileoutWorkingPage:");
                call.appendParameter(fileName);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".CreateHexFileForWorkPageAndCode(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool DisableDownloadDifferencesAfterIgnitionOffOn()
		{
		    try
		    {
                // Disable shares the enableDownloadDifferencesAfterIgnitionOffOn: selector with
                // EnableDownloadDifferencesAfterIgnitionOffOn and differs only in appending false;
                // the Enable method appends true. Changing the selector here therefore affects
                // both methods.
                InstanceMethodCall call = createInstanceMethodCall("enableDownloadDifferencesAfterIgnitionOffOn:");
                call.appendParameter(false);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".DisableDownloadDifferencesAfterIgnitionOffOn(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool DownloadDifferences()
		{
		    try
		    {
                // Parameterless download request; returns the remote boolean, or false after
                // logging.
                InstanceMethodCall call = createInstanceMethodCall("downloadDifferences");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".DownloadDifferences(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool DownloadPage(string name)
		{
		    try
		    {
                // The page name is sent as the only argument; the log entry below writes "..." in
                // place of the name.
                InstanceMethodCall call = createInstanceMethodCall("downloadPage:");
                call.appendParameter(name);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".DownloadPage(...): failed. -> APIError: " + e);
		    }
			return false;
        }


		public virtual bool DownloadReferencePage()
		{
		    try
		    {
                // Reference-page download without code; the AndCode variant below uses its own
                // selector.
                InstanceMethodCall call = createInstanceMethodCall("downloadReferencePage");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".DownloadReferencePage(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool DownloadReferencePageAndCode()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("downloadReferencePageAndCode");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".DownloadReferencePageAndCode(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool DownloadWorkbase()
		{
		    try
		    {
                // Whole-workbase download; same fallback of false on exception.
                InstanceMethodCall call = createInstanceMethodCall("downloadWorkbase");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".DownloadWorkbase(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool DownloadWorkPage()
		{
		    try
		    {
                // Work-page download; pairs with DownloadWorkPageAndCode, which uses a separate
                // selector.
                InstanceMethodCall call = createInstanceMethodCall("downloadWorkPage");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".DownloadWorkPage(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool DownloadWorkPageAndCode()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("downloadWorkPageAndCode");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".DownloadWorkPageAndCode(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool EnableDownloadDifferencesAfterIgnitionOffOn()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("enableDownloadDifferencesAfterIgnitionOffOn:");
                // True is the only difference from DisableDownloadDifferencesAfterIgnitionOffOn,
                // which sends false under the same selector.
                call.appendParameter(true);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".EnableDownloadDifferencesAfterIgnitionOffOn(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool FlashHexFileWithControlFlow(string fileName, string controlFlow)
		{
		    try
		    {
                // The file name is appended before the control flow, matching the keyword order of
                // flashFile:controlFlow:. Swapping the two appends would send each string under
                // the wrong keyword.
                InstanceMethodCall call = createInstanceMethodCall("flashFile:controlFlow:");
                call.appendParameter(fileName);
                call.appendParameter(controlFlow);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".FlashHexFileWithControlFlow(): failed. -> APIError: " + e);
		    }
			return false;
        }


		public virtual bool FlashHexFileWithControlFlowOnFlashPort(string fileName, string controlFlow, string flashPort)
		{
		    try
		    {
                // Extends the two-argument flash request with a third keyword. The append order
                // (file, control flow, flash port) must stay aligned with
                // flashFile:controlFlow:flashPort:.
                InstanceMethodCall call = createInstanceMethodCall("flashFile:controlFlow:flashPort:");
                call.appendParameter(fileName);
                call.appendParameter(controlFlow);
                call.appendParameter(flashPort);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".FlashHexFileWithControlFlowOnFlashPort(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual string[] GetAllPageNames()
		{
		    try
		    {
                // The remote answer is a reference to a remote collection, not the names
                // themselves. Wrapping it in an OrderedCollection bound to this device lets
                // getStringsFromCollection read its elements as strings.
                InstanceMethodCall call = createInstanceMethodCall("getAllPageNames");
                base.call(call);
                OrderedCollection @result = new OrderedCollection(this,
                                                              call.ResultRemoteObject);
                return this.getStringsFromCollection(@result);
		    }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".GetAllPageNames(): failed. -> APIError: " + e);
		    }
			// Null, not an empty array, is the failure value here; the COM wrapper further down
			// passes this result straight to Adapter.ToObject.
			return null;
        }

		public virtual string GetBinaryFileName()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("getBinaryFileName");
                base.call(call);
                return call.ResultString;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".GetBinaryFileName(): failed. -> APIError: " + e);
		    }
			return null;
        }

		public virtual int GetCodeCheckStatus()
		{
            try
            {
                // Integer query; the status number comes from ResultInteger unchanged.
                InstanceMethodCall call = createInstanceMethodCall("getCodeCheckStatus");
                base.call(call);
                return call.ResultInteger;
            }
            catch (Exception e)
            {
                this.logEntry(this.GetType().FullName + ".GetCodeCheckStatus(): failed. -> APIError: " + e);
            }
			// -1 is the failure value, so a caller cannot tell a logged failure from a remote
			// status that happens to be -1.
			return -1;
        }

		public virtual long[][] GetDataAddressRanges()
		{
            try
            {
                InstanceMethodCall call = createInstanceMethodCall("getDataAddressRanges");
                base.call(call);
                // The top-level result is a collection whose elements are themselves remote
                // collections. getRemoteObjectsFromCollection turns the outer one into handles,
                // and each handle becomes one row of the jagged result.
                Identifiable[] returnObjects = getRemoteObjectsFromCollection(new OrderedCollection(this,
                                                                          call.ResultRemoteObject));
                // The array is sized to the number of inner collections, so an empty outer
                // collection yields an empty array, not null.
                long[][] result = new long[returnObjects.Length][];
                for (int idx = 0; idx < returnObjects.Length; idx++)
                {
                    // Each row is first read as 64-bit values. A null from getLongFromCollection
                    // is taken to mean the elements are not longs, and the row is then re-read as
                    // ints and widened.
                    result[idx] = getLongFromCollection(new OrderedCollection(this, returnObjects[idx]));
                    if (result[idx] == null)
                    {
                        // Widening keeps the sign. For example, an int row {4096, 8191} becomes
                        // the longs {4096, 8191}, and an int -1 becomes the long -1, not
                        // 4294967295.
                        int[] buffer = getIntegerFromCollection(new OrderedCollection(this, returnObjects[idx]));
                        result[idx] = new long[buffer.Length];
                        for (int x = 0; x < buffer.Length; x ++)
                        {
                            result[idx][x] = buffer[x];
                        }
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                this.logEntry(this.GetType().FullName + ".GetDataAddressRanges(): failed -> APIError: " + e);
            }
			// Null is returned only when an exception was caught; a partial result is never
			// returned, because the exception skips the return inside the try.
			return null;
		}

        /// <summary>
        /// Same shape as GetDataAddressRanges, but each range is read as strings; a range that
        /// comes as integers is written in hex. Null is returned only on failure.
        /// </summary>
        public virtual string [][] GetDataAddressRangesAsHexString()
		{
            try
            {
                // Mirrors GetDataAddressRanges, except that each row is read as strings first and
                // the integer fallback is formatted instead of widened.
                InstanceMethodCall call = createInstanceMethodCall("getDataAddressRangesAsHexString");
                base.call(call);
                Identifiable[] returnObjects = getRemoteObjectsFromCollection(new OrderedCollection(this,
                                                                          call.ResultRemoteObject));
                string[][] result = new string[returnObjects.Length][];
                for (int idx = 0; idx < returnObjects.Length; idx++)
                {
                    result[idx] = getStringsFromCollection(new OrderedCollection(this, returnObjects[idx]));
                    if (result[idx] == null)
                    {
                        int[] buffer = getIntegerFromCollection(new OrderedCollection(this, returnObjects[idx]));
                        result[idx] = new string[buffer.Length];
                        for (int x = 0; x < buffer.Length; x++)
                        {
                            // Format "X" gives uppercase hexadecimal with no prefix or padding.
                            // For example, 4096 becomes "1000" and 255 becomes "FF". A negative
                            // int prints its 32-bit two's complement, so -1 becomes "FFFFFFFF".
                            result[idx][x] = buffer[x].ToString("X");
                        }
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                this.logEntry(this.GetType().FullName + ".GetDataAddressRangesAsHexString(): failed -> APIError: " + e);
            }
            return null;
        }

		public virtual string GetDescriptionFileName()
		{
		    try
		    {
                // Plain string query; null is both the failure value and whatever null the remote
                // side may return.
                InstanceMethodCall call = createInstanceMethodCall("getDescriptionFileName");
                base.call(call);
                return call.ResultString;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".GetDescriptionFileName(): failed. -> APIError: " + e);
		    }
			return null;
        }

		public virtual string GetEPKfromASAP2()
		{
		    try
		    {
                // Unlike the other string getters, the three EPK getters return the text "not
                // available" on failure instead of null, so a null check will not detect a failed
                // call.
                InstanceMethodCall call = createInstanceMethodCall("getEPKfromASAP2");
                base.call(call);
                return call.ResultString;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".GetEPKfromASAP2(): failed. -> APIError: " + e);
		    }
			return "not available";
        }

		public virtual string GetEPKfromDS()
		{
		    try
		    {
                // Same fallback text as GetEPKfromASAP2; only the selector differs.
                InstanceMethodCall call = createInstanceMethodCall("getEPKfromDS");
                base.call(call);
                return call.ResultString;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".GetEPKfromDS(): failed. -> APIError: " + e);
		    }
			return "not available";
        }

		public virtual string GetEPKfromECU()
		{
		    try
		    {
                // Third EPK source with the same "not available" fallback.
                InstanceMethodCall call = createInstanceMethodCall("getEPKfromECU");
                base.call(call);
                return call.ResultString;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".GetEPKfromECU(): failed. -> APIError: " + e);
		    }
			return "not available";
        }

		public virtual long[][] GetExRAMAddressRanges()
		{
            try
            {
                // Same two-level read as GetDataAddressRanges under a different selector: each row
                // is read as longs first, then as ints widened to long if that read gives null.
                InstanceMethodCall call = createInstanceMethodCall("getExRAMAddressRanges");
                base.call(call);
                Identifiable[] returnObjects = getRemoteObjectsFromCollection(new OrderedCollection(this,
                                                                          call.ResultRemoteObject));
                long[][] result = new long[returnObjects.Length][];
                for (int idx = 0; idx < returnObjects.Length; idx++)
                {
                    // As in GetDataAddressRanges, a null row triggers the int re-read; the two
                    // methods keep this logic in separate copies, so a change to one needs the
                    // same change to the other.
                    result[idx] = getLongFromCollection(new OrderedCollection(this, returnObjects[idx]));
                    if (result[idx] == null)
                    {
                        int[] buffer = getIntegerFromCollection(new OrderedCollection(this, returnObjects[idx]));
                        result[idx] = new long[buffer.Length];
                        for (int x = 0; x < buffer.Length; x++)
                        {
                            result[idx][x] = buffer[x];
                        }
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                this.logEntry(this.GetType().FullName + ".GetExRAMAddressRanges(): failed -> APIError: " + e);
            }
			return null;
		}

		public virtual string GetReferenceDataSetDataBasePath()
		{
		    try
		    {
                // Path query; null on failure.
                InstanceMethodCall call = createInstanceMethodCall("getReferenceDataSetDataBasePath");
                base.call(call);
                return call.ResultString;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".GetReferenceDataSetDataBasePath(): failed. -> APIError: " + e);
		    }
			return null;
        }


		public virtual string[] GetSupportedFlashPortNames()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("getSupportedFlashPortNames");
                base.call(call);
                // Same collection-to-strings conversion as GetAllPageNames, with null as the
                // failure value.
                OrderedCollection @result = new OrderedCollection(this,
                                                              call.ResultRemoteObject);
                return this.getStringsFromCollection(@result);
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".GetSupportedFlashPortNames(): failed. -> APIError: " + e);
		    }
			return null;
        }

		public virtual string GetWorkingDataSetDataBasePath()
		{
		    try
		    {
                // Working counterpart of GetReferenceDataSetDataBasePath; null on failure.
                InstanceMethodCall call = createInstanceMethodCall("getWorkingDataSetDataBasePath");
                base.call(call);
                return call.ResultString;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".GetWorkingDataSetDataBasePath(): failed. -> APIError: " + e);
		    }
			return null;
        }

		public virtual bool IsCurrentPageWriteProtected()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("isCurrentPageWriteProtected");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".IsCurrentPageWriteProtected(): failed. -> APIError: " + e);
            }
			// This query falls back to true rather than false, so a failed request reads as
			// "write-protected".
			return true;
        }

		public virtual bool IsTargetOnWorkPage()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("isTargetOnWorkPage");
                base.call(call);
                return call.ResultBoolean;
            }
            catch (Exception e)
            {
                this.logEntry(this.GetType().FullName + ".IsTargetOnWorkPage(): failed. -> APIError: " + e);
            }
			// Also falls back to true, so a failed request reads as "on the work page"; callers
			// cannot rely on false being the failure value for every boolean query here.
			return true;
		}

		public override bool IsWorkbaseDevice()
		{
			// Answered locally with a constant; no remote request is made.
			return true;
		}

		public virtual bool ReadBinaryFromFile(string aPathOrFileName, bool createNewDS, 
			bool download)
		{
		    try
		    {
                // The three appends (path, new-data-set flag, download flag) follow the keywords
                // readBinaryFromFile:newDS:dataDownload: in order. The two booleans have the same
                // type, so swapping them would still compile.
                InstanceMethodCall call = createInstanceMethodCall("readBinaryFromFile:newDS:dataDownload:");
  	            call.appendParameter(aPathOrFileName);
	            call.appendParameter(createNewDS);
	            call.appendParameter(download);
  	            base.call(call);
  	            return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                // All three arguments are written into the log, with the booleans shown as True or
                // False.
                this.logEntry(this.GetType().FullName + ".ReadBinaryFromFile(" + aPathOrFileName + "," + createNewDS.ToString() + 
                    "," + download.ToString() + "): failed -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool ReadAllCalibrationsFromFile(string aPathOrFileName)
		{
		    try
		    {
                // A single path argument; returns the remote boolean, or false after logging.
                InstanceMethodCall call = createInstanceMethodCall("readAllCalibrationsFromFile:");
                call.appendParameter(aPathOrFileName);
                base.call(call);
                return call.ResultBoolean;
		    }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".ReadAllCalibrationsFromFile(" + aPathOrFileName + "): failed -> APIError: " + e);
		    }
			return false;
        }

		public virtual sbyte[] ReadFromDataPage(long start, long length)
		{
		    try
		    {
                // Start and length are sent as longs. The bytes come back as sbyte, so a raw byte
                // 0xFF reads as -1; cast each element to byte to get 0 to 255.
                InstanceMethodCall call = createInstanceMethodCall("readFromDataPageAt:length:");
                call.appendParameter(start);
                call.appendParameter(length);
                base.call(call);
                return call.ResultByteArray;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".ReadFromDataPage(" + start.ToString() + "," + length.ToString() + "): failed -> APIError: " + e);
            }
            return null;
        }

		public virtual sbyte[] ReadFromExRAM(long start, long length)
		{
		    try
		    {
                // Same selector and argument types as ReadFromDataPage, aimed at the ExRAM read
                // request.
                InstanceMethodCall call = createInstanceMethodCall("readFromExRAMAt:length:");
                call.appendParameter(start);
                call.appendParameter(length);
                base.call(call);
                return call.ResultByteArray;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".ReadFromExRAM(" + start.ToString() + "," + length.ToString() + "): failed -> APIError: " + e);
		    }
			return null;
        }


		public virtual sbyte[] ReadFromExRAM32(uint start, uint length)
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("readFromExRAMAt:length:");
                // Each uint fits in a long, so the casts never change the value. For example,
                // 0xFFFFFFFF is sent as 4294967295, not -1. After widening, the request is
                // identical to ReadFromExRAM.
                call.appendParameter((long)start);
                call.appendParameter((long)length);
                base.call(call);
                return call.ResultByteArray;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".ReadFromExRAM32(" + start.ToString() + "," + length.ToString() + "): failed -> APIError: " + e);
		    }
			return null;
        }

		public virtual bool SetOrCreateWorkBase(string aPathOrFileName, bool aFlag)
		{
		    try
		    {
                // The path and the download flag match the two keywords
                // setOrCreateWorkBaseWithBinaryFileName:dataDownload: in order.
                InstanceMethodCall call = createInstanceMethodCall("setOrCreateWorkBaseWithBinaryFileName:dataDownload:");
                call.appendParameter(aPathOrFileName);
                call.appendParameter(aFlag);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".SetOrCreateWorkBase(" + aPathOrFileName + ", " + aFlag.ToString() + "): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool SetWorkingDataSet(DataSet aDataSet)
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("setWorkingDataSet:");
                // The explicit cast selects the Identifiable overload of appendParameter at
                // compile time, instead of any overload that matches DataSet more closely.
                call.appendParameter((Identifiable)aDataSet);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                // The data set is written through its ToString; a null aDataSet concatenates as
                // empty text.
                this.logEntry(this.GetType().FullName + ".SetWorkingDataSet(" + aDataSet + "): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool SwitchToReferencePage()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("switchToReferencePage");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".SwitchToReferencePage(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool SwitchToWorkingPage()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("switchToWorkingPage");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".SwitchToWorkingPage(): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool UploadWorkbase()
		{
		    try
		    {
                // Parameterless upload; the named variants below add page names and conditions.
                InstanceMethodCall call = createInstanceMethodCall("uploadWorkbase");
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".UploadWorkbase(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool UploadWorkbaseUsePageNames(string referencePageName, 
			string workingPageName)
		{
		    try
		    {
                // Reference-page name first, working-page name first-after, matching
                // uploadWorkbaseNameRP:nameWP:. Both are strings, so swapping them would still
                // compile.
                InstanceMethodCall call = createInstanceMethodCall("uploadWorkbaseNameRP:nameWP:");
                call.appendParameter(referencePageName);
                call.appendParameter(workingPageName);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".UploadWorkbaseUsePageNames(" + referencePageName + ", " + workingPageName + 
                    "): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool UploadWorkbaseUsePageNamesConditional(string rpName, string wpName, 
			long rpCondition, long wpCondition)
		{
		    try
		    {
                // Four keywords and four appends in the same order: the two names, then the two
                // conditions as longs. The COM wrapper further down widens int conditions to these
                // longs.
                InstanceMethodCall call = createInstanceMethodCall("uploadWorkbaseNameRP:nameWP:rpCondition:wpCondition:");
                call.appendParameter(rpName);
                call.appendParameter(wpName);
                call.appendParameter(rpCondition);
                call.appendParameter(wpCondition);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".UploadWorkbaseUsePageNamesConditional(" + rpName + ", " + wpName + ", " + rpCondition +
                    ", " + wpCondition + "): failed. -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool WriteToDataPage(long start, long length, sbyte[] values)
		{
		    // This guard runs before the try. An array shorter than length returns false without a
		    // remote request and without a log entry. A longer array passes, and the whole array
		    // is appended, not a slice of length elements. For example, length 4 with 6 values
		    // sends all 6.
		    if (values.Length < length) return false;
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("writeToDataPage:startAddress:length:");
                // Values are appended before start and length because the selector
                // writeToDataPage:startAddress:length: names them in that order, which differs
                // from the method's own parameter order.
                call.appendParameter(values);
                call.appendParameter(start);
                call.appendParameter(length);
                base.call(call);
                return call.ResultBoolean;
		    }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".WriteToDataPage(" + start.ToString() + "," + length.ToString() + "," + values[0].ToString() +
                    "...): failed -> APIError: " + e);
		    }
			return false;
        }

		public virtual bool WriteToExRAM(long start, long length, sbyte[] values)
		{
		    // Same length guard as WriteToDataPage: too few values return false with no request
		    // and no log entry.
		    if (values.Length < length) return false;
            try
            {
                InstanceMethodCall call = createInstanceMethodCall("writeToExRAM:startAddress:length:");
                // Values, then start, then length, matching writeToExRAM:startAddress:length:.
                call.appendParameter(values);
                call.appendParameter(start);
                call.appendParameter(length);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".WriteToExRAM(" + start.ToString() + "," + length.ToString() + "," + values[0].ToString() +
                    "...): failed -> APIError: " + e);
		    }
			return false;
        }

		//--------------------SUPPORT FOR IC2 ------------------------------------

		public virtual bool InCircuit2ExperimentPreparation(string[] emulatedLabelNames, string controlFlow)
		{
		    try
		    {
                // The whole label-name array is appended as one parameter, followed by the control
                // flow, matching the two keywords of the selector.
                InstanceMethodCall call = createInstanceMethodCall("performInCircuit2ExperimentPreparation:controlFlow:");
                call.appendParameter(emulatedLabelNames);
                call.appendParameter(controlFlow);
                base.call(call);
                return call.ResultBoolean;
            }
		    catch (System.Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".InCircuit2ExperimentPreparation(): failed. -> APIError: " + e);
		    }
			return false;
		}

		//-----------------------QUICK START UNLOCK ---------------------------


		public virtual bool SetStoreBit()
		{
			try
			{
				// Unlike the QuickStart_ methods below, the store-bit requests have no
				// precondition check; the remote boolean is returned directly.
				InstanceMethodCall call = createInstanceMethodCall("setStoreBit");
				base.call(call);
				return call.ResultBoolean;
			}
			catch (Exception e)
			{
				this.logEntry(this.GetType().FullName + ".SetStoreBit(): failed. -> APIError: " + e);
			}
			return false;
		}

		public virtual bool RemoveStoreBit()
		{
			try
			{
				// Counterpart of SetStoreBit with the same failure value of false.
				InstanceMethodCall call = createInstanceMethodCall("removeStoreBit");
				base.call(call);
				return call.ResultBoolean;
			}
			catch (Exception e)
			{
				this.logEntry(this.GetType().FullName + ".RemoveStoreBit(): failed. -> APIError: " + e);
			}
			return false;
		}

		public virtual bool QuickStart_IsFeatureInstalled()
		{
		    try
		    {
                InstanceMethodCall call = createInstanceMethodCall("quickStartIsFeatureInstalled");
                // This is the root of the QuickStart precondition chain. Every other QuickStart_
                // method reaches this request first, through
                // QuickStart_IsQuickStartModeConfiguredInHWC.
                this.call(call);
                return call.ResultBoolean;
            }
			catch (Exception e)
			{
                this.logEntry(this.GetType().FullName + ".QuickStart_IsFeatureInstalled(): failed. -> APIError: " + e);
			}
            return false;
		}

		public virtual bool QuickStart_IsQuickStartModeConfiguredInHWC()
		{
		    // When the feature check returns false, whether from a remote "no" or a failed
		    // request, this method logs and returns false without sending its own request. When
		    // the feature is installed, each call costs two remote requests.
		    if (!QuickStart_IsFeatureInstalled())
		    {
                this.logEntry(this.GetType().FullName + ".QuickStart_IsQuickStartModeConfiguredInHWC(): failed. -> Quickstart Feature not Installed");
                return false;
            }
            try
            {
                InstanceMethodCall call = createInstanceMethodCall("quickStartIsQuickStartModeConfiguredInHWC");
                this.call(call);
				return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + ".QuickStart_IsQuickStartModeConfiguredInHWC(): failed. -> APIError: " + e);
		    }
			return false;
		}

		public virtual bool QuickStart_StoreMeasurementConfigurationInECU()
		{
			// The public parameterless form always passes true and so always uses the silent
			// selector; the verbose selector is reachable only through the internal overload.
			return QuickStart_StoreMeasurementConfigurationInECU(true);
		}

		internal virtual bool QuickStart_StoreMeasurementConfigurationInECU(bool SuppressDriverDialog)
		{
		    // A successful store sends three requests in order: feature check, mode check, then
		    // the store itself. A false from either check returns false before the store is
		    // attempted.
		    if (!QuickStart_IsQuickStartModeConfiguredInHWC())
		    {
                this.logEntry(this.GetType().FullName + ".QuickStart_IsQuickStartModeConfiguredInHWC(): failed. -> Quickstart Mode not configured.");
                return false;
            }
		    try
		    {
                InstanceMethodCall call = null;
                // The flag is not sent as an argument. It only chooses between two parameterless
                // selectors, so no appendParameter follows.
                if (SuppressDriverDialog)
                {
                    call = createInstanceMethodCall("quickStartStoreMeasurementConfigurationInECUSilent");
                }
                else
                {
                    call = createInstanceMethodCall("quickStartStoreMeasurementConfigurationInECUVerbose");
                }
                this.call(call);
                return call.ResultBoolean;
            }
		    catch (Exception e)
		    {
                this.logEntry(this.GetType().FullName + "QuickStart_StoreMeasurementConfigurationInECU(): failed. -> APIError: " + e);
			}
			return false;
		}

		public virtual bool QuickStart_DeleteMeasurementConfigurationInECU()
		{
		    // Same two-step precondition as the store; deleting also costs three requests when
		    // both checks pass.
		    if (!QuickStart_IsQuickStartModeConfiguredInHWC())
		    {
                this.logEntry(this.GetType().FullName + ".QuickStart_IsQuickStartModeConfiguredInHWC(): failed. -> Quickstart Mode not configured.");
                return false;
            }
			try
			{
                InstanceMethodCall call = createInstanceMethodCall("quickStartDeleteMeasurementConfigurationInECU");
                this.call(call);
                return call.ResultBoolean;
            }
			catch (Exception e)
			{
                this.logEntry(this.GetType().FullName + ".QuickStart_DeleteMeasurementConfigurationInECU(): failed. -> APIError: " + e);
			}
			return false;
		}

		public virtual bool QuickStart_Enable()
		{
		    // Enable is gated by the same mode check, so it returns false without a request if the
		    // feature is missing or the mode is not configured.
		    if (!QuickStart_IsQuickStartModeConfiguredInHWC())
		    {
                this.logEntry(this.GetType().FullName + ".QuickStart_Enable(): failed. -> Quickstart Mode not configured.");
                return false;
            }
			try
			{
                InstanceMethodCall call = createInstanceMethodCall("quickStartEnable");
                this.call(call);
                return call.ResultBoolean;
            }
			catch (Exception e)
			{
                this.logEntry(this.GetType().FullName + ".QuickStart_Enable(): failed. -> APIError: " + e);
			}
			return false;
		}

		public virtual bool QuickStart_Disable()
		{
		    // Disable uses the same gate as Enable; there is no way to send quickStartDisable when
		    // the mode check fails.
		    if (!QuickStart_IsQuickStartModeConfiguredInHWC())
		    {
                this.logEntry(this.GetType().FullName + ".QuickStart_Disable(): failed. -> Quickstart Mode not configured.");
                return false;
            }
			try
			{
                InstanceMethodCall call = createInstanceMethodCall("quickStartDisable");
                this.call(call);
                return call.ResultBoolean;
            }
			catch (Exception e)
			{
                this.logEntry(this.GetType().FullName + ".QuickStart_Disable(): failed. -> APIError: " + e);
			}
			return false;
		}


		//--------------------SUPPORT FOR DISPATCH INTERFACE ------------------
		
		object WorkbaseDevice_Dispatch.GetAllPageNames()
		{
			// Explicit interface members are callable only through a WorkbaseDevice_Dispatch
			// reference. .NET code using the class directly gets the typed string[] method, while
			// COM clients get the object produced by Adapter.ToObject.
			return Adapter.ToObject<string>(GetAllPageNames());
		}

		object WorkbaseDevice_Dispatch.GetDataAddressRanges()
		{
			// The jagged long array, including the int-widened rows, is wrapped for COM with long
			// as the element type.
			return Adapter.ToObject<long>(GetDataAddressRanges());
		}

        object WorkbaseDevice_Dispatch.GetDataAddressRangesAsHexString()
		{
			// The hex-string rows are wrapped with string as the element type.
			return Adapter.ToObject<string>(this.GetDataAddressRangesAsHexString());
		}
        
        object WorkbaseDevice_Dispatch.GetExRAMAddressRanges()
		{
			// ExRAM ranges are wrapped the same way as the data-page ranges, with long elements.
			return Adapter.ToObject<long>(GetExRAMAddressRanges());
		}

		object WorkbaseDevice_Dispatch.GetSupportedFlashPortNames()
		{
			// Flash port names pass through the same string wrapper as GetAllPageNames.
			return Adapter.ToObject<string>(GetSupportedFlashPortNames());
		}

		object WorkbaseDevice_Dispatch.ReadFromDataPage(int start, int length)
		{
			// COM supplies int arguments, which are widened to long with the sign kept. For
			// example, an int -2147483648 stays -2147483648 rather than becoming 2147483648.
			long arg_start = start;
			long arg_length = length;
			return Adapter.ToObject<sbyte>(ReadFromDataPage(arg_start, arg_length));
		}

		object WorkbaseDevice_Dispatch.ReadFromExRAM(int start, int length)
		{
			// Same int-to-long widening as ReadFromDataPage before the typed ExRAM read.
			long arg_start = start;
			long arg_length = length;
			return Adapter.ToObject<sbyte>(ReadFromExRAM(arg_start, arg_length));
		}
        
        object WorkbaseDevice_Dispatch.ReadFromExRAM32(uint start, uint length)
		{
			// The uint arguments go unchanged to the typed ReadFromExRAM32, which does the
			// widening to long.
			return Adapter.ToObject<sbyte>(ReadFromExRAM32(start, length));
		}

		bool WorkbaseDevice_Dispatch.SetWorkingDataSet(Object dispatch_aDataSet)
		{
			// The cast is outside any try, so an object that is not a DataSet throws
			// InvalidCastException to the COM caller instead of returning false. A null passes the
			// cast unchanged.
			DataSet arg_aDataSet = (DataSet) dispatch_aDataSet;
			return SetWorkingDataSet(arg_aDataSet);
		}

		bool WorkbaseDevice_Dispatch.UploadWorkbaseUsePageNamesConditional(string rpName, 
			string wpName, int rpCondition, int wpCondition)
		{
			// The COM interface takes int conditions, which are widened to long with their sign
			// kept before the typed call.
			long arg_rpCondition = rpCondition;
			long arg_wpCondition = wpCondition;
			return UploadWorkbaseUsePageNamesConditional(rpName, wpName, arg_rpCondition, arg_wpCondition);
		}

		bool WorkbaseDevice_Dispatch.WriteToDataPage(int start, int length, object values)
		{
			long arg_start = start;
			long arg_length = length;
			// The COM array is converted to sbyte[] before the typed call, which still applies its
			// length guard.
			sbyte[] arg_values = Adapter.ToArray1Number<sbyte>(values);
			return WriteToDataPage(arg_start, arg_length, arg_values);
		}

		bool WorkbaseDevice_Dispatch.WriteToExRAM(int start, int length, object values)
		{
			long arg_start = start;
			long arg_length = length;
			// Same conversion as the data-page write; the typed WriteToExRAM then checks the array
			// length against length.
			sbyte[] arg_values = Adapter.ToArray1Number<sbyte>(values);
			return WriteToExRAM(arg_start, arg_length, arg_values);
		}


		//--------------------SUPPORT FOR IC2 DISPATCH INTERFACE ------------------

		bool WorkbaseDevice_Dispatch.InCircuit2ExperimentPreparation(object emulatedLabelNames, string controlFlow)
		{
			// The COM array of label names is converted to string[] before the typed preparation
			// request.
			string[] array = Adapter.ToArray1Object<string>(emulatedLabelNames);
			return InCircuit2ExperimentPreparation(array, controlFlow);
		}


        //--------------------CALIBRATION SUPPORT DISPATCH INTERFACE ------------------		
		
		object WorkbaseDevice_Dispatch.ActivateRci2ForAcquisitionRate(string name)
		{
			// The name is forwarded unchanged and the result is wrapped for COM with sbyte as the
			// element type.
			return Adapter.ToObject<sbyte>(ActivateRci2ForAcquisitionRate(name));
		}

		object WorkbaseDevice_Dispatch.GetAllAcquisitionRates()
		{
			// The acquisition-rate list is wrapped with string elements, like the page-name and
			// flash-port lists.
			return Adapter.ToObject<string>(GetAllAcquisitionRates());
		}

		object WorkbaseDevice_Dispatch.GetAllAcquisitionRatesFor(string aVarName)
		{
			// Same string wrapping as GetAllAcquisitionRates; the variable name is forwarded
			// unchanged.
			return Adapter.ToObject<string>(GetAllAcquisitionRatesFor(aVarName));
		}

		object WorkbaseDevice_Dispatch.GetASAP2Module()
		{
			// Unlike the array-returning members, this result is returned as is, without passing
			// through Adapter.
			return GetASAP2Module();
		}

	}

}
