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
	/// 开启传送
	/// </summary>
	public class OpenGuildFamGateReHandler 
	{
		public OpenGuildFamGateReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
