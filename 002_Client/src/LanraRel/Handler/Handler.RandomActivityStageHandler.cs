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
	/// 通知随机活动副本信息
	/// </summary>
	public class RandomActivityStageHandler 
	{
		public RandomActivityStageHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
