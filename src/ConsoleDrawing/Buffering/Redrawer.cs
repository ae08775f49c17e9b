using System;
using System.Collections.Generic;

namespace ConsoleDrawing.Buffering
{
	public static class Redrawer
	{
		/// <summary>
		/// Messages are printed once, at the next prompt, and then discarded.
		/// </summary>
		public static Queue<string> messages= new Queue<string>();
		
		/// <summary>
		///  1) Požádá o překreslení okna, což změří čas nutný pro překreslení.
		///  2) Vrátí zadaný text od uživatele.
		/// </summary>
		/// <returns>Zadaný text od uživatele.</returns>
		public static string RedrawAndGetCommand()
		{
			// Only the redraw is timed. The wait for user input is not included.
			DateTime dateTimeStart= DateTime.Now;
			Redraw();
			TimeSpan timeSpan= DateTime.Now - dateTimeStart;
			messages.Enqueue("Redrawing duration: "+timeSpan.TotalMilliseconds+" ms");
			
			return GetCommand();
		}
		
		/// <summary>
		///  1) Najde velikost konzole.
		///  2) Najde obraz v zadaném rozlišení.
		///  3) Vykreslí ho do konzole.
		/// </summary>
		public static void Redraw()
		{
			Size consoleSize= GetCurrentConsoleSize();
			Picture picture= PictureDrawer.
				GetPictureWithLines(consoleSize, RelativeLinesHandler.RelativeLines);
			DrawPictureToConsole(picture);
		}
		
		/// <summary>
		/// Vrací velikost konzole.
		/// </summary>
		private static Size GetCurrentConsoleSize()
		{
			// One row is kept free for the message and prompt line written after the picture. The
			// width is reduced by the length of the newline sequence.
			return new Size(Console.BufferWidth - Environment.NewLine.Length,
			                Console.BufferHeight - 1);
		}
		
		/// <summary>
		/// Vykreslí obraz do konzole.
		/// </summary>
		private static void DrawPictureToConsole(Picture picture)
		{
			Console.Clear();
			Console.Write(picture.ToString());
		}
		
		/// <summary>
		///  1) Vypíše zprávy uložené ve frontě.
		///  2) V dolní řádce okna požádá uživatele o zadání textu.
		///  3) Správně nastaví barvu pozadí a popředí.
		/// </summary>
		/// <returns>Zadaný text od uživatele.</returns>
		private static string GetCommand()
		{
			// The prompt always uses white on black. The user's colors are saved and restored
			// afterwards so the picture keeps them.
			ConsoleColor lastForeColor= Console.ForegroundColor;
			ConsoleColor lastBackColor= Console.BackgroundColor;
			
			Console.ForegroundColor= ConsoleColor.White;
			Console.BackgroundColor= ConsoleColor.Black;
			
			while (messages.Count > 0)
			{
				// Empty messages are dropped without printing a separator.
				if (messages.Peek() != "")
				{
					Console.Write("{0} | ", messages.Dequeue());
				}
				else
				{
					messages.Dequeue();
				}
			}
			
			Console.Write(Texts.inputCommand);
			string text= Console.ReadLine();
			
			Console.ForegroundColor= lastForeColor;
			Console.BackgroundColor= lastBackColor;
			
			return text;
		}
	}
}
