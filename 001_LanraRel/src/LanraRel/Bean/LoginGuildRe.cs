/*
 * Wraps one ret integer as field 1 (tag 4) alongside pIndex at field 62 (tag 248). Each is written
 * only if non-zero, and the record ends with a 0 byte.
 */
namespace LanraRel.Bean
{
using System;

public class LoginGuildRe : IBean
{
	public const int BEAN_TYPE = 296;
	public int pIndex = 0;
	public int ret;
	/// <summary>
	/// Stores ret as given; pIndex starts at 0 and is set separately through setPIndex.
	/// </summary>
	public LoginGuildRe(int ret)
	{
		this.ret = ret;
	}
	public LoginGuildRe()
	{
	}
	public void reset()
	{
		ret = 0;
	}
	public void assign(ref LoginGuildRe b)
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
	public static LoginGuildRe create()
	{
		LoginGuildRe b = new LoginGuildRe();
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
		// init is empty, so an omitted ret field leaves whatever ret this object already had.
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
