/*
 * Holds a character grid indexed [x, y] and renders it as text, one row per y.
 */
using System.Collections;
using System;
using System.Text;

namespace ConsoleDrawing.Buffering
{
	/// <summary>
	/// Reprezentace virtuálního obrazu.
	/// </summary>
	public class Picture : IEnumerable
	{
		char[,] picture;
		public Size size;
		
		public Picture(Size size)
		{
			picture= new char[size.width, size.height];
			this.size= size;
		}
		
		public char this[int x, int y]
		{
			get
			{
				return picture[x, y];
			}
			set
			{
				picture[x, y]= value;
			}
		}
		
		/// <summary>
		/// Enumerates every cell, unset ones included, in the array's own order, which runs through
		/// all y for each x.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return picture.GetEnumerator();
		}
		
		/// <summary>
		/// Vrací obraz ve formě textu.
		/// </summary>
		public override string ToString()
		{
			string newLineText= Environment.NewLine;
			StringBuilder sb= new StringBuilder((size.width + newLineText.Length) * size.height);
			char symbol;
			
			for (int yAxis= 0; yAxis < size.height; yAxis++)
			{
				for (int xAxis= 0; xAxis < size.width; xAxis++)
				{
					symbol= this[xAxis, yAxis];
					// A cell never written holds char 0 and is printed as a space.
					sb.Append(symbol != 0 ? symbol.ToString() : " ");
				}
				
				sb.Append(newLineText);
			}
			
			return sb.ToString();
		}
	}
}
