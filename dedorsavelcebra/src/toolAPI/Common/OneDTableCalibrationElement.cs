using System;
using System.Runtime.InteropServices;
using de.dorsavel.types;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
	///
	// This class can be used to retrieve the value of a calibration parameter of 
	// type CHARACTERISTIC CURVE, CHARACTERISTIC MAP,VAL_BLK or CHARACTERISTIC
	// CUBOID. The XML is read to get the values of the elements in question, i.e. WB
	// or DF.
	// <hr>
	// <p>
	// class comment of legacy MDOCalibrationElement:
	// It is a wrapper against the orginal Smalltalk MDOCalibrationElement Origin-Class.
	// <p>
	// We don't have additional OEM specific methods.
	// <p>
	// This is the most important Class in this API: Using MeasureElements and CalibrationElements, 
	// automation and scripting capabilites were introduced in Inca.
	// 
	// <p>
	// Electrical entities in calibration systems are represented by a parameter. The
	// CalibrationElement class is a class that can be used to access Inca parameters.
	// With this class you have the possibility to get the currently valid value of this Inca
	// parameter. Furthermore you can set the current value of an Inca parameter and 
	// create a copy of this parameter.
	//  
	// <hr>
	// <P>
	// <U><B><FONT COLOR="#800080">
	// Constraints:
	// </FONT></B></U>
	// <P>
	// The OneDTableCalibrationElement may be retrieved from the Experiment only.  
	// Calibration parameters only with the following types are represented as 
	// an OneDTableCalibrationElement:
	// <ul>
	// <li>CHARACTERISTIC CURVE
	// 	<ul>
	// 	<li> Currently axis from SELF will work not for a Scaled Element.
	// 	<li> The axis from Curve element will work properly. 
	// 	</ul>
	// <li>CHARACTERISTIC MAP
	// Currently axis from SELF will work not for a Scaled Element.
	// <li>VAL_BLK
	// <li>CHARACTERISTIC CUBOID 
	// </ul>
	// This wrapper essentially uses XML reading methods to retrieve information from
	// the database.
	// <p>
	// Two pecularities of this class are 
	// this wrapper will issue an <tt>#updatedRawValueData:</tt> message on a got value of an unknown type
	// and 
	// has an additional handling
	// for rescale elements. The second one bases on the fact that curve or 
	// map axis represented as scaled table elements can
	// easily confound an user of this wrapper. A rescale constellation needs some handling in
	// building some kind of 'intermediate data' -> 
	// the physical value is derived using an axis wrapper. The new
	// instance variable <code>rawDataType</code> is referring to the <em>wrapped</em> values, <em>not</em> the
	// raw data of a rescale element.
	// The logical defaults of the wrapper are getting an 'intermediate data'.
	// <P>
	// In case of a scaled CURVE the first axis is mapped onto the X pseudo axis, the second one is mapped onto the 
	// Y pseudo axis. A scaled MAP has wrapper axes. X, Y, Z are mapped first, second and third axis
	// from the underlying model.
	// <P>	
	// 
	// <em>Error message of toolAPI, part 2 (if getData...() fail):</em> 
	// <br> (...) 
	// <br> MEE2: ONEDTABLE.CALIBRATION header does not exist in XML
	// <br> MEE2: Curve.TranslationData is empty in XML
	// <br> MEE2: Table element is not of type <typ> (typ = CHARACTERISTIC_CURVE oder VAL_BLK oder CHARACTERISTIC_MAP)
	// <br> MEE2: Data does not fit element size (some message content) (bei CHARACTERISTIC_MAP oder VAL_BLK)
	// <p>
	// applicable inherited methods
	//	From Origin-Class:
	//	* getAsap2Label 
	//	* getDevice 
	//	* getValue 
	//	
	// 	From legacy Wrapper CALE:
	// 	* getRawDataType
	//
	// <P> The sibling classes of OneDTableCalibrationElement are TwoDTableCalibrationElement and
	// ValBlkCalibrationElement. One should take a glance at TwoDTableCalibrationElement when mastering this class.
	// He/she may also think of the fact that the underlying CPT sibling classes SingleCurve and
	// DoubleCurve opposed to the SingleMap and the same types have little differences. 
	//
	[Guid("C3AF2632-9F48-4875-B52B-7379DDCB0E04"), ComVisible(true), ProgId("Inca.OneDTableCalibrationElement"), ClassInterface(ClassInterfaceType.None)]
	public class OneDTableCalibrationElement : CalibrationElement, OneDTableCalibrationElement_Dispatch
	{
		//====================== Constructors
		public OneDTableCalibrationElement(ClientSender sender, Identifiable h) : base(sender, h)
		{
		}

		/// <summary>
		/// This constructor binds the element to an experiment and stores it. The sender comes from
		/// the experiment, so a null experiment throws before the body runs.
		/// </summary>
		public OneDTableCalibrationElement(Experiment e, Identifiable h) : base(e.Sender, h)
		{
			experiment = e;
		}

		protected internal override CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
		{
			try
			{
				// The name checks run in this fixed order, and the first match decides the wrapper
				// class. Reordering them changes the outcome only if an object can match more than
				// one name.
				if (isXXX(obj, "OneDTableDataElement"))
				{
					return new CalibrationOneDTableData(this, obj);
				}
				else if (isXXX(obj, "RescaledOneDTableDataElement"))
				{
					return new CalibrationRescaleOneDTableData(this, obj);
				}
				else if (isXXX(obj, "CurveAxisOneDTableDataElement"))
				{
					return new CalibrationCurveAxisOneDTableData(this, obj);
				}
				else if (isXXX(obj, "CurveAxisDataElement"))
				{
					return new CalibrationCurveAxisData(this, obj);
				}
			}
			catch (Exception ec)
			{
				logEntry(GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + ec);
			}
			// This line is reached both when no name matched and after a logged exception. Either
			// way the base class gets a chance to classify the object.
			return base.identifyCalibrationDataItem(obj);
		}

		public override bool IsOneDTable() // Returns true
		{
			return true;
		}

		object OneDTableCalibrationElement_Dispatch.GetAsap2Label()
		{
			// These explicit implementations are the COM-facing members. Each one only forwards to
			// the inherited public method.
			return GetAsap2Label();
		}

		object OneDTableCalibrationElement_Dispatch.GetDevice()
		{
			return GetDevice();
		}

		object OneDTableCalibrationElement_Dispatch.GetValue()
		{
			return GetValue();
		}
	}
}
