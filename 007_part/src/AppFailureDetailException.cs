/*
 * Sealed subtype of AppFailureException that only forwards each standard constructor to its base.
 * The private serialization constructor lets the formatter rebuild it from SerializationInfo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

[Serializable]
internal sealed class AppFailureDetailException : AppFailureException {
	private AppFailureDetailException(SerializationInfo info, StreamingContext context) : base(info, context) {
	}
	public AppFailureDetailException() {
	}
	public AppFailureDetailException(String message) : base(message) {
	}
	public AppFailureDetailException(String message, Exception innerException) : base(message, innerException) {
	}
}
