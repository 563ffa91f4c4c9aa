/*
 * Generic fallback where both memory queries return -1 and cleanup is a no-op.
 */
using UnityEngine;

public class MemoryHelperImpl
{
	public virtual long GetCurrentProcessMemory()
	{
		return -1L;
	}
	public virtual long GetAvailableMemory()
	{
		return -1L;
	}
	public virtual void CleanMemory()
	{
	}
}
