/*
 * Holds two optional encoded blobs and converts them to and from a PairMessage: one constructor
 * wraps a message's items as blobs, while ToBytes turns each blob's data into a CryptoKey and
 * encodes a new message. Equality and hashing compare both slots.
 */
using System;

internal sealed class CipherPair
{
	private readonly EncodedBlob mFirst;
	private readonly EncodedBlob mSecond;

	public CipherPair(EncodedBlob first, EncodedBlob second)
	{
		this.mFirst = first;
		this.mSecond = second;
	}

	public CipherPair(PairMessage message)
	{
		// Either item may be absent, and the matching field then stays null.
		if (message.GetFirstItem() != null)
		{
			this.mFirst = new EncodedBlob(message.GetFirstItem());
		}
		if (message.GetSecondItem() != null)
		{
			this.mSecond = new EncodedBlob(message.GetSecondItem());
		}
	}

	public byte[] ToBytes()
	{
		try
		{
			CryptoKey firstKey = null;
			CryptoKey secondKey = null;
			if (this.mFirst != null)
			{
				firstKey = CryptoKey.Create(ByteConverter.ToByteArray(this.mFirst.GetData()));
			}
			if (this.mSecond != null)
			{
				secondKey = CryptoKey.Create(ByteConverter.ToByteArray(this.mSecond.GetData()));
			}
			// A null blob becomes a null key in the message.
			return new PairMessage(firstKey, secondKey).Encode();
		}
		catch (Exception exception)
		{
			// Any failure in conversion or encoding is rethrown as AppStateException, with the
			// original kept as its inner exception.
			throw new AppStateException(exception.Message, exception);
		}
	}

	public EncodedBlob GetFirst()
	{
		return this.mFirst;
	}

	public EncodedBlob GetSecond()
	{
		return this.mSecond;
	}

	public override bool Equals(object obj)
	{
		if (obj == this)
		{
			return true;
		}
		CipherPair cipherPair = obj as CipherPair;
		if (cipherPair == null)
		{
			return false;
		}
		return System.Object.Equals(this.mFirst, cipherPair.mFirst) && System.Object.Equals(this.mSecond, cipherPair.mSecond);
	}

	public override int GetHashCode()
	{
		int num = -1;
		if (this.mFirst != null)
		{
			num ^= this.mFirst.GetHashCode();
		}
		if (this.mSecond != null)
		{
			// Multiplying before the second XOR makes the hash depend on the slot, so swapping the
			// two blobs usually changes it.
			num *= 17;
			num ^= this.mSecond.GetHashCode();
		}
		return num;
	}
}
