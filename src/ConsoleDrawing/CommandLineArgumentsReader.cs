using System;

namespace ConsoleDrawing
{
	/// <summary>
	/// Zpracovává argumenty příkazového řádku.
	/// </summary>
	public class CommandLineArgumentsReader
	{
		public string openScriptCommand;
		public bool readonlyMode;
		
		public CommandLineArgumentsReader()
		{
			// args[0] is the program itself, so Length 2 means one user argument. A lone "-r" is
			// therefore taken as a script path.
			string[] args= System.Environment.GetCommandLineArgs();
			
			if (args.Length == 2)
			{
				openScriptCommand= GetOpenScriptCommand(args[1]);
				readonlyMode= false;
			}
			else if (args.Length == 3 && args[1] == "-r")
			{
				openScriptCommand= GetOpenScriptCommand(args[2]);
				readonlyMode= true;
			}
			else
			{
				// Without a usable argument the startup script is opened.
				openScriptCommand= GetShowStartUpCommand();
				readonlyMode= false;
			}
		}
		
		/// <summary>
		/// Vrací text pro otevření zadaného skriptu.
		/// </summary>
		private string GetOpenScriptCommand(string scriptPath)
		{
			return "o "+scriptPath;
		}
		
		/// <summary>
		/// Vrací text pro otevření úvodní obrazovky.
		/// </summary>
		private string GetShowStartUpCommand()
		{
			return "o startup.txt";
		}
	}
}
