/*
 * Holds one integer reason and converts it to and from an OctetsStream as tagged fields, where
 * each tag byte packs a field number above two low wire-type bits. marshal writes only non-zero
 * fields, then a 0 end byte, and unmarshal loops over tags until it reads that end byte.
 */
namespace LanraRel.Bean
{
using System;

public class KickRole : IBean
{
	public const int BEAN_TYPE = 15;
	public int pIndex = 0;
	public int reason;
	public KickRole(int reason)
	{
		this.reason = reason;
	}
	public KickRole()
	{
	}
	public void reset()
	{
		reason = 0;
	}
	public void assign(ref KickRole b)
	{
		reason = b.reason;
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
		return 256;
	}
	public void init()
	{
	}
	public static KickRole create()
	{
		KickRole b = new KickRole();
		return b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		// Tag 4 is field 1 shifted left by two with wire type 0, so a zero reason is left out of
		// the stream.
		if (reason != 0) {
			s.marshal1(4).marshal(reason);
		}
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
				case 1: 	// reason
					reason = s.unmarshalInt(wt);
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
