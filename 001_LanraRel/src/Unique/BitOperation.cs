/*
 * Exposes integer bitwise AND, OR, XOR and NOT as static methods, marked with the Lua Wrappable
 * attribute.
 */
using UnityEngine;
using Lua;

namespace Unique
{
	[Wrappable]
	public class BitOperation
	{
		public static int And(int a, int b)
		{
			return a & b;
		}

		public static int Or(int a, int b)
		{
			return a | b;
		}

		public static int Xor(int a, int b)
		{
			return a ^ b;
		}

		public static int Not(int a)
		{
			return ~a;
		}
	}
}
