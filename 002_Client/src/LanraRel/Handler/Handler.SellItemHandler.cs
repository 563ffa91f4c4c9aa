/*
 * Static onProcess takes the network manager and decoded bean and performs no work, so this
 * message leaves state as it was.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 物品批量销售请求
	/// </summary>
	public class SellItemHandler 
	{
		public SellItemHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
