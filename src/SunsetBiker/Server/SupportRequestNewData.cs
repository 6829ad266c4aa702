using System;

namespace SunsetBiker.Server
{
	/// <summary>
	/// The server's answer to a new support request.
	/// </summary>
	[Serializable]
	public class SupportRequestNewData
	{
		/// <summary>The id the server gave the new request.</summary>
		public int id;
	}
}
