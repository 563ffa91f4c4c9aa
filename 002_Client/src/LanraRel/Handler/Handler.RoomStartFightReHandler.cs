/*
 * Message callback with an empty static onProcess: the network manager and bean passed in are not
 * read and nothing changes.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 队伍开启副本战斗
	/// </summary>
	public class RoomStartFightReHandler 
	{
		public RoomStartFightReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
