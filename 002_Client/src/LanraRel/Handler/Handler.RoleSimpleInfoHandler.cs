/*
 * The static onProcess has an empty body, so this message changes no client state.
 */
namespace LanraRel.Handler
{
	using LanraRel;
	using LanraRel.Bean;

	/// <summary>
	/// 角色简单属性通知
	/// </summary>
	public class RoleSimpleInfoHandler 
	{
		public RoleSimpleInfoHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
		}
	}
}
