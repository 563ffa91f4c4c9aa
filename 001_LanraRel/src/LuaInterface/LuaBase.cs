namespace LuaInterface
{
	/// <summary>
	/// A Lua value held from C# by a registry reference of its interpreter.
	/// </summary>
	public abstract class LuaBase
	{
		protected int _reference;
		protected LuaState _interpreter;
	}
}
