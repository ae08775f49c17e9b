/*
 * Measures the cell box a line spans, counting both end cells, so (0,0)-(19,3) gives 20 by 4;
 * ratio is long over short, here 5.
 */
using System;

namespace ConsoleDrawing.Buffering
{
	public class LineArea
	{
		public readonly int longSide;
		public readonly int shortSide;
		public readonly double ratio;
		
		public LineArea(AbsoluteCoordinates absoluteCoordinates)
		{
			int xAbsoluteSize= Math.Abs(absoluteCoordinates.startX - absoluteCoordinates.endX) + 1;
			int yAbsoluteSize= Math.Abs(absoluteCoordinates.startY - absoluteCoordinates.endY) + 1;
			
			longSide= Math.Max(xAbsoluteSize, yAbsoluteSize);
			shortSide= Math.Min(xAbsoluteSize, yAbsoluteSize);
			
			ratio= (double)longSide / shortSide;
		}
	}
}
