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
	/// 进入随机活动副本返回
	/// </summary>
	public class RandomActivityStageReHandler 
	{
		public RandomActivityStageReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
