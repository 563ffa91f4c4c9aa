/*
 * Static onProcess takes the network manager and decoded bean and performs no work, so this
 * message leaves client state as it was.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 获取游戏实时人数
	/// </summary>
	public class RankGetRealTimeInfoReHandler 
	{
		public RankGetRealTimeInfoReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
