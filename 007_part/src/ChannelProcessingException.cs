/*
 * Unsealed exception with the three usual constructors and no state of its own.
 * ChannelProcessingStepException derives from it, so catching this type also catches that one.
 */
using System;

internal class ChannelProcessingException : Exception {
	public ChannelProcessingException() {
	}
	public ChannelProcessingException(String message) : base(message) {
	}
	public ChannelProcessingException(String message, Exception innerException) : base(message, innerException) {
	}
}
