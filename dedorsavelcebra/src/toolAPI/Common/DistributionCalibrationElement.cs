/*
 * Represents a distribution calibration element as a COM-visible object. Its job is to pick the
 * wrapper class for each calibration data item by testing the remote object's type name. Unknown
 * types, and checks that throw, fall through to the base class's choice. The dispatch members
 * forward COM calls and return results as object.
 */
using de.dorsavel.cebra.socket;

namespace de.dorsavel.cebra.toolAPI.Common
{
    using System;
    using System.Runtime.InteropServices;
    using de.dorsavel.types;

    [ProgId("Inca.DistributionCalibrationElement"), ClassInterface(ClassInterfaceType.None), Guid("E3B72DFE-0834-451D-803A-F86D6FD3BE46"), ComVisible(true)]
    public class DistributionCalibrationElement : CalibrationElement, DistributionCalibrationElement_Dispatch
    {
        public DistributionCalibrationElement(ClientSender sender, Identifiable h) : base(sender, h)
        {
        }

        /// <summary>
        /// Takes the sender from the experiment and keeps the experiment; a null e throws before
        /// the base constructor runs.
        /// </summary>
        public DistributionCalibrationElement(Experiment e, Identifiable h) : base(e.Sender, h)
        {
            this.experiment = e;
        }

        /// <summary>
        /// DistributionDataElement is tested before RescaledDistributionDataElement, and the first
        /// match decides the wrapper. If a check throws, the exception is logged and the object
        /// still goes to the base implementation.
        /// </summary>
        protected internal override CalibrationDataItem identifyCalibrationDataItem(Identifiable obj)
        {
            try
            {
                if (this.isXXX(obj, "DistributionDataElement"))
                {
                    return new CalibrationDistributionData(this, obj);
                }
                if (this.isXXX(obj, "RescaledDistributionDataElement"))
                {
                    return new CalibrationRescaleDistributionData(this, obj);
                }
            }
            catch (Exception exception)
            {
                this.logEntry(base.GetType().FullName + ".identifyCalibrationElement(): failed -> APIError: " + exception);
            }
            return base.identifyCalibrationDataItem(obj);
        }

        public override bool IsDistribution()
        {
          return true;
        }

        /// <summary>
        /// Forwards to the inherited typed getters, returning their results to COM as object.
        /// </summary>
        object DistributionCalibrationElement_Dispatch.GetAsap2Label()
        {
            return this.GetAsap2Label();
        }

        object DistributionCalibrationElement_Dispatch.GetDevice()
        {
            return this.GetDevice();
        }

        object DistributionCalibrationElement_Dispatch.GetValue()
        {
            return this.GetValue();
        }

    }
}
