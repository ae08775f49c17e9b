/*
 * Drives the drawing program only through CommandGetter.InputCommand text commands and checks the
 * picture by exporting it with "e" to a file and reading the rows back. The handler classes'
 * HandleEvents methods run once for the whole fixture, and each test begins by clearing the canvas
 * with "c", because the canvas and handlers are static state shared by all tests. Bad input is
 * checked by catching WrongCommandException and comparing its message with ErrorMessages
 * constants.
 */
using System;
using System.IO;
using NUnit.Framework;
using ConsoleDrawing.Buffering;
using ConsoleDrawing.CommandReading;
using ConsoleDrawing.CommandExecuting;

namespace ConsoleDrawing.Testing
{
	/// <summary>
	/// Zkouší příkazy přes CommandGetter s obsluhou připojenou jako v MainClass.
	/// </summary>
	[TestFixture()]
	public class CommandGetterTester
	{
		[OneTimeSetUp()]
		public void HandleEvents()
		{
			LineCommandsExecutor.HandleEvents();
			RelativeLinesHandler.HandleEvents();
			Exporter.HandleEvents();
			ScriptExecutor.HandleEvents();
			// The instance is not kept; only running its constructor matters here.
			new ConsoleHandler();
		}
		
		[SetUp()]
		public void Clear()
		{
			CommandGetter.InputCommand("c");
		}
		
		[Test()]
		public void TestLine()
		{
			CommandGetter.InputCommand("0 0 1 1 @");
			// Coordinates run from 0 to 1 across the export grid, so the line from 0 0 to 1 1 on a
			// 3×3 export fills the three diagonal cells.
			Assert.AreEqual(new string[] { "@  ", " @ ", "  @" }, Export(3, 3));
		}
		
		[Test()]
		public void TestPointWithSymbol()
		{
			CommandGetter.InputCommand("s *");
			// The point 0.5 0.5 falls in the middle cell of a 3×3 export.
			CommandGetter.InputCommand(0.5+" "+0.5);
			Assert.AreEqual(new string[] { "   ", " * ", "   " }, Export(3, 3));
		}
		
		[Test()]
		public void TestRectangle()
		{
			CommandGetter.InputCommand("s +");
			CommandGetter.InputCommand("r 0 0 1 1");
			Assert.AreEqual(new string[] { "+++", "+ +", "+++" }, Export(3, 3));
		}
		
		[Test()]
		public void TestClear()
		{
			CommandGetter.InputCommand("0 0 1 1");
			CommandGetter.InputCommand("c");
			Assert.AreEqual(new string[] { "   ", "   " }, Export(3, 2));
		}
		
		[Test()]
		public void TestExport()
		{
			string[] rows= Export(7, 4);
			Assert.AreEqual(4, rows.Length);
			Assert.AreEqual(7, rows[3].Length);
		}
		
		[Test()]
		public void TestOpenScript()
		{
			File.WriteAllText("script.txt", "# comment\n\n0 0 1 0 -\n");
			CommandGetter.InputCommand("o script.txt");
			Assert.AreEqual(new string[] { "---", "   " }, Export(3, 2));
			// This only checks that opening startup.txt raises no exception; its drawing is not
			// inspected.
			Assert.DoesNotThrow(() => CommandGetter.InputCommand("o startup.txt"));
		}
		
		[Test()]
		public void TestColors()
		{
			CommandGetter.InputCommand("f 2");
			CommandGetter.InputCommand("b 4");
			// The numbers are ConsoleColor values: 2 is DarkGreen and 4 is DarkRed.
			Assert.AreEqual(ConsoleColor.DarkGreen, Console.ForegroundColor);
			Assert.AreEqual(ConsoleColor.DarkRed, Console.BackgroundColor);
		}
		
		[Test()]
		public void TestHelp()
		{
			TextWriter output= Console.Out;
			StringWriter writer= new StringWriter();
			Console.SetOut(writer);
			// Gives standard input one empty line, so any read made by the help command returns at
			// once instead of waiting.
			Console.SetIn(new StringReader(Environment.NewLine));
			CommandGetter.InputCommand("h");
			Console.SetOut(output);
			StringAssert.Contains(File.ReadAllText("help.txt"), writer.ToString());
		}
		
		[Test()]
		public void TestQuit()
		{
			bool quit= false;
			// The event is static, so this handler stays attached after the test ends.
			CommandGetter.Quit+= () => quit= true;
			CommandGetter.InputCommand("q");
			Assert.IsTrue(quit);
		}
		
		[Test()]
		public void TestErrors()
		{
			Assert.AreEqual(ErrorMessages.unknownCommand, GetErrorMessage("foo"));
			Assert.AreEqual(ErrorMessages.wrongNumberOfParameters, GetErrorMessage("e 10 10"));
			// ConsoleColor values only go from 0 to 15, so 16 is rejected.
			Assert.AreEqual(ErrorMessages.notAConsoleColor, GetErrorMessage("f 16"));
			Assert.AreEqual(ErrorMessages.fileNotFound, GetErrorMessage("o missing.txt"));
			// The coordinate 2 lies outside the 0 to 1 range.
			Assert.AreEqual(ErrorMessages.coordinateNotInRange, GetErrorMessage("2 0 1 1"));
		}
		
		/// <summary>
		/// Exportuje obraz příkazem e a vrátí jeho řádky.
		/// </summary>
		string[] Export(int width, int height)
		{
			CommandGetter.InputCommand("e "+width+" "+height+" picture.txt");
			// Every call overwrites the same picture.txt in the working directory.
			return File.ReadAllLines("picture.txt");
		}
		
		string GetErrorMessage(string command)
		{
			// A command that throws nothing returns this text, so the assertion fails with a
			// readable value.
			string errorMessage= "no exception";
			try
			{
				CommandGetter.InputCommand(command);
			}
			catch (WrongCommandException wce)
			{
				errorMessage= wce.msg;
			}
			
			return errorMessage;
		}
	}
}
