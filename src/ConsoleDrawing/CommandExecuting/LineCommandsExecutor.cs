/*
 * Turns line, rectangle and symbol commands into RelativeCoordinates and hands each one to
 * LineAdded subscribers. Parameter strings are parsed by the Parameters classes, which throw
 * WrongCommandException on bad input before any event is raised. The current symbol is shared
 * state: it is stamped onto each new line that has no symbol of its own, while lines already added
 * keep theirs.
 */
using ConsoleDrawing.Buffering;
using ConsoleDrawing.CommandReading;

namespace ConsoleDrawing.CommandExecuting
{
	/// <summary>
	/// Provádí příkazy týkající se čar.
	/// </summary>
	public static class LineCommandsExecutor
	{
		private static char currentSymbol= '#';
		
		public delegate void LineAddedEventHandler(RelativeCoordinates line);
		public static event LineAddedEventHandler LineAdded;
		
		public static void HandleEvents()
		{
			CommandGetter.AddLine+= AddLine;
			CommandGetter.AddRectangle+= AddRectangle;
			CommandGetter.ChangeSymbol+= ChangeSymbol;
		}
		
		/// <summary>
		/// Zpracuje parametry příkazu AddLine.
		///  1. příklad: [počátek x] [počátek y]
		///  2. příklad: [počátek x] [počátek y] [konec x] [konec y]
		/// </summary>
		public static void AddLine(string[] parameters)
		{
			// Two or three values give a single point, with the start reused as the end; four or
			// five give a full line. With three or five values, the last one is the symbol.
			Checker.CheckNumberOfParameters(parameters, 2, 3, 4, 5);
			
			CoordinateParameters coordinateParameters;
			
			if (parameters.Length == 2 || parameters.Length == 3)
			{
				coordinateParameters=
					new CoordinateParameters(parameters[0], parameters[1],
					                         parameters[0], parameters[1]);
			}
			else
			{
				coordinateParameters=
					new CoordinateParameters(parameters[0], parameters[1],
					                         parameters[2], parameters[3]);
			}
			
			RelativeCoordinates coordinates;
			
			if (parameters.Length == 3)
			{
				CharParameters charParameters= new CharParameters(parameters[2]);
				coordinates= new RelativeCoordinates(coordinateParameters.GetParameters(),
				                                     charParameters.GetFirstParameter());
			}
			else if (parameters.Length == 5)
			{
				CharParameters charParameters= new CharParameters(parameters[4]);
				coordinates= new RelativeCoordinates(coordinateParameters.GetParameters(),
				                                     charParameters.GetFirstParameter());
			}
			else
			{
				coordinates= new RelativeCoordinates(coordinateParameters.GetParameters(),
				                                     currentSymbol);
			}
			
			// Raised only when something is subscribed; otherwise the parsed line is dropped.
			if (LineAdded != null)
			{
				LineAdded(coordinates);
			}
		}
		
		/// <summary>
		/// Vytvoří ze dvou souřadnic čtyři souřadnice čtyř čar, tvořících
		///  obdélník. Z nich vytvoří objekty pro vykreslení a předá je metodě
		///  pro přidání řádku.
		/// </summary>
		public static void AddRectangle(string[] parameters)
		{
			// Rectangles take only the two corners and use the current symbol.
			Checker.CheckNumberOfParameters(parameters, 4);
			
			CoordinateParameters coordinateParameters=
				new CoordinateParameters(parameters);
			RelativeCoordinates[] lines= GetRectangleCoordinates(coordinateParameters.GetParameters());
			
			if (LineAdded != null)
			{
				for (int i= 0; i < lines.Length; i++)
				{
					LineAdded(lines[i]);
				}
			}
		}
		
		private static RelativeCoordinates[] GetRectangleCoordinates(double[] coordinates)
		{
			RelativeCoordinates relative= new RelativeCoordinates(coordinates);
			
			double x1= relative.startX;
			double y1= relative.startY;
			// RelativeCoordinates swaps the corners when the first lies to the right, so w is
			// never negative, while h keeps its sign.
			double w= relative.endX - relative.startX;
			double h= relative.endY - relative.startY;
			
			RelativeCoordinates[] lines= new RelativeCoordinates[4];
			// For 0.2 0.2 0.6 0.8 this gives a top edge (0.2,0.2)-(0.6,0.2), a left edge, a right
			// edge at x 0.6 and a bottom edge at y 0.8.
			lines[0]= new RelativeCoordinates(x1, y1, x1+w, y1, currentSymbol);
			lines[1]= new RelativeCoordinates(x1, y1, x1, y1+h, currentSymbol);
			lines[2]= new RelativeCoordinates(x1+w, y1, x1+w, y1+h, currentSymbol);
			lines[3]= new RelativeCoordinates(x1, y1+h, x1+w, y1+h, currentSymbol);
			
			return lines;
		}
		
		/// <summary>
		/// Změní symbol, který má být vykreslen u čar.
		/// </summary>
		private static void ChangeSymbol(string[] parameters)
		{
			Checker.CheckNumberOfParameters(parameters, 1);
			
			CharParameters charParameters= new CharParameters(parameters);
			currentSymbol= charParameters.GetFirstParameter();
		}
	}
}
