/*
 * Static onProcess accepts the network manager and decoded bean, then returns at once with an
 * empty body, changing no client state.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 举报玩家
	/// </summary>
	public class ReportOtherRoleReHandler 
	{
		public ReportOtherRoleReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
