/*
 * Memory queries and cleanup are routed to an Android or a generic implementation, which is chosen
 * once when the shared instance is built.
 */
using UnityEngine;

public class MemoryHelper
{
	public static readonly MemoryHelper Instance = new MemoryHelper();
	private MemoryHelperImpl impl;
	public MemoryHelper()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			this.impl = new MemoryHelperImplAndroid();
		}
		else
		{
			this.impl = new MemoryHelperImpl();
		}
	}
	public long GetCurrentProcessMemory()
	{
		return this.impl.GetCurrentProcessMemory();
	}
	public long GetAvailableMemory()
	{
		return this.impl.GetAvailableMemory();
	}
	public void CleanMemory()
	{
		// Cleanup runs only when used plus available memory is under 805306368 (768 × 1024 ×
		// 1024). With the generic implementation both values are -1, giving -2, but its
		// CleanMemory does nothing.
		if (this.GetCurrentProcessMemory() + this.GetAvailableMemory() < 805306368L)
		{
			this.impl.CleanMemory();
		}
	}
}
