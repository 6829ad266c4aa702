using System;

namespace SunsetBiker.Server
{
	/// <summary>
	/// The server's answer to a newsletter sign-up.
	/// </summary>
	[Serializable]
	public class NewsletterNewData
	{
		/// <summary>The id the server gave the new sign-up.</summary>
		public int id;
	}
}
