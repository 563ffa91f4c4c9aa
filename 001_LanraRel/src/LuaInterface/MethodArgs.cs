/*
 * Per-argument info: its index, a value extractor, and details for a params array.
 */
using System;
namespace LuaInterface
{
	internal struct MethodArgs
	{
		public int index;
		public ExtractValue extractValue;
		public bool isParamsArray;
		public Type paramsArrayType;
	}
}
