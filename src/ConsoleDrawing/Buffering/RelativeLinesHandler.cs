/*
 * Keeps the one list of lines that both redraw and export render; LineAdded appends to it and
 * ClearBuffer empties it, and the getter hands out this live list.
 */
using ConsoleDrawing.CommandExecuting;
using ConsoleDrawing.CommandReading;
using System.Collections.Generic;

namespace ConsoleDrawing.Buffering
{
	/// <summary>
	/// Spravuje, které relativní čáry se mají vykreslit.
	/// </summary>
	public static class RelativeLinesHandler
	{
		private static List<RelativeCoordinates> relativeLines= new List<RelativeCoordinates>();
		
		/// <summary>
		/// Calling this twice would subscribe both handlers twice, storing each added line two
		/// times.
		/// </summary>
		public static void HandleEvents()
		{
			LineCommandsExecutor.LineAdded+= AddLine;
			CommandGetter.ClearBuffer+= RemoveLines;
		}
		
		public static List<RelativeCoordinates> RelativeLines
		{
			get
			{
				return relativeLines;
			}
		}
		
		private static void AddLine(RelativeCoordinates relativeLine)
		{
			relativeLines.Add(relativeLine);
		}
		
		private static void RemoveLines()
		{
			relativeLines.Clear();
		}
	}
}
