/*
 * Static onProcess accepts the network manager and decoded bean, then returns at once with an
 * empty body, changing no state.
 */
namespace LanraRel.Handler
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::LanraRel;
	using global::LanraRel.Bean;

	/// <summary>
	/// 队伍宠物增益通知
	/// </summary>
	public class RoomPetBuffHandler 
	{
		public RoomPetBuffHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
