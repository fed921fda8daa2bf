using System;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
	/// <summary>
	/// Raised when the module fails to load; Nested is the message used when a second failure
	/// occurs while handling the first.
	/// </summary>
	[Serializable]
	internal class ModuleLoadException : Exception
	{
		public const string Nested = "A nested exception occurred after the primary exception that caused " +
		                             "the C++ module to fail to load.\n";


		protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
		{
		}

		public ModuleLoadException(string message) : base(message)
		{
		}
	}


	// Name: 
	//		ModuleLoadExceptionHandlerException
	//
	// Summary:
	//		When an exception is thrown while handling a ModuleLoadException
	//		from module initialization, ModuleLoadExceptionHandlerException
	//		stores both exceptions and throws the result.
	//	
	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		/// <summary>
		/// Holds the nested exception. The primary exception is the base InnerException, not this
		/// field.
		/// </summary>
		private Exception m_innerException;
		/// <summary>
		/// Placeholders: {0} the type, {1} the message, {2} the primary exception, {3} the nested
		/// one.
		/// </summary>
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		// Summary:
		//		Called by the serialization code to reconstruct the exception.
		//
		// Parameters:
		//	[IN] info:
		//		Serialization information.
		//
		//	[IN] context:
		//		Streaming context.
		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The key must match the one written by GetObjectData, or the nested exception is lost
			// on deserialization.
			m_innerException = (Exception) info.GetValue("NestedException", typeof (Exception));
		}

		// Summary:
		//		Constructor for the ModuleLoadExceptionHandlerException class.
		//
		// Parameters:
		//	[IN] message:
		//		The message of the primary exception.
		//
		//	[IN] innerException:
		//		The primary exception.
		//
		//	[IN] nestedException:
		//		The nested exception.
		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			NestedException = nestedException;
		}

		// Name: 
		//		NestedException
		//
		// Summary:
		//		Gets and sets the exception that was thrown while
		//		handling the original ModuleLoadException.

		public Exception NestedException
		{
			get { return m_innerException; }
			set { m_innerException = value; }
		}

		// Name: 
		//		ToString()
		//
		// Summary:
		//		Uses the Exception message output format, but adds the primary and nested exceptions.
		public override string ToString()
		{
			string szNested;
			string szOuterToString;

			// A missing primary or nested exception prints as an empty section rather than
			// failing.
			if (InnerException != null)
				szOuterToString = InnerException.ToString();
			else
				szOuterToString = String.Empty;

			if (NestedException != null)
				szNested = NestedException.ToString();
			else
				szNested = String.Empty;

			return String.Format(formatString, GetType(), Message ?? String.Empty, szOuterToString ?? String.Empty,
			                     szNested ?? String.Empty);
		}

		// Name: GetObjectData(SerializationInfo info, StreamingContext context)	
		//
		// Summary:	
		//		Stores the nested exceptions to the SerializationInfo packet.
		//
		// Parameters:
		//	[IN] info:		
		//		Serialization information.
		//
		//	[IN] context:	
		//		Streaming context.
		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Base data is stored first, then the nested exception under the same key the
			// serialization constructor reads.
			base.GetObjectData(info, context);
			info.AddValue("NestedException", NestedException, typeof (Exception));
		}
	}
}
