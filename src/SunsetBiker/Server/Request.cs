namespace SunsetBiker.Server
{
	/// <summary>
	/// A call sent to the game's server: a success when the server was reached and accepted it.
	/// </summary>
	public class Request
	{
		private readonly bool success;

		public Request(bool success)
		{
			this.success = success;
		}

		public bool isSuccess()
		{
			return success;
		}
	}
}
