/*
 * Turns one line of input into a call on one of the static events. The line is trimmed and split
 * on single spaces, and an empty line or one whose first token starts with '#' is ignored. A lone
 * token must be q, c or h, and longer lines are routed on their first token. Most handlers receive
 * the remaining tokens, but the line handler receives every token. Subscribers must be attached
 * before InputCommand runs, because an event with no handler is skipped silently.
 */
using System;
using ConsoleDrawing;
using ConsoleDrawing.CommandReading;
using ConsoleDrawing.CommandExecuting;


namespace ConsoleDrawing
{
    namespace CommandReading // glavne komande
    {
        public static class CommandGetter
        {
            /// <summary>
            /// Events for commands that take no arguments.
            /// </summary>
            public delegate void DefaultEventHandler();
            public static event DefaultEventHandler Quit;
            public static event DefaultEventHandler ClearBuffer;
            public static event DefaultEventHandler ShowHelp;

            /// <summary>
            /// Handlers receive tokens as raw strings, and this class does no parsing or validation
            /// of them.
            /// </summary>
            public delegate void ParametersEventHandler (string[] parameters);
            public static event ParametersEventHandler ChangeForeColor;
            public static event ParametersEventHandler ChangeBackColor;
            public static event ParametersEventHandler Export;
            public static event ParametersEventHandler OpenScript;
            public static event ParametersEventHandler ChangeSymbol;
            public static event ParametersEventHandler AddLine;
            public static event ParametersEventHandler AddRectangle;

            /// <summary>
            /// Example: "r 0.1 0.2 0.3 0.4" splits into five tokens and raises AddRectangle with
            /// the last four. "  q " trims to one token and raises Quit.
            /// </summary>
            public static void InputCommand(string command)
            {
                string[] parameters = GetParameters(command);

                if (IsCommentOrEmpty(parameters[0]))
                    return;
                else if (parameters.Length <= 1)
                    ExecuteOneParameterCommand(parameters[0]);
                else
                    ExecuteMoreParametersCommand(parameters);
            }

            private static string[] GetParameters(string command)
            {
                // Split returns at least one element, so parameters[0] exists even for blank
                // input, where it is the empty string. Repeated spaces produce empty tokens: "f
                // 1" gives {"f", "", "1"}, and ChangeForeColor then gets {"", "1"}.
                return command.Trim().Split(' ');
            }

            private static bool IsCommentOrEmpty(string parameter)
            {
                if (parameter.Length == 0)
                    return true;
                else if (parameter[0] == '#')
                    return true;
                else
                    return false;
            }

            private static void ExecuteOneParameterCommand(string parameter)
            {
                switch (parameter)
                {
                    case "":
                        break;
                    case "q":
                        Quit?.Invoke();
                        break;
                    case "c":
                        ClearBuffer?.Invoke();
                        break;
                    case "h":
                        ShowHelp?.Invoke();
                        break;
                    default:
                        // Any other single token, including a lone number, is an error and is not
                        // treated as a line command.
                        throw new WrongCommandException(ErrorMessages.unknownCommand);
                }
            }

            private static void ExecuteMoreParametersCommand(string[] parameters)
            {
                string command = parameters[0];
                string[] cleanParameters = GetCleanParameters(parameters);

                switch (command)
                {
                    case "#":
                        break;
                    case "b":
                        ChangeBackColor?.Invoke(cleanParameters);
                        break;
                    case "e":
                        Export?.Invoke(cleanParameters);
                        break;
                    case "f":
                        ChangeForeColor?.Invoke(cleanParameters);
                        break;
                    case "o":
                        OpenScript?.Invoke(cleanParameters);
                        break;
                    case "s":
                        ChangeSymbol?.Invoke(cleanParameters);
                        break;
                    case "r":
                        AddRectangle?.Invoke(cleanParameters);
                        break;
                    default:
                        // An unrecognised first token is taken as line data, so the whole array,
                        // first token included, is passed on.
                        AddLine?.Invoke(parameters);
                        break;
                }
            }

            private static string[] GetCleanParameters(string[] parameters)
            {
                // Only called with two or more tokens, so the copy always has at least one
                // element.
                string[] cleanParameters = new string[parameters.Length - 1];
                for (int i = 1; i < parameters.Length; i++)
                    cleanParameters[i - 1] = parameters[i];
                
                return cleanParameters;
            }
        }
    }
}
