using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Inca;
using de.dorsavel.types;


namespace de.dorsavel.cebra.toolAPI.Common
{
	// ## <<< Start of user-defined implementation area A. Specify all your modifications like adding additional or overwriting Java methods here >>> SectionID: 537520ed-ac1c-4fa9-a848-6417711ef9c4

	/// <summary>
	/// This class extends the base class ExperimentElement with all implementation specific methods.
	/// Manage the retrieving and storage of an atomic item residing in an Experiment element.
	/// </summary>
	/// <since>INCA V6.1</since>

	[ComVisible(true)]
	[Guid("116A8514-0712-4FEA-A146-92D1D8F00D05")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Inca.ExperimentElement")]
	public class ExperimentElement : TransientItem, ExperimentElement_Dispatch
	{
		/// <summary>
		/// This is set only by the Experiment constructor and stays null when the object is built
		/// from a ClientSender.
		/// </summary>
		protected internal Experiment experiment = null;
		public ExperimentElement(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}
		public ExperimentElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			this.experiment = e;
		}

		#region Exported methods

		/// <summary>
		/// @since V6.1
		/// Get ASAP2 label from model for element.
		/// </summary>
		public virtual Asap2Label GetAsap2Label()
		{
			// There is no try block here, unlike the other methods, so a failing remote call
			// throws to the caller instead of returning null.
			InstanceMethodCall call = this.createInstanceMethodCall("getAsap2Label");
			this.call(call);
			return Asap2Label.factory(this, call.ResultRemoteObject);
		}

		/// <summary>
		/// Get device for the element. Note that the device object cannot survive a Run-to-Run transition.
		/// </summary>
		public virtual ExperimentDevice GetDevice()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getDevice");
				this.call(call);
				// This needs experiment. When it is null, the dereference throws inside the try,
				// so the failure is logged and null is returned.
				return experiment.identifyExperimentDevice(call.ResultRemoteObject);
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetDevice(): failed. -> APIError: " + ex);
			}

			return null;
		}

		/// <summary>
		/// Calls the method 'getName'
		/// </summary>
		public virtual string GetName()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getName");
				this.call(call);
				return call.ResultString;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetName(): failed. -> APIError: " + ex);
			}

			return null;
		}

		/// <summary>
		/// Get value from element.
		/// Note that the element object cannot survive a Run-to-Run transition.
		/// </summary>
		public virtual ExperimentDataItem GetValue()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("getValue");
				this.call(call);
				// The remote result is classified into a calibration or measurement item. Null
				// comes back if that fails or if no kind matches.
				return identifyExperimentDataItem(call.ResultRemoteObject);
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".GetValue(): failed. -> APIError: " + ex);
			}

			return null;
		}

		/// <summary>
		/// @since INCA V6.1.8
		/// </summary>
		protected internal virtual CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
		{
			try
			{
				// Construction is left to CalibrationDataItem.factory, and any exception it throws
				// is logged and turned into null.
				return (CalibrationDataItem)CalibrationDataItem.factory(this, obj);
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + ex);
			}
			return null;
		}

		/// <summary>
		/// Truns a RemoteObject into a instance of class ExperimentDataItem
		///  
		/// @since INCA V6.1.8
		/// </summary>
		protected internal virtual ExperimentDataItem identifyExperimentDataItem(Identifiable obj)
		{
			try
			{
				// Calibration elements are recognised first, and everything else is handed to the
				// measurement branch.
				if (this.isXXX(obj, "CalibrationDataElement"))
				{
					return this.identifyCalibrationDataItem(obj);
				}

				return this.identifyMeasureDataItem(obj);
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".identifyExperimentDataItem(): failed -> APIError: " + ex);
			}

			return null;
		}

		/// <summary>
		/// @since INCA V6.1.8
		/// </summary>
		protected internal virtual MeasureDataItem identifyMeasureDataItem(Identifiable obj)
		{
			try
			{
				// Types are checked in the order scalar, array, matrix, and the first match
				// decides the wrapper type.
				if (this.isXXX(obj, "ScalarDataElement"))
				{
					return new MeasureScalarData(this, obj);
				}

				if (this.isXXX(obj, "ArrayDataElement"))
				{
					return new MeasureArrayData(this, obj);
				}

				if (isXXX(obj, "MatrixDataElement"))
				{
					return new MeasureMatrixData(this, obj);
				}
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".identifyMeasureDataItem(): failed -> APIError: " + ex);
			}

			// This is also reached when no type matches, so null means either an unrecognised
			// element kind or a caught failure.
			return null;
		}

		/// <summary>
		/// returns true if the element is a one dimensional axis (Array1D)
		/// </summary>
		public virtual bool IsArray()
		{
			// All the kind and shape queries below answer false here. They are virtual so
			// subclasses can override them.
			return false;
		}

		/// <summary>
		/// Is this an calibration element.
		/// </summary>
		public virtual bool IsCalibrationElement()
		{
			return false;
		}

		/// <summary>
		/// is the Element an Distribution Element
		/// </summary>
		public virtual bool IsDistribution()
		{
			return false;
		}

		/// <summary>
		/// @since INCA V7.0
		/// </summary>
		public override bool IsExperimentElement()
		{
			return true;
		}


		/// <summary>
		/// returns true if it is a matrix,
		/// </summary>
		public virtual bool IsMatrix()
		{
			return false;
		}

		/// <summary>
		/// Is this an measure element.
		/// </summary>
		public virtual bool IsMeasureElement()
		{
			return false;
		}

		/// <summary>
		/// returns true if it is a one dimensional,
		/// </summary>
		public virtual bool IsOneDTable()
		{
			return false;
		}

		/// <summary>
		/// returns true if it is a scalar element
		/// </summary>
		public virtual bool IsScalar()
		{
			return false;
		}

		/// <summary>
		/// returns true if it is a two dimensional,
		/// </summary>
		public virtual bool IsTwoDTable()
		{
			return false;
		}

		/// <summary>
		/// returns true if it is a 3D
		/// </summary>
		public virtual bool IsCube3()
		{
			return false;
		}

		/// <summary>
		/// returns true if it is a 4D
		/// </summary>
		public virtual bool IsCube4()
		{
			return false;
		}

		/// <summary>
		/// returns true if it is a 3D
		/// </summary>
		public virtual bool IsThreeDTable()
		{
			return false;
		}

		/// <summary>
		/// returns true if it is a 4D. Note that this is basically the same as isCube4 but in a more comprehensible form
		/// </summary>
		public virtual bool IsFourDTable()
		{
			return false;
		}

		/// <summary>
		/// Open the element view for this element. Note that the element object cannot survive a Run-to-Run transition.
		/// </summary>
		public virtual bool OpenView()
		{
			try
			{
				InstanceMethodCall call = this.createInstanceMethodCall("openExperimentElementView");
				this.call(call);
				Identifiable view = call.ResultRemoteObject;
				// true means only that the remote call returned without an exception.
				return true;
			}
			catch (Exception ex)
			{
				logEntry(GetType().FullName + ".OpenView(): failed. -> APIError: " + ex);
			}

			return false;
		}

		#endregion

		#region Dispatch for exported methods of this type

		object ExperimentElement_Dispatch.GetAsap2Label()
		{
			return this.GetAsap2Label();
		}

		object ExperimentElement_Dispatch.GetDevice()
		{
			return this.GetDevice();
		}

		object ExperimentElement_Dispatch.GetValue()
		{
			// Returned as is, so a null from a failed lookup reaches the script client unchanged.
			return this.GetValue();
		}

		#endregion
	}
	// ## <<< End of user-defined implementation area A >>> SectionID: 537520ed-ac1c-4fa9-a848-6417711ef9c4
}
