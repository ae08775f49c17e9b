using System;

namespace ConsoleDrawing
{
	/// <summary>
	/// Integer cell coordinates of a line. isGrowing and isSteep are computed once in the
	/// constructor, so changing the public fields later leaves them stale.
	/// </summary>
	public class AbsoluteCoordinates
	{
		public int startX;
		public int startY;
		public int endX;
		public int endY;
		
		public bool isGrowing;
		public bool isSteep;
		
		public AbsoluteCoordinates(int startX, int startY, int endX, int endY)
		{
			this.startX= startX;
			this.startY= startY;
			this.endX= endX;
			this.endY= endY;
			
			SetValues();
		}
		
		/// <summary>
		/// Expects at least four values, in the order startX, startY, endX, endY.
		/// </summary>
		public AbsoluteCoordinates(int[] coordinates)
		{
			startX= coordinates[0];
			startY= coordinates[1];
			endX= coordinates[2];
			endY= coordinates[3];
			
			SetValues();
		}
		
		/// <summary>
		/// Uloží do proměnné spočítané hodnoty.
		/// </summary>
		private void SetValues()
		{
			isGrowing= IsGrowing();
			isSteep= IsSteep();
		}
		
		/// <summary>
		/// Jestli úsečka zleva doprava roste.
		/// </summary>
		private bool IsGrowing()
		{
			// Y grows downward in Picture.ToString, so a larger start Y means the line rises
			// toward its end.
			return startY > endY;
		}
		
		/// <summary>
		/// Jestli má úsečka více výšku než šířku.
		/// </summary>
		private bool IsSteep()
		{
			// The comparison is strict, so a 45-degree line is not steep.
			return Math.Abs(startX - endX) < Math.Abs(startY - endY);
		}
	}
}
