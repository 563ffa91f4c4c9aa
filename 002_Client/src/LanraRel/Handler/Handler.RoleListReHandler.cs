/*
 * Casts the incoming bean to RoleListRe and passes it to Game.Instance.NetSend.Handle_RoleListRe;
 * a bean of another type throws InvalidCastException.
 */
namespace LanraRel.Handler
{
	using LanraRel;
	using LanraRel.Bean;

	/// <summary>
	/// 角色列表返回
	/// </summary>
	public class RoleListReHandler 
	{
		public RoleListReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.RoleListRe bean = (LanraRel.Bean.RoleListRe)_arg_;
			Client.Game.Instance.NetSend.Handle_RoleListRe(bean);
		}
	}
}
