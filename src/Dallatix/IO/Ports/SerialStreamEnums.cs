namespace Dallatix.IO.Ports
{
	/// <summary>
	/// Specifies the number of stop bits used on the <see cref="SerialStream"/> object.
	/// </summary>
	public enum StopBits
	{
		One,
		OnePointFive,
		Two
	}

	/// <summary>
	/// Specifies the stop and start bits of a <see cref="SerialStream"/> object.
	/// </summary>
	public enum Parity
	{
		None,
		Odd,
		Even,
		Mark,
		Space
	}
}
