using System;
using ConsoleDrawing;
using ConsoleDrawing.CommandReading;
using ConsoleDrawing.CommandExecuting;
using System.IO;

namespace ConsoleDrawing.Buffering
{
	/// <summary>
	/// Zpracovává některé události týkající se obsluhy konzole
	///  a samotné konzoly.
	/// </summary>
	public class ConsoleHandler
	{
		string help;
		
		/// <summary>
		/// This subscribes to static CommandGetter events, so every instance adds its own handlers
		/// and help would show once per instance. help.txt is read only here, and StreamReader
		/// throws if it is missing.
		/// </summary>
		public ConsoleHandler()
		{
			CommandGetter.ShowHelp+= ShowHelp;
			CommandGetter.ChangeBackColor+= ChangeBackgroundColor;
			CommandGetter.ChangeForeColor+= ChangeForegroundColor;
			LoadHelp();
			SetUpWindow();
		}
		
		/// <summary>
		/// Ukáže nápovědu.
		/// </summary>
		private void ShowHelp()
		{
			// Blocks until Enter so the help stays visible. The next redraw clears it.
			Console.Clear();
			Console.WriteLine(help);
			Console.ReadLine();
		}
		
		/// <summary>
		/// Změní barvu popředí.
		/// </summary>
		private void ChangeForegroundColor(string[] parameters)
		{
			Console.ForegroundColor= GetColorParameter(parameters);
		}
		
		/// <summary>
		/// Změní barvu pozadí.
		/// </summary>
		private void ChangeBackgroundColor(string[] parameters)
		{
			Console.BackgroundColor= GetColorParameter(parameters);
		}

		/// <summary>
		/// Vrátí barvu zadanou jediným parametrem.
		/// </summary>
		private ConsoleColor GetColorParameter(string[] parameters)
		{
			// Exactly one parameter, a number from 0 to 15.
			Checker.CheckNumberOfParameters(parameters, 1);
			return new ConsoleColorParameters(parameters)[0];
		}
		
		/// <summary>
		/// Načte nápovědu ze souboru do proměnné.
		/// </summary>
		private void LoadHelp()
		{
			StreamReader reader= new StreamReader("help.txt");
			help= reader.ReadToEnd();
			reader.Close();
		}
		
		/// <summary>
		/// Upraví okno konzole.
		/// </summary>
		private void SetUpWindow()
		{
			Console.Title= "Console Drawing";
		}
	}
}
