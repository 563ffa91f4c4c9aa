/*
 * An exception type derived from MarshalException, so any handler for MarshalException also
 * catches it; it adds no members.
 */
using System;

namespace LanraRel
{
	[Serializable]
	public class MarshalEOFException : MarshalException
	{
		public MarshalEOFException() { }
		public MarshalEOFException(string message) : base(message) { }
		public MarshalEOFException(string message, Exception InnerException)
			: base(message, InnerException) { }
	}
}
