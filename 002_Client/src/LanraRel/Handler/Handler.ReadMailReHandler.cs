/*
 * Message callback whose static onProcess has an empty body; the manager and bean it receives are
 * ignored, changing nothing.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 阅读邮件
	/// </summary>
	public class ReadMailReHandler 
	{
		public ReadMailReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
