/*
 * Casts the incoming bean to PetUpBlessRe and passes it to
 * Game.Instance.NetSend.Handle_PetUpBlessRe, which does all the client-side work.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 提升祝福
	/// </summary>
	public class PetUpBlessReHandler 
	{
		public PetUpBlessReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			// A bean of any other runtime type throws InvalidCastException here.
			LanraRel.Bean.PetUpBlessRe bean = (LanraRel.Bean.PetUpBlessRe)_arg_;
			Client.Game.Instance.NetSend.Handle_PetUpBlessRe(bean);
		}
	}
}
