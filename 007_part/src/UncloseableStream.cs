/*
 * StreamWrapper whose Close override always throws a plain Exception instead of closing.
 */
using System;
using System.IO;

internal sealed class UncloseableStream : StreamWrapper {
	public UncloseableStream(Stream stream) : base(stream) {
	}

	public override void Close() {
		throw new Exception("Close() called on UncloseableStream");
	}
}
