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
	/// 预完成副本请求
	/// </summary>
	public class PreCompleteStageReHandler 
	{
		public PreCompleteStageReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
