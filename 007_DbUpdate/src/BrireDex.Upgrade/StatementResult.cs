/*
 * Holds the outcome of one SQL statement: its text, state, affected row count and any exception,
 * with ErrorText giving the exception message or an empty string.
 */
using System;

namespace BrireDex.Upgrade
{
	public class StatementResult
	{
		public StatementState State { get; internal set; }
		public string Statement { get; internal set; }
		public int RowsAffected { get; internal set; }
		public Exception Error { get; internal set; }

		public string ErrorText 
		{
			get
			{
				if (Error != null)
				{
					return Error.Message;
				}

				return string.Empty;
			}
		}
	}
}
