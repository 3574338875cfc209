/*
 * Copies Unity log output into a text file under persistentDataPath. Initialize opens the file and
 * hooks the log callback, AppLog filters each message by type, and Release writes a closing line
 * and closes the writer.
 */
using UnityEngine;
using System;
using System.IO;

public class AppLogReport
{
	public static string LogFilename = "AppLog.log";
	public static bool isLogNormalMessage=false;
    public  static string	filename;
 	static StreamWriter	fileWriter;

    public static void Initialize()
    {		
		filename = Application.persistentDataPath +"/"+ LogFilename;
		// CreateText replaces any log left by an earlier run.
		fileWriter = File.CreateText( filename );
		fileWriter.WriteLine ("Start Log @ {0}", DateTime.Now.ToString() );
	    fileWriter.Flush();
		Application.RegisterLogCallback(new Application.LogCallback(AppLog));
					
    }
	
	static void AppLog(string condition, string stackTrace, LogType type){
		if (fileWriter != null && !Application.isEditor)
		{
			// Errors are written but not flushed, while exceptions add their stack trace and are
			// flushed at once.
			if( type == LogType.Error )
			{
				fileWriter.WriteLine(condition);
				fileWriter.WriteLine( "\n" );
			}
			else if( type == LogType.Exception ) 
			{
				fileWriter.WriteLine(condition);
				fileWriter.Write(stackTrace);
				fileWriter.WriteLine( "\n" );
				fileWriter.Flush();
			} 
			else if( isLogNormalMessage )
			{
				fileWriter.WriteLine(condition);
			}
		}
	}

    public static void Release()
    {        
        // After Release the callback stays registered, but AppLog ignores messages because the
        // writer is null.
        if (fileWriter != null)
        {
			fileWriter.WriteLine ("End Log @ {0}", DateTime.Now.ToString() );			
			fileWriter.Close ();
			fileWriter = null;			
        }

    }
}
