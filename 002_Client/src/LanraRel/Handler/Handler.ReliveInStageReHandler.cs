/*
 * Casts the incoming bean to ReliveInStageRe and forwards it to
 * Client.Network.NetSender.Instance.Handle_ReliveInStageRe instead of going through
 * Game.Instance.NetSend.
 */
namespace LanraRel.Handler
{
	using LanraRel;
	using LanraRel.Bean;

	/// <summary>
	/// 副本内立即复活
	/// </summary>
	public class ReliveInStageReHandler 
	{
		public ReliveInStageReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			// A bean of any other runtime type throws InvalidCastException here.
			LanraRel.Bean.ReliveInStageRe bean = (LanraRel.Bean.ReliveInStageRe)_arg_;
			Client.Network.NetSender.Instance.Handle_ReliveInStageRe(bean);
		}
	}
}
