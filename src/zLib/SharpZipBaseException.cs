using System;
using System.Runtime.Serialization;

namespace zLib
{
	/// <summary>
	/// An application deifned exception is thrown to indicate an error
	/// condition when using classes in the SharpZLib library.
	///
	/// Applcation code should not catch this exception but instead let the
	/// library throw the exception.
	/// </summary>
	[Serializable]
	public class SharpZipBaseException : ApplicationException
	{
		/// <summary>
		/// Deserialization constructor, needed for a [Serializable] exception to be rebuilt from
		/// SerializationInfo.
		/// </summary>
		protected SharpZipBaseException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		/// <summary>
		/// Initialise a SharpZipBaseException 
		/// </summary>
		public SharpZipBaseException () : base()
		{
		}

		/// <summary>
		/// Initialise a SharpZipBaseException with a message
		/// </summary>
		public SharpZipBaseException (string msg) : base(msg)
		{
		}

		/// <summary>
		/// Initialise a SharpZipBase exception with a message and
		/// nested exception.
		/// </summary>
		public SharpZipBaseException (string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
