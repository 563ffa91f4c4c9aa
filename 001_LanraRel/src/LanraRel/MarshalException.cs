/*
 * Plain Exception subtype with the three standard constructors, serving as the base of
 * MarshalEOFException.
 */
using System;

namespace LanraRel
{
	[Serializable]
	public class MarshalException : Exception
	{
		public MarshalException() { }
		public MarshalException(string message) : base(message) { }
		public MarshalException(string message, Exception InnerException)
			: base(message, InnerException) { }
	}
}
