/*
 * Holds the prompt that Redrawer writes before reading each command.
 */
namespace ConsoleDrawing
{
    public static class Texts
    {
        public static readonly string inputCommand = "Input command: ";
    }
}
