/*
 * Exception carrying an IErrorInfo, which is stored as given and returned unchanged by GetInfo.
 */
using System;

internal sealed class ErrorInfoException : Exception {
	private IErrorInfo info;

	public ErrorInfoException(IErrorInfo info) {
		this.info = info;
	}

	public IErrorInfo GetInfo() {
		return info;
	}
}
