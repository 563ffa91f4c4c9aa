/*
 * The static onProcess takes the network manager and a decoded bean and does nothing with either,
 * so arrival has no client-side effect.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 精灵商店兑换结果
	/// </summary>
	public class PetPieceShopBuyReHandler 
	{
		public PetPieceShopBuyReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
