/*
 * Carries a single ret integer at field 1 and pIndex at field 62. Both are written only when
 * non-zero, and the record always ends with a 0 byte that makes unmarshal return.
 */
namespace LanraRel.Bean
{
using System;

public class LeaveGuildRe : IBean
{
	public const int BEAN_TYPE = 268;
	public int pIndex = 0;
	public int ret;
	public LeaveGuildRe(int ret)
	{
		this.ret = ret;
	}
	public LeaveGuildRe()
	{
	}
	public void reset()
	{
		ret = 0;
	}
	/// <summary>
	/// Copies only ret; pIndex is part of neither assign nor reset and keeps its own value.
	/// </summary>
	public void assign(ref LeaveGuildRe b)
	{
		ret = b.ret;
	}
	public int Type()
	{
		return BEAN_TYPE;
	}
	public int reType()
	{
		return 0;
	}
	public int initSize()
	{
		return 64;
	}
	public int getPIndex()
	{
		return pIndex;
	}
	public void setPIndex(int pIndex)
	{
		this.pIndex = pIndex;
	}
	public int maxSize()
	{
		return 1024;
	}
	public void init()
	{
	}
	public static LeaveGuildRe create()
	{
		LeaveGuildRe b = new LeaveGuildRe();
		return b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (ret != 0) {
			s.marshal1(4).marshal(ret);
		}
		if (pIndex != 0) {
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	public OctetsStream unmarshal(OctetsStream s)
	{
		// Since init is empty, decoding into a used object keeps its old ret if the stream omits
		// field 1.
		init();
		while (true) {
			int tag = s.unmarshalUInt1();
			int wt = tag&3;
			switch (tag>>2) {
				case 0:
					return s;
				case 1: 	// ret
					ret = s.unmarshalInt(wt);
					break;
				case 62: 	// pIndex
					pIndex = s.unmarshalInt(wt);
					break;
				default:
					s.unmarshalSkipVar(wt);
					break;
			}
		}
	}
}
}
