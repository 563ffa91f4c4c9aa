/*
 * Plain name-value records for exposing enum values, booleans and getter/setter-backed fields to
 * Lua under a given name.
 */
using UnityEngine;

namespace Lua
{
    public struct LuaEnum
    {
        public string name;
        public int value;

        public LuaEnum(string name, int value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public struct LuaBoolean
    {
        public string name;
        public bool value;

        public LuaBoolean(string name, bool value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public struct LuaField
    {
        public string name;
        public LuaInterface.LuaCSFunction getter;
        /// <summary>
        /// The getter and setter callbacks are stored exactly as given, and the constructor does no
        /// checks on them.
        /// </summary>
        public LuaInterface.LuaCSFunction setter;

        public LuaField(string name, LuaInterface.LuaCSFunction getter, LuaInterface.LuaCSFunction setter)
        {
            this.name = name;
            this.getter = getter;
            this.setter = setter;
        }
    }
}
