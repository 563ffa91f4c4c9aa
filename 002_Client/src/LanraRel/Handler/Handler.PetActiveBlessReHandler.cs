/*
 * Casts the incoming bean to PetActiveBlessRe and passes it to
 * Game.Instance.NetSend.Handle_PetActiveBlessRe, which does all the client-side work.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 激活祝福
	/// </summary>
	public class PetActiveBlessReHandler 
	{
		public PetActiveBlessReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			// A bean of any other runtime type throws InvalidCastException here.
			LanraRel.Bean.PetActiveBlessRe bean = (LanraRel.Bean.PetActiveBlessRe)_arg_;
			Client.Game.Instance.NetSend.Handle_PetActiveBlessRe(bean);
		}
	}
}
