/*
 * Two parameterless exceptions with fixed messages, for bad data and bad parameters.
 */
using System;

namespace SevenZip
{
	class DataErrorException : ApplicationException
	{
		public DataErrorException() : base("Data Error") { }
	}

	class InvalidParamException : ApplicationException
	{
		public InvalidParamException() : base("Invalid Parameter") { }
	}
}
