using System.IO;

namespace ConsoleDrawing.CommandExecuting
{
	public static class Checker
	{
		/// <summary>
		/// V případě zadání špatného počtu parametrů příkazu vyhodí výjimku.
		/// </summary>
		public static void CheckNumberOfParameters(string[] parameters, params int[] possibleNumbers)
		{
			// Passes if the count equals any listed number. With no numbers listed it always
			// throws.
			bool isNumberRight= false;
			
			foreach (int possibleNumber in possibleNumbers)
			{
				if (parameters.Length == possibleNumber)
				{
					isNumberRight= true;
				}
			}
			
			if (!isNumberRight)
			{
				throw new WrongCommandException(ErrorMessages.wrongNumberOfParameters);
			}
		}
		
		/// <summary>
		/// V případě, že soubor není nalezen, vyhodí výjimku.
		/// </summary>
		public static void CheckIfFileExists(string fileName)
		{
			// File.Exists also returns false for invalid paths or paths the process cannot access.
			if (File.Exists(fileName) == false)
			{
				throw new WrongCommandException(ErrorMessages.fileNotFound);
			}
		}
	}
}
