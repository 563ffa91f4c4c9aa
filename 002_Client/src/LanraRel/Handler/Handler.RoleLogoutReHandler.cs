/*
 * Casts the incoming bean to RoleLogoutRe and passes it to
 * Game.Instance.NetSend.Handle_RoleLogoutRe, which does all the client-side work.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 角色登出返回
	/// </summary>
	public class RoleLogoutReHandler 
	{
		public RoleLogoutReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			// A bean of any other runtime type throws InvalidCastException here.
			LanraRel.Bean.RoleLogoutRe bean = (LanraRel.Bean.RoleLogoutRe)_arg_;
			Client.Game.Instance.NetSend.Handle_RoleLogoutRe(bean);
		}
	}
}
