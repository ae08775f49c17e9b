using ConsoleDrawing.Buffering;
using ConsoleDrawing.CommandReading;
using System;
using ConsoleDrawing.CommandExecuting;
using System.IO;

namespace ConsoleDrawing
{
	/// <summary>
	/// Exportuje aktuální obraz do specifického rozlišení.
	/// </summary>
	public static class Exporter
	{
		/// <summary>
		/// K události připojí metodu
		/// </summary>
		public static void HandleEvents()
		{
			CommandGetter.Export+= Export;
		}
		
		/// <summary>
		/// Na vstupu chce šířku, výšku a název souboru. Obraz v tomto
		///  rozlišení zapíše do souboru a změří dobu exportu.
		/// </summary>
		public static void Export(string[] parameters)
		{
			// The duration covers parsing, drawing and writing the file. If an exception is
			// thrown, no message is queued.
			DateTime dateTimeStart= DateTime.Now;
			
			Checker.CheckNumberOfParameters(parameters, 3);
			// Only width and height are integers. The third parameter is the file name, and
			// StreamWriter overwrites an existing file.
			IntParameters pars= new IntParameters(parameters[0], parameters[1]);
			ExecuteExport(new Size(pars[0], pars[1]),
			              parameters[2]);
			
			TimeSpan timeSpan= DateTime.Now - dateTimeStart;
			Redrawer.messages.Enqueue("Export duration: "+timeSpan.TotalMilliseconds+" ms");
		}
		
		private static void ExecuteExport(Size size, string fileName)
		{
			// Reuses PictureDrawer, so its shared picture is replaced. The next console redraw
			// rebuilds it.
			Picture picture= PictureDrawer.GetPictureWithLines(size,
			                                                   RelativeLinesHandler.RelativeLines);
			DrawVirtualBufferToFile(fileName, picture);
		}
		
		/// <summary>
		/// Vykreslí virtuální obraz daného rozlišení do souboru.
		/// </summary>
		private static void DrawVirtualBufferToFile(string fileName, Picture picture)
		{
			StreamWriter writer= new StreamWriter(fileName);
			writer.Write(picture.ToString());
			writer.Close();
		}
	}
}
