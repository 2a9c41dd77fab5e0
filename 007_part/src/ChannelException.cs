/*
 * Exception that carries only a message and adds no other constructors or state.
 */
using System;

internal sealed class ChannelException : Exception {
	public ChannelException(String message) : base(message) {
	}
}
