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
	public class ZipException : SharpZipBaseException
	{
		/// <summary>
		/// Deserialization constructor, needed for a [Serializable] exception to be rebuilt from
		/// serialized data.
		/// </summary>
		protected ZipException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		/// <summary>
		/// Initialise the Exception
		/// </summary>
		public ZipException() : base()
		{
		}

		/// <summary>
		/// Initialise eith a message string.
		/// </summary>
		/// <param name="message"></param>
		public ZipException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initialise with a message and other exception.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="exception"></param>
		public ZipException(string message, Exception exception) : base(message, exception)
		{
		}
	}
}
