using UnityEngine;

public class MemoryHelper
{
	public static readonly MemoryHelper Instance = new MemoryHelper();
	private MemoryHelperImpl impl;
	public MemoryHelper()
	{
		this.impl = new MemoryHelperImplAndroid();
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
		// 805306368 is 768 * 1024 * 1024. Cleaning runs only when used plus available memory falls
		// below that, in the units the impl returns.
		if (this.GetCurrentProcessMemory() + this.GetAvailableMemory() < 805306368L)
		{
			this.impl.CleanMemory();
		}
	}
}
