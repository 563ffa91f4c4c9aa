/*
 * Holds a CLR type together with a jagged array of return types.
 */
using System;
using System.Security.Cryptography;
namespace LuaInterface
{
	internal struct LuaClassType
	{
		public Type klass;
		public Type[][] returnTypes;
	}
}
