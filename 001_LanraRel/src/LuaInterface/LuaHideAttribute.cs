/*
 * Marks fields, properties and methods; it carries no data.
 */
namespace LuaInterface {
    using System;

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class LuaHideAttribute : Attribute {
    }
}
