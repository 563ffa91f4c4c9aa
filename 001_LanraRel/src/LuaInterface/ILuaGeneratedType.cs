/*
 * Lets a generated type hand back its backing LuaTable.
 */
namespace LuaInterface
{
	public interface ILuaGeneratedType
	{
		LuaTable __luaInterface_getLuaTable();
	}
}
