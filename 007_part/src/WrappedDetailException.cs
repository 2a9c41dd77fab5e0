/*
 * Sealed subtype of WrappedException that forwards its three constructors. It inherits
 * GetInnerException for reaching the wrapped cause.
 */
using System;

internal sealed class WrappedDetailException : WrappedException {
	public WrappedDetailException() {
	}
	public WrappedDetailException(String message) : base(message) {
	}
	public WrappedDetailException(String message, Exception innerException) : base(message, innerException) {
	}
}
