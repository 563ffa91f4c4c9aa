/*
 * Static onProcess receives the network manager and decoded bean but has an empty body, so client
 * state stays unchanged.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 队伍等待超时
	/// </summary>
	public class RoomTimeOutHandler 
	{
		public RoomTimeOutHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
