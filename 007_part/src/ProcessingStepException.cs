/*
 * Sealed subtype of ProcessingException that only forwards its constructors. Catch blocks can
 * single it out, while ProcessingException handlers still match it.
 */
using System;

internal sealed class ProcessingStepException : ProcessingException {
	public ProcessingStepException() {
	}
	public ProcessingStepException(String message) : base(message) {
	}
	public ProcessingStepException(String message, Exception innerException) : base(message, innerException) {
	}
}
