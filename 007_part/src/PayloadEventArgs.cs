/*
 * Event data pairing a name, fixed at construction, with a byte array. The one-argument
 * constructor leaves the array null, and SetData can replace it.
 */
using System;

internal sealed class PayloadEventArgs : EventArgs {
	private String name;
	private Byte[] data;

	public PayloadEventArgs(String name) {
		this.name = name;
	}

	public PayloadEventArgs(String name, Byte[] data) {
		this.name = name;
		this.data = data;
	}

	public String GetName() {
		return name;
	}

	public Byte[] GetData() {
		return data;
	}

	public void SetData(Byte[] data) {
		this.data = data;
	}
}
