/*
 * Modal single-line text prompt built with Windows Forms. A static prompt method constructs an
 * instance whose private constructor fills the text field with the default and wires handlers in
 * initialize; open then shows the dialog modally and prompt returns value. Controls are created
 * lazily by their properties, so the first read of StringPromptDlg builds the whole tree: dialog,
 * filling panel, text field and both buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace de.dorsavel.util
{
	public class StringPrompter
	{
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Panel pane;
		private System.Windows.Forms.Form stringPromptDlg;
		private System.Windows.Forms.TextBox textField;
		private System.String title;
		private System.String value;
		private System.Windows.Forms.Form parent;
		/// <summary>
		/// Each control property builds its control on first read and caches it in the backing
		/// field; later reads return that same instance, which the reference checks in
		/// actionPerformed rely on.
		/// </summary>
		private System.Windows.Forms.Button CancelButton
		{
			get
			{
				if (cancelButton == null)
				{
					try
					{
						cancelButton = new System.Windows.Forms.Button();
						cancelButton.Name = "CancelStringPrompt";
						cancelButton.SetBounds(15, 60, 60, 23);
						cancelButton.Text = "Cancel";
					}
					catch (System.Exception exception)
					{
						handleException(exception);
					}
				}
				return cancelButton;
			}
			
		}
		private System.Windows.Forms.Button OkButton
		{
			get
			{
				if (okButton == null)
				{
					try
					{
						okButton = new System.Windows.Forms.Button();
						okButton.Name = "OkStringPrompt";
						// Cancel sits at x 15 and OK ends at x 265 (205 + 60), lining up with the
						// text field's right edge (15 + 250) inside the 280-wide dialog.
						okButton.SetBounds(205, 60, 60, 23);
						okButton.Text = "Ok";
					}
					catch (System.Exception exception)
					{
						handleException(exception);
					}
				}
				return okButton;
			}
			
		}
		private System.Windows.Forms.Panel Pane
		{
			get
			{
				if (pane == null)
				{
					try
					{
						// The field is assigned first, so the Pane reads below return this panel
						// instead of building another one.
						pane = new System.Windows.Forms.Panel();
						pane.Name = "Pane";
						Pane.Controls.Add(TextField);
						TextField.Dock = System.Windows.Forms.DockStyle.None;
						TextField.BringToFront();
						Pane.Controls.Add(CancelButton);
						CancelButton.Dock = System.Windows.Forms.DockStyle.None;
						CancelButton.BringToFront();
						Pane.Controls.Add(OkButton);
						OkButton.Dock = System.Windows.Forms.DockStyle.None;
						OkButton.BringToFront();
					}
					catch (System.Exception exception)
					{
						handleException(exception);
					}
				}
				return pane;
			}
			
		}
		private System.Windows.Forms.Form StringPromptDlg
		{
			get
			{
				if (stringPromptDlg == null)
				{
					try
					{
						// stringPromptDlg is set first so the StringPromptDlg read below returns
						// it; title must already be stored, because it is copied into the caption
						// only here.
						stringPromptDlg = SupportClass.DialogSupport.CreateDialog(new System.Windows.Forms.Form());
						stringPromptDlg.Name = "StringPromptDlg";
						stringPromptDlg.SetBounds(134, 102, 280, 130);
						stringPromptDlg.Text = title;
						stringPromptDlg.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
						StringPromptDlg.Controls.Add(Pane);
						Pane.Dock = System.Windows.Forms.DockStyle.Fill;
						Pane.BringToFront();
					}
					catch (System.Exception exception)
					{
						handleException(exception);
					}
				}
				return stringPromptDlg;
			}
			
		}
		private System.Windows.Forms.TextBox TextField
		{
			get
			{
				if (textField == null)
				{
					try
					{
						textField = new System.Windows.Forms.TextBox();
						textField.Name = "StringValue";
						textField.BackColor = System.Drawing.Color.White;
						textField.SetBounds(15, 20, 250, 23);
					}
					catch (System.Exception exception)
					{
						handleException(exception);
					}
				}
				return textField;
			}
			
		}
		private System.String Value
		{
			get
			{
				return value;
			}
			
		}
		/// <summary>
		/// title is stored before initialize, which reads StringPromptDlg and so builds the dialog
		/// with that caption.
		/// </summary>
		private StringPrompter(System.String title, System.String def, System.Windows.Forms.Form parent)
		{
			this.parent = parent;
			this.title = title;
			TextField.Text = def;
			initialize();
		}
		/// <summary>
		/// Shared Click handler for both buttons; only OK copies the text into value, so a
		/// cancelled prompt leaves value null.
		/// </summary>
		public virtual void  actionPerformed(System.Object event_sender, System.EventArgs e)
		{
			if (event_sender == OkButton)
			{
				value = TextField.Text;
				close();
			}
			if (event_sender == CancelButton)
				close();
		}
		/// <summary>
		/// Called from OK, Cancel and windowClosing; it detaches each handler added in initialize
		/// by passing equal delegates, then disposes the dialog.
		/// </summary>
		private void  close()
		{
			StringPromptDlg.Activated -= new System.EventHandler(windowActivated);
			StringPromptDlg.Closed -= new System.EventHandler(windowClosed);
			StringPromptDlg.Closing -= new System.ComponentModel.CancelEventHandler(windowClosing);
			StringPromptDlg.Deactivate -= new System.EventHandler(windowDeactivated);
			StringPromptDlg.Load -= new System.EventHandler(windowOpened);
			OkButton.Click -= new System.EventHandler(actionPerformed);
			CancelButton.Click -= new System.EventHandler(actionPerformed);
			StringPromptDlg.Dispose();
		}
		private void  handleException(System.Exception exception)
		{
                }
		private void  initialize()
		{
			OkButton.Click += new System.EventHandler(actionPerformed);
			SupportClass.CommandManager.CheckCommand(OkButton);
			CancelButton.Click += new System.EventHandler(actionPerformed);
			SupportClass.CommandManager.CheckCommand(CancelButton);
			StringPromptDlg.Activated += new System.EventHandler(windowActivated);
			StringPromptDlg.Closed += new System.EventHandler(windowClosed);
			StringPromptDlg.Closing += new System.ComponentModel.CancelEventHandler(windowClosing);
			StringPromptDlg.Deactivate += new System.EventHandler(windowDeactivated);
			StringPromptDlg.Load += new System.EventHandler(windowOpened);
		}
		/// <summary>
		/// Selects the default text so typing replaces it, then shows the dialog modally, blocking
		/// until it is closed.
		/// </summary>
		private void  open()
		{
			TextField.SelectAll();
			TextField.Focus();
			StringPromptDlg.ShowDialog();
		}
		/// <summary>
		/// These overloads default title and text to empty strings and pass a new Form as parent.
		/// </summary>
		public static System.String prompt()
		{
			return prompt("", "", new System.Windows.Forms.Form());
		}
		public static System.String prompt(System.String title)
		{
			return prompt(title, "", new System.Windows.Forms.Form());
		}
		public static System.String prompt(System.String title, System.String def)
		{
			return prompt(title, def, new System.Windows.Forms.Form());
		}
		/// <summary>
		/// Returns the text confirmed with OK, or null when the prompt was cancelled or closed.
		/// </summary>
		public static System.String prompt(System.String title, System.String def, System.Windows.Forms.Form parent)
		{
			StringPrompter prompter = new StringPrompter(title, def, parent);
			prompter.open();
			return prompter.value;
		}
		public virtual void  windowActivated(System.Object event_sender, System.EventArgs e)
		{
		}
		public virtual void  windowClosed(System.Object event_sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// The close request is cancelled and close disposes the dialog instead, so the window's
		/// close box acts like Cancel.
		/// </summary>
		public virtual void  windowClosing(System.Object event_sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			close();
		}
		public virtual void  windowDeactivated(System.Object event_sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Not attached in initialize.
		/// </summary>
		public virtual void  windowDeiconified(System.Object event_sender, System.EventArgs e)
		{
		}
		public virtual void  windowIconified(System.Object event_sender, System.EventArgs e)
		{
		}
		public virtual void  windowOpened(System.Object event_sender, System.EventArgs e)
		{
		}
	}
}
