/*
 * Unsealed exception with the usual three constructors and no state. ProcessingStepException
 * derives from it.
 */
using System;

internal class ProcessingException : Exception {
	public ProcessingException() {
	}
	public ProcessingException(String message) : base(message) {
	}
	public ProcessingException(String message, Exception innerException) : base(message, innerException) {
	}
}
