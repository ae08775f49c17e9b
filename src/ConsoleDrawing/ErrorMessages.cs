/*
 * Texts shown to the user through WrongCommandException.msg; the main loop queues that text in
 * Redrawer.messages, which prints it before the next prompt.
 */
namespace ConsoleDrawing
{
    public static class ErrorMessages
    {
        public static readonly string unknownCommand = "Unknown command!";
        public static readonly string wrongNumberOfParameters = "Wrong number of parameters!";
        public static readonly string wrongParameterFormat = "Wrong format of parameters!";
        public static readonly string notAConsoleColor = "Number is not a console color!";
        public static readonly string fileNotFound = "File not found!";
        public static readonly string coordinateNotInRange = "Coordinate must be in range 0 - 1!";
        public static readonly string symbolNotOneCharacter = "Symbol must be 1 character long!";
        /// <summary>
        /// Only integer parsing uses this; an overflowing coordinate reports wrongParameterFormat
        /// instead.
        /// </summary>
        public static readonly string numberTooLarge = "Number is too large!";
        public static readonly string parameterIsNull = "Parameter is null!";
    }
}
