/*
 * Casts the incoming bean to PetConstellationClearRe and passes it to
 * Game.Instance.NetSend.Handle_PetConstellationRe, whose name lacks the word Clear.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 清空星座阵盘
	/// </summary>
	public class PetConstellationClearReHandler 
	{
		public PetConstellationClearReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			// A bean of any other runtime type throws InvalidCastException here, before anything
			// is forwarded.
			LanraRel.Bean.PetConstellationClearRe bean = (LanraRel.Bean.PetConstellationClearRe)_arg_;
			Client.Game.Instance.NetSend.Handle_PetConstellationRe(bean);
		}
	}
}
