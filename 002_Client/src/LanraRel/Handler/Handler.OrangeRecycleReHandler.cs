/*
 * Message callback with an empty static onProcess: the network manager and bean passed in are not
 * read and nothing changes.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 橙装回收
	/// </summary>
	public class OrangeRecycleReHandler 
	{
		public OrangeRecycleReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
