using System;

namespace Client.Account
{
	/// <summary>
	/// Type of server group
	/// </summary>
	public enum ServerGroupEnum
	{
		/// <summary>
		/// Values start at zero, so an uninitialised field selects MyServer.
		/// </summary>
		MyServer = 0,
		RecommendServer = 1,
		CommonServer = 2,
	};
}
