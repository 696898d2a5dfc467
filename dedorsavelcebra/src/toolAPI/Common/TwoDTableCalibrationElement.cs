using System;
using System.Runtime.InteropServices;
using de.dorsavel.types;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common {
	/** @brief Implementation of calibration element. Represents an object
	 * calibration element. Associated applet: Calibration Editor.
	 */
	[ClassInterface( ClassInterfaceType.None )]
	[Guid( "D96B9410-9DC8-4ABA-AF99-531082ED4489" )]
	[ProgId( "Inca.TwoDTableCalibrationElement" )]
	[ComVisible( true )]
	public class TwoDTableCalibrationElement: toolAPI.Common.CalibrationElement, TwoDTableCalibrationElement_Dispatch
	{
		public TwoDTableCalibrationElement( ClientSender sender, de.dorsavel.types.Identifiable h ): base( sender, h ) 
		{
		}

		/// <summary>
		/// Only this constructor sets experiment; the sender-only constructor leaves it unset.
		/// </summary>
		public TwoDTableCalibrationElement( Experiment e, de.dorsavel.types.Identifiable h ): base(e.Sender, h) 
		{
			experiment = e;
		}

		protected internal override CalibrationDataItem identifyCalibrationDataItem( Identifiable obj )
		{
			try {
				// Checks run in this order and the first match wins.
				if ( isXXX( obj, "TwoDTableDataElement" ) ) {
					return new CalibrationTwoDTableData( (toolAPI.Common.ExperimentElement)this, obj );
				}
				if ( isXXX( obj, "RescaledTwoDTableDataElement" ) ) {
					return new CalibrationRescaleTwoDTableData( (toolAPI.Common.ExperimentElement)this, obj );
				}
				if ( isXXX( obj, "CurveAxisTwoDTableDataElement" ) ) {
					return new CalibrationCurveAxisTwoDTableData( (toolAPI.Common.ExperimentElement)this, obj );
				}
			}
			catch ( System.Exception exObj )
			{
				logEntry( GetType().FullName + ".identifyCalibrationElement()" + ": failed -> APIError: " + exObj );
			}
			// Reached when no table kind matched or a check threw, so unknown or failing items
			// still get the base class result rather than null.
			return base.identifyCalibrationDataItem(obj);
		}

		public override bool IsTwoDTable()
		{
			return true;
		}


		/// <summary>
		/// Explicit dispatch members forward to the inherited methods and hand back Object for COM
		/// clients.
		/// </summary>
		Object TwoDTableCalibrationElement_Dispatch.GetAsap2Label()
		{
			return GetAsap2Label();
		}

		Object TwoDTableCalibrationElement_Dispatch.GetDevice()
		{
			return GetDevice();
		}

		Object TwoDTableCalibrationElement_Dispatch.GetValue()
		{
			return GetValue();
		}
	}

	/** Helper class for client side object of ASAP COM API UserInterface. */
	public abstract class UserInterface : toolAPI.Common.TransientItem
	{

		public UserInterface( ClientSender sender, Identifiable h ): base( sender, h ) 
		{
		}


		public virtual bool IsDialog()
		{
			return false;
		}


		/** @brief Checks if the current object is one of \"dialog\", \"ctrlDialog\"
		 *  or \"view\".*/
		public override bool IsUserInterface()
		{
			return true;
		}


		/** @brief Test if shared object is a view.*/
		public virtual bool IsView()
		{
			return false;
		}
	}

	/** Preliminary implementation of the view commands for Singleton access through com.*/
	[ClassInterface( ClassInterfaceType.None )]
	[Guid( "F839ACB5-1167-4E5D-9A37-4908714AB9A7" )]
	[ProgId( "Inca.View" )]
	[ComVisible( true )]
	public class View: toolAPI.Common.UserInterface, View_Dispatch
	{
		public View( ClientSender sender, Identifiable h ): base( sender, h ) 
		{
		}


		/*! @brief The view will be brought to the front position.
		 * @return operation succeeded or not
		 */
		public virtual bool BringToFront()
		{
			try {
				InstanceMethodCall imc = createInstanceMethodCall("bringToFront");
				call(imc);
				// The result is read only after call returns. An exception skips this line, so
				// false can mean either that the tool refused or that the remote call failed.
				return imc.ResultBoolean;
			} catch (System.Exception ex) {
				logEntry(GetType().FullName + ".BringToFront()" + ": failed -> APIError: " + ex);
			}
			return false;
		}


		/*! @brief Closes the view.
		 * @return operation succeeded or not
		 */
		public virtual bool Close()
		{
			try {
				InstanceMethodCall imc = createInstanceMethodCall("close");
				call(imc);
				// As in BringToFront, false covers both a refusal by the tool and a logged
				// exception.
				return imc.ResultBoolean;
			} catch (System.Exception ex) {
				logEntry(GetType().FullName + ".Close()" + ": failed -> APIError: " + ex);	
			}
			return false;
		}


		/// <summary>
		/// False here; subclasses for experiment views are expected to override it.
		/// </summary>
		public virtual bool IsExperimentView()
		{
			return false;
		}

		public override bool IsView()
		{
			return true;
		}
	}
}
