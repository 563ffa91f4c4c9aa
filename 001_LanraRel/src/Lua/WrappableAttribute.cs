/*
 * Marker attribute with no members, allowed on classes, enums and interfaces.
 */
using System;

namespace Lua
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Interface)]
	public class WrappableAttribute : Attribute
	{

	}
}
