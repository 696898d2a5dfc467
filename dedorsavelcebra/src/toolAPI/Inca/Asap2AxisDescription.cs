/*
 * Exposes an axis description to COM under a fixed Guid and ProgId. Each
 * Asap2AxisDescription_Dispatch member forwards to the inherited typed method of the same name.
 */
using System;
using de.dorsavel.cebra.socket;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{

	[Guid("F4F4AC0C-82FB-4662-B648-0272A1128BD6"), ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("Inca.Asap2AxisDescription")]
	public class Asap2AxisDescription : Asap2AbstractAxis, Asap2AxisDescription_Dispatch
	{
		public Asap2AxisDescription(Asap2Element asap2, Identifiable handle) : base(asap2, handle)
		{
		}
		public Asap2AxisDescription(SmalltalkToolAPI helperHandle, Identifiable handle) : base(helperHandle, handle)
		{
		}
		int Asap2AxisDescription_Dispatch.GetAddress()
		{
			// The cast narrows the inherited GetAddress result to the int that the dispatch
			// interface declares.
			return (int)GetAddress();
		}
		object Asap2AxisDescription_Dispatch.GetCompuMethod()
		{
			return GetCompuMethod();
		}
		object Asap2AxisDescription_Dispatch.GetDataItem()
		{
			return GetDataItem();
		}
		bool Asap2AxisDescription_Dispatch.SetCompuMethod(object dispatch_compuMethod)
		{
			// A COM caller must pass an Asap2CompuMethod or null. Any other object makes this cast
			// throw InvalidCastException, and no try surrounds it here.
			Asap2CompuMethod compuMethod = (Asap2CompuMethod) dispatch_compuMethod;
			return SetCompuMethod(compuMethod);
		}
	}
}
