/*
 * Reads each PID file name in the given directory, or the current one, as a process id, kills a
 * running ReportingAgent or ReportingExecutor with that id, and deletes the file.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace ExecuterCleaner
{
	class ExecuterCleaner
	{
        static void Main( string[] args )
        {
            string reportingExecutorDir = Directory.GetCurrentDirectory();
			if( args.Length > 0 )
				reportingExecutorDir = args[0];
						
			string[] files = Utility.PIDFile.GetPIDFiles(reportingExecutorDir);
                        
			foreach( string path in files )
			{
				string file = Path.GetFileName( path );
				
				try 
				{
					using Process proc = Process.GetProcessById( int.Parse(file) );

					// A process with this id but another name is left running, though its PID file
					// is still deleted.
					if( proc.ProcessName.Equals( "ReportingAgent" )
						|| proc.ProcessName.Equals( "ReportingExecutor" ) )
					{
						proc.Kill();
						proc.WaitForExit();
					}
					
					Utility.PIDFile.DeletePIDFile( reportingExecutorDir, file );
					
					Trace.WriteLine( "[ExecuterCleaner][Destroy Process] PID=" + file );
				}
				catch( ArgumentException ex )
				{
					// GetProcessById throws this when no process has the id, so the stale file is
					// deleted.
					Utility.PIDFile.DeletePIDFile( reportingExecutorDir, file );
					
					Trace.WriteLine( "[ExecuterCleaner] Could not kill process (" + file + ")\r\n" + ex.ToString() );
				}
				catch( Exception ex )
				{
					// Other failures, such as a non-numeric file name, keep the PID file.
					Trace.WriteLine( "[ExecuterCleaner] Could not kill process (" + file + ")\r\n" + ex.ToString() );
				}
				
			}
		}//end Main
	}//end class
}
