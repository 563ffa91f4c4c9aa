/*
 * Casts the incoming bean to PetUpSpiritRe and passes it to
 * Game.Instance.NetSend.Handle_PetUpSpiritRe, which does all the client-side work.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 提升精灵
	/// </summary>
	public class PetUpSpiritReHandler 
	{
		public PetUpSpiritReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			// A bean of any other runtime type throws InvalidCastException here.
			LanraRel.Bean.PetUpSpiritRe bean = (LanraRel.Bean.PetUpSpiritRe)_arg_;
			Client.Game.Instance.NetSend.Handle_PetUpSpiritRe(bean);
		}
	}
}
