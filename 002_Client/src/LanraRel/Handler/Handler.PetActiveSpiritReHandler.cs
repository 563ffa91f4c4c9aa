/*
 * Casts the incoming bean to PetActiveSpiritRe and passes it to
 * Game.Instance.NetSend.Handle_PetActiveSpiritRe, which does all the client-side work.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 激活精灵
	/// </summary>
	public class PetActiveSpiritReHandler 
	{
		public PetActiveSpiritReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			// A bean of any other runtime type throws InvalidCastException here.
			LanraRel.Bean.PetActiveSpiritRe bean = (LanraRel.Bean.PetActiveSpiritRe)_arg_;
			Client.Game.Instance.NetSend.Handle_PetActiveSpiritRe(bean);
		}
	}
}
