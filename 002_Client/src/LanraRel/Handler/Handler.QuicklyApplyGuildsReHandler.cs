/*
 * The static callback receives the network manager and decoded bean but its body is empty, so
 * nothing is updated on receipt.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 一键加入工会应答
	/// </summary>
	public class QuicklyApplyGuildsReHandler 
	{
		public QuicklyApplyGuildsReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
