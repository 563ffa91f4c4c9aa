/*
 * Android implementation that forwards both memory queries and the cleanup request to static
 * methods of a Java class through AndroidJavaClass. The class and method names are fetched by
 * numeric id from a string table.
 */
using JLSGUbWRWlHBPFk832;
using UnityEngine;

public class MemoryHelperImplAndroid : MemoryHelperImpl
{
	private AndroidJavaClass obj;
	public MemoryHelperImplAndroid()
	{
		// The Java class is looked up once here and reused by every call.
		this.obj = new AndroidJavaClass(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(60758));
	}
	public override long GetCurrentProcessMemory()
	{
		return this.obj.CallStatic<long>(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(60800), new object[0]);
	}
	public override long GetAvailableMemory()
	{
		return this.obj.CallStatic<long>(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(60850), new object[0]);
	}
	public override void CleanMemory()
	{
		this.obj.CallStatic(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(60890), new object[0]);
	}
}
