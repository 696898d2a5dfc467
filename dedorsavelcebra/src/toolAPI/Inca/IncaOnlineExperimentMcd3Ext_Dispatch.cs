using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;


	namespace de.dorsavel.cebra.toolAPI.Inca{

		/**
		* Declaration of the .NET Dispatch Interface: IncaOnlineExperimentMcd3Ext_Dispatch
		*/
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IncaOnlineExperimentMcd3Ext_Dispatch {
		/**
		* declaration for method ::Inca::IncaOnlineExperimentMcd3Ext::GetVariableInformation
		*/
		string GetVariableInformation(string deviceName);


		/**
		* declaration for method ::Inca::IncaOnlineExperimentMcd3Ext::GetVariableInformationTest
		*/
		string GetVariableInformationTest(string deviceName, int count);


		/**
		* declaration for method ::Inca::IncaOnlineExperimentMcd3Ext::GetVariableInformationAsStream
		*/
		System.Runtime.InteropServices.ComTypes.IStream GetVariableInformationAsStream(string deviceName);


		/**
		* declaration for method ::Inca::IncaOnlineExperimentMcd3Ext::GetVariableInformationTestAsStream
		*/
		System.Runtime.InteropServices.ComTypes.IStream GetVariableInformationTestAsStream(string deviceName, int count);


	};

	}
