/*
 * Only pIndex can be serialized: marshal writes tag 248 and the value when pIndex is non-zero,
 * then a 0 end byte, so a default instance encodes to one byte. unmarshal reads tags until it
 * reaches that 0.
 */
namespace LanraRel.Bean
{
using System;

public class LoginGuild : IBean
{
	public const int BEAN_TYPE = 295;
	public int pIndex = 0;
	public LoginGuild()
	{
	}
	public void reset()
	{
	}
	public void assign(ref LoginGuild b)
	{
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
	public static LoginGuild create()
	{
		LoginGuild b = new LoginGuild();
		return b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (pIndex != 0) {
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	public OctetsStream unmarshal(OctetsStream s)
	{
		init();
		while (true) {
			int tag = s.unmarshalUInt1();
			int wt = tag&3;
			switch (tag>>2) {
				case 0:
					return s;
				case 62: 	// pIndex
					pIndex = s.unmarshalInt(wt);
					break;
				// Tags for any other field number are consumed and discarded by wire type, so
				// streams carrying more fields still decode.
				default:
					s.unmarshalSkipVar(wt);
					break;
			}
		}
	}
}
}
