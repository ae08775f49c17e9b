using System;
using ConsoleDrawing.Buffering;
using ConsoleDrawing.CommandReading;
using ConsoleDrawing.CommandExecuting;

namespace ConsoleDrawing
{
	class MainClass
	{
		public static ConsoleHandler bufferHandler;
		static bool readyToQuit= false;
		
		public static void Main()
		{
			SetPreferences();
			// Handlers must be subscribed before any command runs, including the startup script
			// below.
			HandleEvents();
			
			CommandLineArgumentsReader commandLineReader= new CommandLineArgumentsReader();
			OpenScriptOrShowStartUp(commandLineReader);
			
			// In read-only mode the program ends after the script is drawn and reads no commands.
			if (!commandLineReader.readonlyMode)
			{
				StartCommandListening();
			}
		}
		
		/// <summary>
		/// Nastaví nutné preference.
		/// </summary>
		static void SetPreferences()
		{
			Console.WriteLine(Console.BufferHeight);
			bufferHandler= new ConsoleHandler();
			CommandGetter.Quit += Quit;
		}
		
		/// <summary>
		/// Obsluhuje události.
		/// </summary>
		static void HandleEvents()
		{
			LineCommandsExecutor.HandleEvents();
			RelativeLinesHandler.HandleEvents();
			Exporter.HandleEvents();
			ScriptExecutor.HandleEvents();
		}
		
		/// <summary>
		/// Zeptá se na to, jestli má otevřít konkrétní skript, nebo
		///  jestli nemá ukázat úvodní obrazovku.
		/// </summary>
		/// <param name="reader">Odkaz na argumenty příkazové řádky</param>
		static void OpenScriptOrShowStartUp(CommandLineArgumentsReader reader)
		{
			
			try
			{
				CommandGetter.InputCommand("c");
				// Errors here are written straight to the console, and the console is still
				// redrawn afterwards.
				CommandGetter.InputCommand(reader.openScriptCommand);
			}
			catch (WrongCommandException exception)
			{
				Console.WriteLine(exception.msg);
			}
			
			Redrawer.Redraw();
		}
		
		/// <summary>
		/// Spustí čekání na uživatelův příkaz.
		/// </summary>
		static void StartCommandListening()
		{
			while (!readyToQuit)
			{
				// Only WrongCommandException is caught, and its text appears at the next prompt.
				// Any other exception ends the program.
				try
				{
					string command= Redrawer.RedrawAndGetCommand();
					CommandGetter.InputCommand(command);
				}
				catch (WrongCommandException exception)
				{
					Redrawer.messages.Enqueue(exception.msg);
				}
			}
		}
		
		/// <summary>
		/// Ukončí program.
		/// </summary>
		static void Quit()
		{
			// The loop checks the flag only after the current command has returned.
			readyToQuit= true;
		}
	}
}
