namespace ConsoleDrawing
{
	/// <summary>
	/// Reprezentuje souřadnice a symbol pro vykreslení jedoho
	///  úseku v relativním rozlišení.
	/// 
	/// Vlastnosti relativnícho rozlišení jsou:
	///  1. Počáteční bod nemusí být před koncovým, program si i tak
	///     vše srovná.
	///  2. Obraz se nezdeformuje při změně velikosti okna, jelikož
	///     vždy zůstanou tyto vztahy kordinátů zachovány.
	/// </summary>
	public class RelativeCoordinates
	{
		public double startX;
		public double startY;
		public double endX;
		public double endY;
		public char symbol;
		
		public RelativeCoordinates(double startX, double startY,
		                           double endX, double endY)
		{
			// Without a given symbol, 'X' is used.
			Initialize(startX, startY, endX, endY, 'X');
		}
		
		public RelativeCoordinates(double startX, double startY,
		                           double endX, double endY, char symbol)
		{
			Initialize(startX, startY, endX, endY, symbol);
		}
		
		/// <summary>
		/// Expects at least four values: startX, startY, endX, endY.
		/// </summary>
		public RelativeCoordinates(double[] coordinates)
		{
			Initialize(coordinates[0], coordinates[1],
			           coordinates[2], coordinates[3], 'X');
		}
		
		public RelativeCoordinates(double[] coordinates, char symbol)
		{
			Initialize(coordinates[0], coordinates[1],
			           coordinates[2], coordinates[3], symbol);
		}
		
		private void Initialize(double startX, double startY,
		                           double endX, double endY, char symbol)
		{
			this.startX= startX;
			this.startY= startY;
			this.endX= endX;
			this.endY= endY;
			this.symbol= symbol;
			
			SwapStartAndEndIfNecessary();
		}
		
		/// <summary>
		/// Keeps startX &lt;= endX. Y moves with X, so the segment stays the same. Equal X values
		/// are not swapped, so a vertical line may have startY &gt; endY.
		/// </summary>
		private void SwapStartAndEndIfNecessary()
		{
			if (endX < startX)
			{
				double replace= endX;
				endX= startX;
				startX= replace;
				
				replace= endY;
				endY= startY;
				startY= replace;
			}
		}
	}
}
