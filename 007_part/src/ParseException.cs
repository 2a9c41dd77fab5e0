/*
 * Exception that carries only a message, with no inner-exception constructor and no state.
 */
using System;

internal sealed class ParseException : Exception {
	public ParseException(String message) : base(message) {
	}
}
