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
	/// 场景服通知客户端开启
	/// </summary>
	public class NotifyCSOpenHandler 
	{
		public NotifyCSOpenHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
