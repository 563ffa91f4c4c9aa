/*
 * Message callback whose static onProcess has an empty body; the manager and bean it receives are
 * ignored and no state changes.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 通知客户端公会战开始
	/// </summary>
	public class NotifyGuildWarOpenHandler 
	{
		public NotifyGuildWarOpenHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
