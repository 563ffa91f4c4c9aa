/*
 * Message callback whose static onProcess has an empty body; the manager and bean it receives are
 * ignored and no state changes.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 关注或取消关注某个角色
	/// </summary>
	public class RankFollowRoleReHandler 
	{
		public RankFollowRoleReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
