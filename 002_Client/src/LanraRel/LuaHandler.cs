/*
 * Decodes a received LuaBean's bytes through the Lua parser, then delivers the parsed object to
 * Lua's handler.
 */
using LanraRel;
using LanraRel.Bean;
namespace LanraRel
{
	public class LuaHandler
	{
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LuaBean b = (LuaBean)_arg_;
			object arg = NetLuaInterface.parseLuaBean(b.type, b.newOs, b.size);
			NetLuaInterface.luaBeanOnProcess(arg);
		}
	}
}
