/*
 * Casts the incoming bean to ReBirthPetRe and passes it to
 * Game.Instance.NetSend.Handle_ReBirthPetRe, which does all the client-side work.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 重生
	/// </summary>
	public class ReBirthPetReHandler 
	{
		public ReBirthPetReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			// A bean of any other runtime type throws InvalidCastException here.
			LanraRel.Bean.ReBirthPetRe bean = (LanraRel.Bean.ReBirthPetRe)_arg_;
			Client.Game.Instance.NetSend.Handle_ReBirthPetRe(bean);
		}
	}
}
