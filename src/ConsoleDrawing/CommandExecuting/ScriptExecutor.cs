/*
 * Runs a script file by feeding each of its lines to CommandGetter.InputCommand in file order.
 */
using System;
using ConsoleDrawing;
using ConsoleDrawing.CommandReading;
using System.IO;

namespace ConsoleDrawing.CommandExecuting
{
	public static class ScriptExecutor
	{
		/// <summary>
		/// K události OpenScript připojí metodu OpenScript
		/// </summary>
		public static void HandleEvents()
		{
			CommandGetter.OpenScript+= OpenScript;
		}
		
		public static void OpenScript(string[] parameters)
		{
			Checker.CheckNumberOfParameters(parameters, 1);
			Checker.CheckIfFileExists(parameters[0]);
			
			string[] commands= ReadCommandsFromFile(parameters[0]);
			ExecuteCommands(commands);
		}
		
		private static void ExecuteCommands(string[] commands)
		{
			// An exception from any command leaves the rest of the file unrun.
			foreach (string command in commands)
			{
				CommandGetter.InputCommand(command);
			}
		}
		
		private static string[] ReadCommandsFromFile(string fileName)
		{
			StreamReader reader= new StreamReader(fileName);
			// Splits at line feeds, so a trailing line break yields a final empty command.
			return reader.ReadToEnd().Split(Convert.ToChar(10));
		}
	}
}
