/*
 * Static onProcess takes the network manager and the decoded bean and performs no work, so this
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
	/// 请求成就奖励
	/// </summary>
	public class RequestAchievementRewardReHandler 
	{
		public RequestAchievementRewardReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
