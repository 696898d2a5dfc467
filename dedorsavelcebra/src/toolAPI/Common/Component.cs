/*
 * Wraps a component object in the tool, and each method sends one message to it through
 * SmalltalkToolAPI.call and reads the typed answer. A method builds an InstanceMethodCall for a
 * keyword selector, appends its arguments in the selector's keyword order, blocks on call, and
 * then reads ResultBoolean, ResultString or ResultRemoteObject. A missing connection lands in the
 * catch, and so does a tool error answer, which the Result accessor throws. The catch logs the
 * failure under the type's full name and returns false or null. The collection getters make a
 * second round trip, asking the returned collection for its elements.
 */
using System;

using de.dorsavel.cebra.socket;
using Identifiable = de.dorsavel.types.Identifiable;

namespace de.dorsavel.cebra.toolAPI.Common
{
	/// <summary>
	/// A database item with text segments, a version and a configuration. It adds the members that
	/// Component_Dispatch has beyond DataBaseItem_Dispatch; each subclass exposes them to COM
	/// through its own dispatch interface.
	/// </summary>
	public class Component : DataBaseItem
	{
		/// <summary>
		/// A component sits either directly in a database or in a folder; both constructors only
		/// hand the parent and the tool handle to DataBaseItem.
		/// </summary>
		public Component(DataBase db, Identifiable h)
			: base(db, h)
		{
		}

		public Component(Folder f, Identifiable h)
			: base(f, h)
		{
		}

		/// <summary>
		/// Every failure is logged and gives false.
		/// </summary>
		public virtual bool AddTextSegment(string textSegment, string[] views)
		{
			try
			{
				// Arguments go in keyword order, so textSegment fills addTextSegment: and views
				// fills toViews:.
				InstanceMethodCall methodCall = createInstanceMethodCall("addTextSegment:toViews:");
				methodCall.appendParameter(textSegment);
				methodCall.appendParameter(views);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				// Only the segment name goes into the log line, not the views.
				logEntry(GetType().FullName + ".AddTextSegment(" + textSegment + "): failed -> APIError: " + e);
			}
			// Reached only from the catch, because a call that gets through returns inside the
			// try.
			return false;
		}

		public virtual bool AssignViewToTextSegment(string view, string textSegment)
		{
			try
			{
				// view fills assignView: and textSegment fills toTextSegment:, so swapping the two
				// appends would swap their roles in the tool.
				InstanceMethodCall methodCall = createInstanceMethodCall("assignView:toTextSegment:");
				methodCall.appendParameter(view);
				methodCall.appendParameter(textSegment);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".AssignViewToTextSegment(" + view + ", " + textSegment + "): failed -> APIError: " + e);
			}
			return false;
		}

		public virtual bool DeAssignViewFromTextSegment(string view, string textSegment)
		{
			try
			{
				// Same argument order as AssignViewToTextSegment, matching
				// deAssignView:fromTextSegment:.
				InstanceMethodCall methodCall = createInstanceMethodCall("deAssignView:fromTextSegment:");
				methodCall.appendParameter(view);
				methodCall.appendParameter(textSegment);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".DeAssignViewFromTextSegment(" + view + ", " + textSegment + "): failed -> APIError: " + e);
			}
			return false;
		}

		/// <summary>
		/// Opens the editor of this component and returns the tool's editor object unwrapped, or
		/// null on failure.
		/// </summary>
		public virtual object Edit()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("edit");
				call(methodCall);
				return methodCall.ResultRemoteObject;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".Edit(): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// Same as Edit, but the editor window is brought to the front.
		/// </summary>
		public virtual object EditInFront()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("editInFront");
				call(methodCall);
				return methodCall.ResultRemoteObject;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".EditInFront(): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// The string getters give null on failure.
		/// </summary>
		public virtual string GetConfiguration()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getConfiguration");
				call(methodCall);
				// A tool error answer makes ResultString throw, so null covers both that case and
				// a missing connection. IsToolErrorAvailable tells them apart, but with no
				// connection call throws before it sets ToolError, which then still holds the
				// previous call's error.
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetConfiguration(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual string GetDate()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getDate");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetDate(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual string GetNoteForTextSegment(string textSegment)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getNoteForTextSegment:");
				methodCall.appendParameter(textSegment);
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetNoteForTextSegment(" + textSegment + "): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// The names come back as a remote collection, read out as strings. Null means the call
		/// failed.
		/// </summary>
		public virtual string[] GetTextSegments()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getTextSegments");
				call(methodCall);
				// The answer is only a handle; wrapping it lets getStringsFromCollection send it
				// asArray in a second call.
				OrderedCollection coll = new OrderedCollection(this, methodCall.ResultRemoteObject);
				// getStringsFromCollection itself returns null when the elements are not strings,
				// so null here does not always mean the first call failed.
				return getStringsFromCollection(coll);
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetTextSegments(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual string GetVersion()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getVersion");
				call(methodCall);
				return methodCall.ResultString;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetVersion(): failed -> APIError: " + e);
			}
			return null;
		}

		public virtual string[] GetViewsForTextSegment(string textSegment)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("getViewsForTextSegment:");
				methodCall.appendParameter(textSegment);
				call(methodCall);
				// Same two round trips as GetTextSegments: first the views for the segment, then
				// their strings.
				OrderedCollection coll = new OrderedCollection(this, methodCall.ResultRemoteObject);
				return getStringsFromCollection(coll);
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".GetViewsForTextSegment(" + textSegment + "): failed -> APIError: " + e);
			}
			return null;
		}

		/// <summary>
		/// Answers locally. Folder.BrowseComponent and GetAllComponents keep only items that
		/// answer true here.
		/// </summary>
		public override bool IsComponent()
		{
			// Answered without a tool call, so it holds even when there is no connection.
			return true;
		}

		/// <summary>
		/// The boolean queries and setters give false on failure as well.
		/// </summary>
		public virtual bool IsEdition()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("isEdition");
				call(methodCall);
				// False can mean that the tool answered false or that the call failed; ToolError
				// and the log tell the two apart.
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".IsEdition(): failed -> APIError: " + e);
			}
			return false;
		}

		public virtual bool IsVersion()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("isVersion");
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".IsVersion(): failed -> APIError: " + e);
			}
			return false;
		}

		public virtual bool RemoveTextSegment(string textSegment)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("removeTextSegment:");
				methodCall.appendParameter(textSegment);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".RemoveTextSegment(" + textSegment + "): failed -> APIError: " + e);
			}
			return false;
		}

		public virtual bool ResetVersion()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("resetVersion");
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".ResetVersion(): failed -> APIError: " + e);
			}
			return false;
		}

		public virtual bool SetConfiguration(string configuration)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("setConfiguration:");
				methodCall.appendParameter(configuration);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".SetConfiguration(" + configuration + "): failed -> APIError: " + e);
			}
			return false;
		}

		public virtual bool SetEdition()
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("setEdition");
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".SetEdition(): failed -> APIError: " + e);
			}
			return false;
		}

		public virtual bool SetNoteForTextSegment(string noteText, string textSegment)
		{
			try
			{
				// noteText fills setNote: and textSegment fills forTextSegment:, so the method's
				// argument order is the keyword order.
				InstanceMethodCall methodCall = createInstanceMethodCall("setNote:forTextSegment:");
				methodCall.appendParameter(noteText);
				methodCall.appendParameter(textSegment);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				// The log line names the segment but leaves out the note text.
				logEntry(GetType().FullName + ".SetNoteForTextSegment(" + textSegment + "): failed -> APIError: " + e);
			}
			return false;
		}

		public virtual bool SetVersion(string version)
		{
			try
			{
				InstanceMethodCall methodCall = createInstanceMethodCall("setVersion:");
				methodCall.appendParameter(version);
				call(methodCall);
				return methodCall.ResultBoolean;
			}
			catch (Exception e)
			{
				logEntry(GetType().FullName + ".SetVersion(" + version + "): failed -> APIError: " + e);
			}
			return false;
		}
	}
}
