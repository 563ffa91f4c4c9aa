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
	/// 领取月卡充值奖励返回
	/// </summary>
	public class RechargeGetMonthAwardReHandler 
	{
		public RechargeGetMonthAwardReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
