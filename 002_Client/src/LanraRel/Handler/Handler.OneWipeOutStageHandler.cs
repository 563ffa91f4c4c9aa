/*
 * Static onProcess accepts the network manager and decoded bean, then returns at once with an
 * empty body, changing no client state.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 一键扫荡
	/// </summary>
	public class OneWipeOutStageHandler 
	{
		public OneWipeOutStageHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
