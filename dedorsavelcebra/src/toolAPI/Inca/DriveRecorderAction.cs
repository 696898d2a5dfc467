using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	/// <summary>
	/// One diagnostic action as listed by DServerDiagnosticExperimentAccess.GetAvailableDiagnosticActions.
	/// It only holds what the list delivered. With ClassInterfaceType.None, COM clients see only
	/// the DriveRecorderAction_Dispatch members.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DriveRecorderAction : DriveRecorderAction_Dispatch
	{
		private string id;
		private string label;
		private string descriptionText;
		private string categoryLabel;
		private bool defaultValueIsResultLoggingEnabled;

		public DriveRecorderAction(string id, string label, string descriptionText, string categoryLabel, bool defaultValueIsResultLoggingEnabled)
		{
			this.id = id;
			this.label = label;
			this.descriptionText = descriptionText;
			this.categoryLabel = categoryLabel;
			this.defaultValueIsResultLoggingEnabled = defaultValueIsResultLoggingEnabled;
		}

		public virtual string GetLabel()
		{
			return label;
		}

		public virtual string GetDescriptionText()
		{
			return descriptionText;
		}

		public virtual string GetCategoryLabel()
		{
			return categoryLabel;
		}

		public virtual bool GetDefaultValueIsResultLoggingEnabled()
		{
			return defaultValueIsResultLoggingEnabled;
		}

		/// <summary>
		/// Fires this action by its id through the connected DServerDiagnosticExperimentAccess, which
		/// swallows every failure, so nothing reports whether the action started.
		/// </summary>
		public virtual void BeginFireNonBlockingAction(bool IsResultLoggingEnabled, string AbsoluteLogFilePathFileNamePrefix)
		{
			DServerDiagnosticExperimentAccess.BeginFireNonBlockingActionProxy(id, IsResultLoggingEnabled, AbsoluteLogFilePathFileNamePrefix);
		}
	}
}
