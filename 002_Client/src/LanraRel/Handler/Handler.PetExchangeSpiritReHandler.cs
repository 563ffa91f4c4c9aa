/*
 * Casts the incoming bean to PetExchangeSpiritRe, writes it to the console, and then hands it to
 * Game.Instance.NetSend.Handle_PetExchangeSpiritRe.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 交换精灵
	/// </summary>
	public class PetExchangeSpiritReHandler 
	{
		public PetExchangeSpiritReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.PetExchangeSpiritRe bean = (LanraRel.Bean.PetExchangeSpiritRe)_arg_;
			// Logs "@@@" followed by the bean's type name and its ToString text, before
			// forwarding, so the log line appears even if the handler fails.
			Console.WriteLine("@@@ {0} {1}", bean.GetType().Name, bean);
			Client.Game.Instance.NetSend.Handle_PetExchangeSpiritRe(bean);
		}
	}
}
