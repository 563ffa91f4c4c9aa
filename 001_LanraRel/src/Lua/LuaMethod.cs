/*
 * Pairs the Lua-visible function name with the C# callback that wrapper tables register.
 */
using LuaInterface;

namespace Lua
{
	//用来存储需要绑定的lua方法，和lua函数名
	public struct LuaMethod
	{
		public string name;
		public LuaInterface.LuaCSFunction func;

		public LuaMethod(string str, LuaInterface.LuaCSFunction f)
		{
			name = str;
			func = f;
		}
	}
}
