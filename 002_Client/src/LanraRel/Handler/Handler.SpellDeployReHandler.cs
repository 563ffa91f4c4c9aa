/*
 * Static onProcess accepts the network manager and decoded bean, then returns at once with an
 * empty body, changing no state.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 切换符文
	/// </summary>
	public class SpellDeployReHandler 
	{
		public SpellDeployReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
