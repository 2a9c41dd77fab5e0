/*
 * Sealed subtype of ChannelProcessingException that only forwards its constructors. Catch blocks
 * can single it out by type, while handlers for the base still match it.
 */
using System;

internal sealed class ChannelProcessingStepException : ChannelProcessingException {
	public ChannelProcessingStepException() {
	}
	public ChannelProcessingStepException(String message) : base(message) {
	}
	public ChannelProcessingStepException(String message, Exception innerException) : base(message, innerException) {
	}
}
