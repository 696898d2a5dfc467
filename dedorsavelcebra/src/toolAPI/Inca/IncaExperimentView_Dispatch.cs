using System.Runtime.InteropServices;
using Dorsavel.Base.ComSupport;


	namespace de.dorsavel.cebra.toolAPI.Inca{

		/**
		* Declaration of the .NET Dispatch Interface: IncaExperimentView_Dispatch
		*/
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IncaExperimentView_Dispatch {
		/**
		* declaration for method ::Inca::IncaExperimentView::GetExperimentEnvironmentPathName
		*/
		string GetExperimentEnvironmentPathName();


		/**
		* declaration for method ::Inca::IncaExperimentView::GetHardwareConfigurationPathName
		*/
		string GetHardwareConfigurationPathName();


		/**
		* declaration for method ::Inca::IncaExperimentView::IsIncaExperimentView
		*/
		bool IsIncaExperimentView();


		/**
		* declaration for method ::Inca::IncaExperimentView::CloseAllAPICalibrationViews
		*/
		bool CloseAllAPICalibrationViews();


		/**
		* declaration for method ::Inca::IncaExperimentView::CloseAllAPIMeasureViews
		*/
		bool CloseAllAPIMeasureViews();


		/**
		* declaration for method ::Inca::IncaExperimentView::CloseAllViews
		*/
		bool CloseAllViews();


		/**
		* declaration for method ::Inca::IncaExperimentView::GetExperiment
		*/
		[return:MarshalAs (UnmanagedType.IDispatch)]
		object GetExperiment();


		/**
		* declaration for method ::Inca::IncaExperimentView::IsExperimentChanged
		*/
		bool IsExperimentChanged();


		/**
		* declaration for method ::Inca::IncaExperimentView::IsExperimentView
		*/
		bool IsExperimentView();


		/**
		* declaration for method ::Inca::IncaExperimentView::IsGroupedDevices
		*/
		bool IsGroupedDevices();


		/**
		* declaration for method ::Inca::IncaExperimentView::OpenViewForExperimentDataItem
		*/
		bool OpenViewForExperimentDataItem(object dispatch_edi);


		/**
		* declaration for method ::Inca::IncaExperimentView::OpenViewForExperimentElement
		*/
		bool OpenViewForExperimentElement(object dispatch_el);


		/**
		* declaration for method ::Inca::IncaExperimentView::OpenViewForMeasureDataItemWithMaxLabels
		*/
		bool OpenViewForMeasureDataItemWithMaxLabels(object dispatch_mdi, int amount);


		/**
		* declaration for method ::Inca::IncaExperimentView::OpenViewForMeasureElementWithMaxLabels
		*/
		bool OpenViewForMeasureElementWithMaxLabels(object dispatch_el, int amount);


		/**
		* declaration for method ::Inca::IncaExperimentView::OpenViewsForExperimentDataItems
		*/
		bool OpenViewsForExperimentDataItems([MarshalAs (UnmanagedType.Struct)]object edi);


		/**
		* declaration for method ::Inca::IncaExperimentView::OpenViewsForExperimentElements
		*/
		bool OpenViewsForExperimentElements([MarshalAs (UnmanagedType.Struct)]object el);


		/**
		* declaration for method ::Inca::IncaExperimentView::OpenViewsForMeasureDataItemsWithMaxLabels
		*/
		bool OpenViewsForMeasureDataItemsWithMaxLabels([MarshalAs (UnmanagedType.Struct)]object mdi, int amount);


		/**
		* declaration for method ::Inca::IncaExperimentView::OpenViewsForMeasureElementsWithMaxLabels
		*/
		bool OpenViewsForMeasureElementsWithMaxLabels([MarshalAs (UnmanagedType.Struct)]object el, int amount);


		/**
		* declaration for method ::Inca::IncaExperimentView::Quit
		*/
		bool Quit();


		/**
		* declaration for method ::Inca::IncaExperimentView::SaveExperiment
		*/
		bool SaveExperiment();


		/**
		* declaration for method ::Inca::IncaExperimentView::SetGroupedDevices
		*/
		bool SetGroupedDevices(int onOff);


		/**
		* declaration for method ::Inca::IncaExperimentView::UpdateViewForExperimentDataItem
		*/
		bool UpdateViewForExperimentDataItem(object dispatch_edi);


		/**
		* declaration for method ::Inca::IncaExperimentView::UpdateViewForExperimentElement
		*/
		bool UpdateViewForExperimentElement(object dispatch_el);


		/**
		* declaration for method ::Inca::IncaExperimentView::UpdateViewsForExperimentDataItems
		*/
		bool UpdateViewsForExperimentDataItems([MarshalAs (UnmanagedType.Struct)]object edi);


		/**
		* declaration for method ::Inca::IncaExperimentView::UpdateViewsForExperimentElements
		*/
		bool UpdateViewsForExperimentElements([MarshalAs (UnmanagedType.Struct)]object el);


		/**
		* declaration for method ::Inca::IncaExperimentView::WriteCalibrationElementsToDCMFile
		*/
		bool WriteCalibrationElementsToDCMFile([MarshalAs (UnmanagedType.Struct)]object edi, string fileName);


		/**
		* declaration for method ::Inca::View::BringToFront
		*/
		bool BringToFront();


		/**
		* declaration for method ::Inca::View::Close
		*/
		bool Close();


		/**
		* declaration for method ::Inca::View::IsView
		*/
		bool IsView();


		/**
		* declaration for method ::Inca::UserInterface::IsDialog
		*/
		bool IsDialog();


		/**
		* declaration for method ::Inca::UserInterface::IsUserInterface
		*/
		bool IsUserInterface();


		/**
		* declaration for method ::Inca::AMatEResourceObject::GetToolErrorCode
		*/
		int GetToolErrorCode();


		/**
		* declaration for method ::Inca::AMatEResourceObject::GetToolErrorMessage
		*/
		string GetToolErrorMessage();


		/**
		* declaration for method ::Inca::AMatEResourceObject::IsAbstractDevice
		*/
		bool IsAbstractDevice();


		/**
		* declaration for method ::Inca::AMatEResourceObject::IsExperiment
		*/
		bool IsExperiment();


		/**
		* declaration for method ::Inca::AMatEResourceObject::IsExperimentDataItem
		*/
		bool IsExperimentDataItem();


		/**
		* declaration for method ::Inca::AMatEResourceObject::IsExperimentDevice
		*/
		bool IsExperimentDevice();


		/**
		* declaration for method ::Inca::AMatEResourceObject::IsExperimentElement
		*/
		bool IsExperimentElement();


		/**
		* declaration for method ::Inca::AMatEResourceObject::IsToolErrorAvailable
		*/
		bool IsToolErrorAvailable();


		/**
		* declaration for method ::Inca::AMatEResourceObject::Equals
		*/
		bool Equals(object hndl);


		/**
		* declaration for method ::Inca::AMatEResourceObject::GetHashCode
		*/
		int GetHashCode();


	};

	}
