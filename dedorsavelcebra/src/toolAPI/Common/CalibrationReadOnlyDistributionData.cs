/*
 * Marks a read-only calibration array as a distribution. It inherits every remote read, retry and
 * failure rule of CalibrationReadOnlyArray and changes only the type queries: IsArray returns
 * false and IsDistribution returns true. Its own dispatch interface repeats the inherited typed
 * getters; each one forwards to the base method and passes the result through Adapter.ToObject for
 * COM clients.
 */
using System;
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common 
{
	/// <summary>
	/// A separate GUID and ProgId register this class apart from the base array; with
	/// ClassInterfaceType.None, COM reaches it through its implemented interfaces.
	/// </summary>
	[System.Runtime.InteropServices.Guid("3DE2B1B9-7492-4BB0-8C0E-BFEDCED85559")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ProgId("Inca.CalibrationReadOnlyDistributionData")]
	public class CalibrationReadOnlyDistributionData
		: CalibrationReadOnlyArray, CalibrationReadOnlyDistributionData_Dispatch
	{
        /// <summary>
        /// Only three of the base constructors are forwarded; this class has no overload that takes
        /// a SmalltalkToolAPI handle.
        /// </summary>
        public CalibrationReadOnlyDistributionData(Experiment e, de.dorsavel.types.Identifiable h) : base(e, h) { }
        public CalibrationReadOnlyDistributionData(ExperimentDataItem di, de.dorsavel.types.Identifiable h) : base(di, h) { }
        public CalibrationReadOnlyDistributionData(ExperimentElement el, de.dorsavel.types.Identifiable h) : base(el, h) { }

        /// <summary>
        /// Overrides the base's true, so callers testing IsArray treat a distribution as a
        /// different kind of item even though its reading methods are the same.
        /// </summary>
        public override bool IsArray()
        {
            return false;
        }

        /// <summary>
        /// The true answer here, together with IsArray returning false, is what sets this item
        /// apart from a plain read-only array.
        /// </summary>
        public override bool IsDistribution()
        {
            return true;
        }

        #region CalibrationReadOnlyDistributionData_Dispatch Members

        /// <summary>
        /// These members call the inherited virtual getters, so a further override in a subclass
        /// would also be reached through this interface.
        /// </summary>
        object CalibrationReadOnlyDistributionData_Dispatch.GetBooleanImplValuesRange(int startIndex, int endIndex)
        {
            return Adapter.ToObject(this.GetBooleanImplValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetBooleanPhysValue()
        {
            return Adapter.ToObject(this.GetBooleanPhysValue());
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetDoubleImplValuesRange(int startIndex, int endIndex)
        {
            return Adapter.ToObject(this.GetDoubleImplValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetDoublePhysValue()
        {
            return Adapter.ToObject(this.GetDoublePhysValue());
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetDoublePhysValuesRange(int startIndex, int endIndex)
        {
            return Adapter.ToObject(this.GetDoublePhysValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetFloatImplValuesRange(int startIndex, int endIndex)
        {
            return Adapter.ToObject(this.GetFloatImplValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetFloatPhysValue()
        {
            return Adapter.ToObject(this.GetFloatPhysValue());
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetFloatPhysValuesRange(int startIndex, int endIndex)
        {
            return Adapter.ToObject(this.GetFloatPhysValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetImplValue()
        {
            return Adapter.ToObject(this.GetImplValue());
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetIntegerImplValuesRange(int startIndex, int endIndex)
        {
            return Adapter.ToObject(this.GetIntegerImplValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetIntegerPhysValue()
        {
            return Adapter.ToObject(this.GetIntegerPhysValue());
        }

        /// <summary>
        /// A long read of a distribution through dispatch still gets the base class's fallback to
        /// integer reads.
        /// </summary>
        object CalibrationReadOnlyDistributionData_Dispatch.GetLongImplValuesRange(int startIndex, int endIndex)
        {
            return Adapter.ToObject(this.GetLongImplValuesRange(startIndex, endIndex));
        }

        object CalibrationReadOnlyDistributionData_Dispatch.GetLongPhysValue()
        {
            return Adapter.ToObject(this.GetLongPhysValue());
        }

        #endregion
    }
}
