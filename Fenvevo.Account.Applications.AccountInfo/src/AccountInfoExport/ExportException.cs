using System;

namespace Fenvevo.Account.Applications.AccountInfoExport.Exceptions
{
	/// <summary>An export of accounting data could not be written.</summary>
	public class ExportException : Exception
	{
		public ExportException(string message)
			: base(message)
		{
		}
	}
}
