/*
 * Serializable exception deriving from ApplicationException that adds no state. Every constructor
 * forwards to the base, and the protected serialization constructor can be reached from
 * subclasses.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

[Serializable]
internal class AppFailureException : ApplicationException {
	protected AppFailureException(SerializationInfo info, StreamingContext context) : base(info, context) {
	}
	public AppFailureException() {
	}
	public AppFailureException(String message) : base(message) {
	}
	public AppFailureException(String message, Exception innerException) : base(message, innerException) {
	}
}
