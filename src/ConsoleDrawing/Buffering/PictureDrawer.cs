/*
 * Renders a list of relative lines into a new Picture of a given size. Each line becomes an
 * AbsoluteLine whose queued runs are drawn one after another: a run steps coordinate1 by
 * operator1, then coordinate2 moves one step by operator2 before the next run. The picture being
 * filled sits in the static field, so two calls must not overlap.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ConsoleDrawing.Buffering
{
	/// <summary>
	/// Kreslí čáry do virtuálního obrazu.
	/// </summary>
	public static class PictureDrawer
	{
		public static Picture picture;
		
		public static Picture GetPictureWithLines(Size pictureSize, List<RelativeCoordinates> relativeLines)
		{
			picture= new Picture(pictureSize);
			
			foreach (RelativeCoordinates relativeLine in relativeLines)
			{
				AbsoluteLine absoluteLine= new AbsoluteLine(relativeLine, pictureSize);
				DrawSegments(absoluteLine);
			}
			
			return picture;
		}
		
		private static void DrawSegments(AbsoluteLine absoluteLine)
		{
			// This is the line's own queue, so drawing empties it.
			Queue<int> lineSegments= absoluteLine.lineSegments;
			LineDirection lineDirection= new LineDirection(absoluteLine.absoluteCoordinates);
			
			DrawFinalLine(lineSegments, lineDirection, absoluteLine.symbol);
		}
		
		private static void DrawFinalLine(Queue<int> lineSegments,
		                                  LineDirection lineDirection, char symbol)
		{
			while (lineSegments.Count > 0)
			{
				int segmentLimit= GetLimitOfSegment(lineSegments, lineDirection);
				DrawSegment(segmentLimit, lineDirection, symbol);
				lineDirection.coordinate2+= lineDirection.operator2;
			}
		}
		
		private static int GetLimitOfSegment(Queue<int> lineSegments, LineDirection lineDirection)
		{
			int segmentLimit= lineDirection.coordinate1;
			// The limit is one past the run's last cell, e.g. coordinate1 3 with operator1 1 and
			// run 5 gives 8, covering cells 3..7.
			segmentLimit+= lineDirection.operator1 * lineSegments.Dequeue();
			return segmentLimit;
		}
		
		private static void DrawSegment(int segmentLimit, LineDirection lineDirection, char symbol)
		{
			while (Math.Abs(segmentLimit - lineDirection.coordinate1) > 0)
			{
				DrawSymbol(lineDirection, symbol);
				lineDirection.coordinate1= lineDirection.coordinate1 + lineDirection.operator1;
			}
		}
		
		private static void DrawSymbol(LineDirection lineDirection, char symbol)
		{
			// isOperator1X tells which picture axis coordinate1 stands for.
			if (lineDirection.isOperator1X)
			{
				picture[lineDirection.coordinate1, lineDirection.coordinate2]= symbol;
			}
			else
			{
				picture[lineDirection.coordinate2, lineDirection.coordinate1]= symbol;
			}
		}
	}
}
