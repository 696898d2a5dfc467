using System;
using System.IO;
using System.Diagnostics;
using de.dorsavel.cebra;

namespace de.dorsavel.cebra.toolAPI 
{
	public class ExeAPI 
	{
		private string startup;
		private string parameter;
		private string command;
		private int status;
		private Process proz;
		private Process rt;
		
		public ExeAPI(string command)
			: this(command,null,null)
		{
		}

		public ExeAPI(string command, string parameter)
			: this(command,parameter,null)
		{
		}
		public ExeAPI(string command, string parameter, string startup)
		{
			// rt is set here but never read afterwards in this class.
			this.rt=Process.GetCurrentProcess();
			this.command = command;
			this.parameter = parameter;
			this.startup = startup;
			// status is 1 from the start and never changed, so every call to execute starts a new
			// process and overwrites proz.
			this.status = 1;
		}

		public virtual void end() 
		{
			try 
			{
				// Throws, and is then logged, if execute was never called or failed, because proz
				// is then null.
				proz.Kill();
			} 
			catch (Exception e) 
			{
				Cebra.println("Exception ending "+command+". "+e);
			}
		}

		public virtual void execute()
		{
			if (status != 1) { return; }
			
			try 
			{
				if (parameter == null) 
				{
					if (startup == null) 
					{
						proz = Process.Start(command);	// Startet nur ein Exe
					} 
					else 
					{
						ProcessStartInfo info = new ProcessStartInfo(command);
						info.WorkingDirectory = startup;
						// Only the working directory changes; ProcessStartInfo keeps its other
						// defaults.
						proz = Process.Start(info); // Startet ein Exe mit Startup-Directory
					}	
				} 
				else if (startup == null) 
				{
					proz = Process.Start(command, parameter); // Startet ein Exe mit Parameter, startet direkt (also nur einmalig ausführbare Dateiein)
				} 
				else 
				{
					ProcessStartInfo info = new ProcessStartInfo(command, parameter);
					info.WorkingDirectory = startup;
					proz = Process.Start(info); // Dto., startet aber mit Startup (s.OBEN)
				}
			}catch (Exception e) 
			{
				// Start failures are only logged; proz is cleared so no earlier process is used.
				proz = null;
				Cebra.println("Exception in de.dorsavel.cebra.ExeAPI.Execute()"+e);
			}
		}
        
		public virtual int waitFor() 
		{
			try 
			{
				proz.WaitForExit();
				// Blocks with no time limit until the process ends.
				return proz.ExitCode;
			}
			catch (Exception e) 
			{
				Cebra.println("Exception waiting for "+command+". "+e);
			}
			// -1 is returned on any failure, so callers can tell it apart from a normal exit code 0.
			return -1;
		}
	}
}
