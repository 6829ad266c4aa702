namespace zenvelin.sbr2
{
	/// <summary>
	/// A level object whose state the time machine records and puts back.
	/// </summary>
	public interface IRewindable
	{
		object RewindGetState();
		void RewindSetState(object state);
	}
}
