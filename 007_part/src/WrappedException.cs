/*
 * Unsealed exception whose GetInnerException returns the base InnerException, which is null when
 * built without one. WrappedDetailException derives from it.
 */
using System;
using System.Runtime.CompilerServices;

internal class WrappedException : Exception {
	public WrappedException() {
	}
	public WrappedException(String message) : base(message) {
	}
	public WrappedException(String message, Exception innerException) : base(message, innerException) {
	}
	public Exception GetInnerException() {
		return InnerException;
	}
}
