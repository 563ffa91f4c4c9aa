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
	/// 放入仓库
	/// </summary>
	public class PutStashItemReHandler 
	{
		public PutStashItemReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
