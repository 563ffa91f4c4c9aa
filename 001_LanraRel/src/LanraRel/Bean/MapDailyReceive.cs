/*
 * Carries one timeId integer at field 1 (tag 4) and pIndex at field 62 (tag 248). marshal writes
 * each only when non-zero and ends with a 0 byte, and unmarshal stops at that byte.
 */
namespace LanraRel.Bean
{
using System;

public class MapDailyReceive : IBean
{
	public const int BEAN_TYPE = 650;
	public int pIndex = 0;
	public int timeId;
	public MapDailyReceive(int timeId)
	{
		this.timeId = timeId;
	}
	public MapDailyReceive()
	{
	}
	public void reset()
	{
		timeId = 0;
	}
	public void assign(ref MapDailyReceive b)
	{
		timeId = b.timeId;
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
		return 65536;
	}
	public void init()
	{
	}
	public static MapDailyReceive create()
	{
		MapDailyReceive b = new MapDailyReceive();
		return b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (timeId != 0) {
			s.marshal1(4).marshal(timeId);
		}
		if (pIndex != 0) {
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init has nothing to clear, so decoding into a reused object keeps its earlier timeId
		// when the stream has no field 1.
		init();
		while (true) {
			int tag = s.unmarshalUInt1();
			int wt = tag&3;
			switch (tag>>2) {
				case 0:
					return s;
				case 1: 	// timeId
					timeId = s.unmarshalInt(wt);
					break;
				case 62: 	// pIndex
					pIndex = s.unmarshalInt(wt);
					break;
				// Unknown field numbers are skipped by wire type instead of failing the decode.
				default:
					s.unmarshalSkipVar(wt);
					break;
			}
		}
	}
}
}
