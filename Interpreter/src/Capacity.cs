namespace Interpreter
{
	/// <summary>
	/// How many channels a wire, or screen controls a channel, may hold.
	/// </summary>
	public enum Capacity
	{
		Single,
		Multiple
	}
}
