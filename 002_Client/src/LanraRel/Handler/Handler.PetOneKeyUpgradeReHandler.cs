/*
 * Casts the incoming bean to PetOneKeyUpgradeRe and passes it to
 * Game.Instance.NetSend.Handle_PetOneKeyUpgradeRe, which does all the client-side work.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 精灵一键强化
	/// </summary>
	public class PetOneKeyUpgradeReHandler 
	{
		public PetOneKeyUpgradeReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			// A bean of any other runtime type throws InvalidCastException here, before anything
			// is forwarded.
			LanraRel.Bean.PetOneKeyUpgradeRe bean = (LanraRel.Bean.PetOneKeyUpgradeRe)_arg_;
			Client.Game.Instance.NetSend.Handle_PetOneKeyUpgradeRe(bean);
		}
	}
}
