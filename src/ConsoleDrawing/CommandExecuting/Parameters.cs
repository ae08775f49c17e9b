/*
 * Four small wrappers, each parsing a whole array of command argument strings into one typed
 * array: integers, coordinates limited to 0..1, single characters and console colours. Conversion
 * errors from Convert are rethrown as WrongCommandException, carrying a message from ErrorMessages
 * plus the original exception text, so the command loop can report them. Parsing happens in the
 * constructors, so an existing object holds only values that passed these checks.
 */
using System;
using System.Collections;

namespace ConsoleDrawing.CommandExecuting
{
	public class IntParameters : IEnumerable
	{
		int[] parameters;
		
		public IntParameters(params string[] inputParameters)
		{
			parameters= new int[inputParameters.Length];
			
			for (int i= 0; i < inputParameters.Length; i++)
			{
				parameters[i]= GetIntFromString(inputParameters[i]);
			}
		}
		
		/// <summary>
		/// Text that is not an integer maps to wrongParameterFormat; values outside Int32 map to
		/// numberTooLarge.
		/// </summary>
		private static int GetIntFromString(string input)
		{
			int value;
			try
			{
				value= Convert.ToInt32(input);
			}
			catch (FormatException exception)
			{
				throw new WrongCommandException(ErrorMessages.wrongParameterFormat,
				                                exception.Message);
			}
			catch (OverflowException exception)
			{
				throw new WrongCommandException(ErrorMessages.numberTooLarge,
				                                exception.Message);
			}
			return value;
		}
		
		public int this[int index]
		{
			get
			{
				return parameters[index];
			}
		}
		
		public IEnumerator GetEnumerator()
		{
			return parameters.GetEnumerator();
		}
		
		/// <summary>
		/// Returns the internal array itself, as do the other GetParameters methods, so changes to
		/// it show through this object.
		/// </summary>
		public int[] GetParameters()
		{
			return parameters;
		}
	}
	
	public class CoordinateParameters : IEnumerable
	{
		double[] parameters;
		
		public CoordinateParameters(params string[] inputParameters)
		{
			parameters= new double[inputParameters.Length];
			
			for (int i= 0; i < inputParameters.Length; i++)
			{
				parameters[i]= GetCoordinateParameterFromString(inputParameters[i]);
			}
		}
		
		private static double GetCoordinateParameterFromString(string parameter)
		{
			double value= GetDoubleFromString(parameter);
			CheckIfParameterIsInRange(value);
			
			return value;
		}
		
		private static double GetDoubleFromString(string parameter)
		{
			double value;
			try
			{
				value= Convert.ToDouble(parameter);
			}
			catch (FormatException exception)
			{
				throw new WrongCommandException(ErrorMessages.wrongParameterFormat,
				                                exception.Message);
			}
			catch (OverflowException exception)
			{
				throw new WrongCommandException(ErrorMessages.wrongParameterFormat,
				                                exception.Message);
			}
			return value;
		}
		
		private static void CheckIfParameterIsInRange(double parameter)
		{
			// Both ends are allowed: 0 and 1 pass, 1.01 is rejected.
			if (parameter > 1 || parameter < 0)
			{
				throw new WrongCommandException(ErrorMessages.coordinateNotInRange);
			}
		}

		public double this[int index]
		{
			get
			{
				return parameters[index];
			}
		}
		
		public IEnumerator GetEnumerator()
		{
			return parameters.GetEnumerator();
		}
		
		public double[] GetParameters()
		{
			return parameters;
		}
	}
	
	public class CharParameters : IEnumerable
	{
		char[] parameters;
		
		public CharParameters(params string[] inputParameters)
		{
			parameters= new char[inputParameters.Length];
			
			// An empty array is rejected here so that GetFirstParameter can always read index 0.
			if (parameters.Length == 0)
			{
				throw new WrongCommandException(ErrorMessages.wrongNumberOfParameters);
			}
			
			for (int i= 0; i < inputParameters.Length; i++)
			{
				parameters[i]= GetCharFromString(inputParameters[i]);
			}
		}
		
		private static char GetCharFromString(string parameter)
		{
			char value;
			try
			{
				// Convert.ToChar accepts exactly one character, so "ab" throws FormatException,
				// and a null string throws ArgumentNullException.
				value= Convert.ToChar(parameter);
			}
			catch (FormatException exception)
			{
				throw new WrongCommandException(ErrorMessages.symbolNotOneCharacter,
				                                exception.Message);
			}
			catch (ArgumentNullException exception)
			{
				throw new WrongCommandException(ErrorMessages.parameterIsNull,
				                                exception.Message);
			}
			
			return value;
		}
		
		public char this[int index]
		{
			get
			{
				return parameters[index];
			}
		}
		
		public IEnumerator GetEnumerator()
		{
			return parameters.GetEnumerator();
		}
		
		public char[] GetParameters()
		{
			return parameters;
		}
		
		public char GetFirstParameter()
		{
			return parameters[0];
		}
	}
	
	public class ConsoleColorParameters : IEnumerable
	{
		ConsoleColor[] parameters;
		
		/// <summary>
		/// There is no count check here, so an empty array gives an empty colour array;
		/// ConsoleHandler checks for exactly one value first.
		/// </summary>
		public ConsoleColorParameters(params string[] inputParameters)
		{
			parameters= new ConsoleColor[inputParameters.Length];
			
			for (int i= 0; i < inputParameters.Length; i++)
			{
				parameters[i]= GetConsoleColorFromString(inputParameters[i]);
			}
		}
		
		private static ConsoleColor GetConsoleColorFromString(string parameter)
		{
			// Parsed as an integer first, so non-numeric text fails with IntParameters' messages;
			// 0..15 covers all ConsoleColor values, e.g. 12 becomes Red.
			int value= new IntParameters(parameter).GetParameters()[0];
			if (value < 0 || value > 15)
			{
				throw new WrongCommandException(ErrorMessages.notAConsoleColor);
			}
			
			return (ConsoleColor)value;
		}
		
		public ConsoleColor this[int index]
		{
			get
			{
				return parameters[index];
			}
		}
		
		public IEnumerator GetEnumerator()
		{
			return parameters.GetEnumerator();
		}
		
		public ConsoleColor[] GetParameters()
		{
			return parameters;
		}
	}
}
