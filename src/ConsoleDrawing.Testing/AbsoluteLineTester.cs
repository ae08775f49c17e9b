/*
 * Checks the run lengths AbsoluteLine computes for diagonal lines at three picture sizes; each
 * expected queue sums to the line's longer side.
 */
using NUnit.Framework;
using ConsoleDrawing.Buffering;
using System.Collections.Generic;

namespace ConsoleDrawing.Testing
{
	[TestFixture()]
	public class AbsoluteLineTester
	{
		public AbsoluteLineTester ()
		{
		}
		
		[Test()]
		public void TestCase ()
		{
			AbsoluteLine line= new AbsoluteLine(new RelativeCoordinates(0, 0, 1, 1), new Size(20, 4));
			// Size 20x4 maps the line to cells (0,0)-(19,3), a 20 by 4 area with ratio 5, so there
			// are four runs of 5.
			Assert.AreEqual(GetSegments(5, 5, 5, 5), line.lineSegments);
			
			line= new AbsoluteLine(new RelativeCoordinates(0.5, 0.5, 1, 1), new Size(9, 5));
			Assert.AreEqual(GetSegments(2, 2, 1), line.lineSegments);
			
			line= new AbsoluteLine(new RelativeCoordinates(0, 0, 1, 1), new Size(11, 3));
			Assert.AreEqual(GetSegments(4, 4, 3), line.lineSegments);
		}
		
		private Queue<int> GetSegments(params int[] values)
		{
			return new Queue<int>(values);
		}
	}
}
