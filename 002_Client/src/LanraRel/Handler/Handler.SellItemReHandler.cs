/*
 * Message callback with an empty static onProcess: the network manager and bean passed in are not
 * read, so nothing changes.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 物品批量销售回应
	/// </summary>
	public class SellItemReHandler 
	{
		public SellItemReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
