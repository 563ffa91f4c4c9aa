/*
 * Casts the incoming bean to RoleLoginRe and passes it to
 * Game.Instance.NetSend.Handle_RoleLoginRe; a bean of another type throws InvalidCastException.
 */
namespace LanraRel.Handler
{
	using LanraRel;
	using LanraRel.Bean;

	/// <summary>
	/// 角色登录返回
	/// </summary>
	public class RoleLoginReHandler 
	{
		public RoleLoginReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.RoleLoginRe bean = (LanraRel.Bean.RoleLoginRe)_arg_;
			Client.Game.Instance.NetSend.Handle_RoleLoginRe(bean);
		}
	}
}
