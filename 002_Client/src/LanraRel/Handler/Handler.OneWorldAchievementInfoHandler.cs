/*
 * The static callback receives the network manager and decoded bean but its body is empty, so
 * nothing is updated on receipt.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 通知全服成就信息
	/// </summary>
	public class OneWorldAchievementInfoHandler 
	{
		public OneWorldAchievementInfoHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
