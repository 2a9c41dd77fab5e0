/*
 * Read-only, non-seekable Stream that feeds a base stream to an InflateState codec in 512-byte
 * chunks and hands back the codec's output. The Boolean constructor sets up method_1, and Read
 * then calls method_4. The Int32 level constructor sets up method_8, and Read then calls
 * method_12.
 */
using System;
using System.IO;

internal sealed class InflaterStream : Stream {
	private Int32 flushMode;
	private Boolean isDeflating;
	private Stream baseStream;
	private Boolean isClosed;
	private Boolean inputExhausted;

	public InflaterStream(Stream stream) : this(stream, false) {
	}

	private InflateState codec = new InflateState();

	private Byte[] inputBuffer = new Byte[512];

	private Byte[] singleByteBuffer = new Byte[1];

	public InflaterStream(Stream stream, Boolean nowrap) {
		baseStream = stream;
		codec.method_1(nowrap);
		isDeflating = false;
		codec.byte_0 = inputBuffer;
		codec.int_0 = 0;
		codec.int_1 = 0;
	}

	public InflaterStream(Stream stream, Int32 level) {
		baseStream = stream;
		codec.method_8(level);
		isDeflating = true;
		codec.byte_0 = inputBuffer;
		codec.int_0 = 0;
		codec.int_1 = 0;
	}

	public sealed override Boolean CanRead {
		get {
			return !isClosed;
		}
	}

	public sealed override Boolean CanSeek {
		get {
			return false;
		}
	}

	public sealed override Boolean CanWrite {
		get {
			return false;
		}
	}

	public override void Close() {
		if(!isClosed) {
			isClosed = true;
			baseStream.Close();
		}
	}

	public sealed override void Flush() {
	}

	public Int32 GetFlushMode() {
		return flushMode;
	}

	public void SetFlushMode(Int32 mode) {
		flushMode = mode;
	}

	public sealed override Int64 Length {
		get {
			throw new NotSupportedException();
		}
	}

	public sealed override Int64 Position {
		get {
			throw new NotSupportedException();
		}
		set {
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Points the codec's output at buffer from offset. It returns count minus the remaining int_3,
	/// so with count 100 and int_3 left at 40 it returns 60.
	/// </summary>
	public override Int32 Read(Byte[] buffer, Int32 offset, Int32 count) {
		if(count == 0) {
			return 0;
		}
		codec.byte_1 = buffer;
		codec.int_2 = offset;
		codec.int_3 = count;
		while(true) {
			// Refills only once the codec holds no buffered input. A base read of zero or less
			// marks the input as exhausted for good.
			if(codec.int_1 == 0 && !inputExhausted) {
				codec.int_0 = 0;
				codec.int_1 = baseStream.Read(inputBuffer, 0, inputBuffer.Length);
				if(codec.int_1 <= 0) {
					codec.int_1 = 0;
					inputExhausted = true;
				}
			}
			Int32 result = isDeflating ? codec.method_12(flushMode) : codec.method_4(flushMode);
			// A result of -5 after the input is exhausted counts as end of data.
			if(inputExhausted && result == -5) {
				return 0;
			}
			if(result != 0 && result != 1) {
				throw new IOException((isDeflating ? "de" : "in") + "flating: " + codec.string_0);
			}
			// No output together with exhausted input or result 1 means end of stream. Only result
			// 0 with no output and input still left goes round the loop again.
			if((inputExhausted || result == 1) && codec.int_3 == count) {
				return 0;
			}
			if(codec.int_3 != count || result != 0) {
				return count - codec.int_3;
			}
		}
	}

	/// <summary>
	/// A zero-byte Read becomes -1; otherwise the byte is returned as a value from 0 to 255.
	/// </summary>
	public override Int32 ReadByte() {
		if(Read(singleByteBuffer, 0, 1) <= 0) {
			return -1;
		}
		return singleByteBuffer[0];
	}

	public sealed override Int64 Seek(Int64 offset, SeekOrigin origin) {
		throw new NotSupportedException();
	}

	public sealed override void SetLength(Int64 value) {
		throw new NotSupportedException();
	}

	public Int64 GetTotalIn() {
		return codec.long_0;
	}

	public Int64 GetTotalOut() {
		return codec.long_1;
	}

	public sealed override void Write(Byte[] buffer, Int32 offset, Int32 count) {
		throw new NotSupportedException();
	}
}
