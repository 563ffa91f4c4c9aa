/*
 * Pairs a ret integer at field 1 with a nested MapItem at field 2, plus pIndex at field 62.
 * mapItem is always an object: the constructors and init create it. The constructor and assign
 * pass the source into mapItem.assign rather than storing the caller's reference.
 */
namespace LanraRel.Bean
{
using System;

public class MapDailyReceiveRe : IBean
{
	public const int BEAN_TYPE = 651;
	public int pIndex = 0;
	public int ret;
	public MapItem mapItem;
	public MapDailyReceiveRe(int ret, MapItem mapItem)
	{
		this.ret = ret;
		this.mapItem = MapItem.create();
		if (mapItem!=null) this.mapItem.assign(ref mapItem);
	}
	public MapDailyReceiveRe()
	{
		mapItem = MapItem.create();
	}
	public void reset()
	{
		ret = 0;
		mapItem.reset();
	}
	public void assign(ref MapDailyReceiveRe b)
	{
		ret = b.ret;
		mapItem.assign(ref b.mapItem);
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
		mapItem = MapItem.create();
	}
	public static MapDailyReceiveRe create()
	{
		MapDailyReceiveRe b = new MapDailyReceiveRe();
		return b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (ret != 0) {
			s.marshal1(4).marshal(ret);
		}
		{
			// Tag 10 is field 2 with wire type 2. If the tag and the nested output together take
			// fewer than 3 bytes, the stream is cut back to begin and field 2 is left out.
			int begin = s.size();
			mapItem.marshal(s.marshal1(10));
			if (s.size() - begin < 3) {
				s.resize(begin);
			}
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
				case 1: 	// ret
					ret = s.unmarshalInt(wt);
					break;
				case 2: 	// mapItem
					s.unmarshalBean(mapItem, wt);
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
