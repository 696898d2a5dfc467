/*
 * Declares a late-bound COM contract for a formula: reading its name, type, unit, format, contents
 * and parameters, testing its kind, and setting parameters for the linear, Moebius and 5-parameter
 * kinds, along with name, comment and unit.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 419       // Suppress the 419 disambiguation warning
namespace de.dorsavel.cebra.toolAPI.Common
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Formula_Dispatch
    {  

        #region DES
        /// <summary>
        /// Returns a VARIANT, as GetFormulaParameters below does, so the shape and element type of
        /// the result are not fixed by the signature.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        Object AvailableFormulaTypes();
        String GetComment();
        String GetContents();
        [return: MarshalAs(UnmanagedType.Struct)]
        Object GetFormulaParameters();
        String GetFormulaType();
        String GetName();
        String GetUnit();
        String GetFormat();
        Boolean Is5Parameters();
        Boolean IsFormula();
        Boolean IsIdentity();
        Boolean IsLinear();
        Boolean IsMoebius();
        /// <summary>
        /// Parameters are positional doubles, the last named p56, and the result is only a Boolean,
        /// so a false here is explained only through the tool-error calls.
        /// </summary>
        Boolean Set5ParameterParameters(Double p1, Double p2, Double p3, Double p4, Double p56);
        Boolean SetComment(String comment);
        Boolean SetLinearParameters(Double c0, Double c1);
        Boolean SetMoebiusParameters(Double c0, Double c1, Double d0, Double d1);
        Boolean SetName(String name);
        Boolean SetUnit(String unit);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        Object GetDataBase();
        Int32 GetToolErrorCode();
        String GetToolErrorMessage();
        Boolean IsAbstractBlockDiagramElement();
        Boolean IsAbstractMethod();
        Boolean IsAscetDiagram();
        Boolean IsAscetProjectFile();
        Boolean IsCodeGenerator();
        Boolean IsConfiguration();
        Boolean IsConfigurationItem();
        Boolean IsDataBaseItem();
        Boolean IsDeviceDescription();
        Boolean IsHWDevice();
        Boolean IsHWSubDevice();
        Boolean IsHWSystem();
        Boolean IsImplInfo();
        Boolean IsModelElement();
        Boolean IsSubDeviceDescription();
        Boolean IsSystemDescription();
        Boolean IsTarget();
        Boolean IsTask();
        Boolean IsToolErrorAvailable();

        Boolean Equals(Object hndl);
        Int32 GetHashCode();
        #endregion
    }
}
#pragma warning restore 419
