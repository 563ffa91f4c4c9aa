/*
 * The static callback receives the network manager and the decoded bean but its body is empty, so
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
	/// 请求完成成就
	/// </summary>
	public class RequestAchievementCompleteReHandler 
	{
		public RequestAchievementCompleteReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
