namespace SunsetBiker.Server
{
	/// <summary>
	/// The server's answer to a call: its data on success, its error message otherwise.
	/// </summary>
	public class Response
	{
		private readonly bool success;

		public string Error { get; }
		/// <summary>The call's data type (e.g. SupportRequestNewData), or null.</summary>
		public object Data { get; }

		public Response(bool success, string error, object data)
		{
			this.success = success;
			Error = error;
			Data = data;
		}

		public bool isSuccess()
		{
			return success;
		}
	}
}
