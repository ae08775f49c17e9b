/*
 * Carries a msg shown to the user and, when wrapping a Convert error, that error's text in
 * basicMsg; the base Message is not set.
 */
using System;

namespace ConsoleDrawing
{
	public class WrongCommandException : ApplicationException
	{
		public string msg;
		public string basicMsg;
		
		public WrongCommandException()
		{
		}
		
		public WrongCommandException(string msg)
		{
			this.msg= msg;
		}
		
		public WrongCommandException(string msg, string basicMsg)
		{
			this.msg= msg;
			this.basicMsg= basicMsg;
		}
	}
}
