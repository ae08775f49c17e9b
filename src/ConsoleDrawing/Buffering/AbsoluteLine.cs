/*
 * Maps a line from 0..1 coordinates to the cells of a given picture size and splits it into runs
 * along its longer axis, queued in the order PictureDrawer draws them.
 */
using ConsoleDrawing.CommandExecuting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ConsoleDrawing.Buffering
{
	/// <summary>
	/// Uchovává souřadnice a symbol pro vodorovnou, svislou nebo úhlopříčnou
	///  přímku v obraze absolutního rozlišení.
	/// </summary>
	public class AbsoluteLine
	{
		public AbsoluteCoordinates absoluteCoordinates;
		public char symbol;
		public Queue<int> lineSegments= new Queue<int>();
		
		public AbsoluteLine(RelativeCoordinates relativeLine, Size pictureSize)
		{
			absoluteCoordinates= GetAbsoluteCoordinates(pictureSize, relativeLine);
			symbol= relativeLine.symbol;
			CountSegments();
		}
		
		private AbsoluteCoordinates GetAbsoluteCoordinates(Size pictureSize,
		                                                   RelativeCoordinates relativeLine)
		{
			// Size is a struct, so only this copy shrinks; this makes 1.0 land on the last cell,
			// e.g. width 20 gives x 0..19, and the casts below truncate.
			pictureSize.width--;
			pictureSize.height--;
			
			int startX= (int)(pictureSize.width * relativeLine.startX);
			int startY= (int)(pictureSize.height * relativeLine.startY);
			int endX= (int)(pictureSize.width * relativeLine.endX);
			int endY= (int)(pictureSize.height * relativeLine.endY);
			
			return new AbsoluteCoordinates(startX, startY, endX, endY);
		}

		/// <summary>
		/// Spočítá délky jednotlivých úseků přímky.
		/// </summary>
		private void CountSegments()
		{
			LineArea lineArea= new LineArea(absoluteCoordinates);
			
			// The two are equal only when the short side is one cell, a horizontal or vertical
			// line, which is drawn as one run.
			if (lineArea.ratio == lineArea.longSide)
			{
				CountSegmentsForHorizontalOrVerticalLine(lineArea);
			}
			else
			{
				CountSegmentsForAnyLine(lineArea);
			}
		}
		
		/// <summary>
		/// Spočítá délky jednotlivých úseků vodorovné či svislé přímky.
		/// </summary>
		private void CountSegmentsForHorizontalOrVerticalLine(LineArea lineArea)
		{
			lineSegments.Enqueue(lineArea.longSide);
		}
		
		/// <summary>
		/// Spočítá délky jednotlivých úseků šikmé přímky.
		/// </summary>
		private void CountSegmentsForAnyLine(LineArea lineArea)
		{
			int currentSegmentLength;
			int segmentsSum= 0;
			double surplus= 0;
			
			do
			{
				// Runs are rounded up and the negative surplus is carried on, so the running total
				// tracks the exact multiple of ratio; ratio 5/3 starts with 2, 2.
				currentSegmentLength= (int)Math.Ceiling(surplus + lineArea.ratio);
				lineSegments.Enqueue(currentSegmentLength);
				segmentsSum+= currentSegmentLength;
				surplus= surplus + lineArea.ratio - currentSegmentLength;
			}
			while (segmentsSum < lineArea.longSide);
			
			// The loop's last run may overshoot, so it is replaced by the remainder and the runs
			// sum exactly to longSide, e.g. 5 - (2 + 2) = 1.
			segmentsSum= segmentsSum - lineSegments.Last();
			lineSegments= new Queue<int>(lineSegments.Take(lineSegments.Count - 1));
			lineSegments.Enqueue(lineArea.longSide - segmentsSum);
		}
	}
}
