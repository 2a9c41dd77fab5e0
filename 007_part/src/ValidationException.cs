/*
 * Exception that carries only a message, adds no state and offers no other constructors.
 */
using System;

internal sealed class ValidationException : Exception {
	public ValidationException(String message) : base(message) {
	}
}
