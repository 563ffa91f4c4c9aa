/*
 * Static onProcess receives the network manager and decoded bean but has an empty body, so this
 * message leaves client state unchanged.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 通知客户端充值成功
	/// </summary>
	public class RechargeSuccessHandler 
	{
		public RechargeSuccessHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
