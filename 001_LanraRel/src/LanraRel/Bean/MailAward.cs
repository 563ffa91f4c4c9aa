/*
 * Bundles several integer amounts (gold, diamond, exp, arenaBadge, guildContribution, shelfPieces,
 * actionPoint) with a list of DropItemInfo items. The integers use fields 1–3 and 5–8 with wire
 * type 0 and are written only when non-zero. items is field 4, written only when the list is
 * non-empty, as a two-byte tag, an element count and then each element in turn.
 */
namespace LanraRel.Bean
{
using System;
using System.Collections.Generic;

public class MailAward : IBean
{
	public const int BEAN_TYPE = 2147287084;
	public int pIndex = 0;
	public int gold;
	public int diamond;
	public int exp;
	public List<DropItemInfo> items;
	public int arenaBadge;
	public int guildContribution;
	public int shelfPieces;
	public int actionPoint;
	public MailAward(int gold, int diamond, int exp, ICollection<DropItemInfo> items, int arenaBadge, int guildContribution, int shelfPieces, int actionPoint)
	{
		this.gold = gold;
		this.diamond = diamond;
		this.exp = exp;
		// A new list is always made, so later changes to the caller's collection do not change
		// items; a null collection gives an empty list.
		this.items = new List<DropItemInfo>();
		if (items!=null) this.items.AddRange(items);
		this.arenaBadge = arenaBadge;
		this.guildContribution = guildContribution;
		this.shelfPieces = shelfPieces;
		this.actionPoint = actionPoint;
	}
	public MailAward()
	{
		items = new List<DropItemInfo>();
	}
	public void reset()
	{
		gold = 0;
		diamond = 0;
		exp = 0;
		items.Clear();
		arenaBadge = 0;
		guildContribution = 0;
		shelfPieces = 0;
		actionPoint = 0;
	}
	public void assign(ref MailAward b)
	{
		gold = b.gold;
		diamond = b.diamond;
		exp = b.exp;
		items.Clear();
		if (b.items!=null) items.AddRange(b.items);
		arenaBadge = b.arenaBadge;
		guildContribution = b.guildContribution;
		shelfPieces = b.shelfPieces;
		actionPoint = b.actionPoint;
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
		return 54;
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
		items = new List<DropItemInfo>();
	}
	public static MailAward create()
	{
		MailAward b = new MailAward();
		return b;
	}
	public OctetsStream marshal(OctetsStream s)
	{
		if (gold != 0) {
			s.marshal1(4).marshal(gold);
		}
		if (diamond != 0) {
			s.marshal1(8).marshal(diamond);
		}
		if (exp != 0) {
			s.marshal1(12).marshal(exp);
		}
		if (items!=null && items.Count>0) {
			// 4866 is 0x1302: the first byte 0x13 is field 4 with wire type 3, and the second byte
			// 2 is the element type that unmarshal reads back as wt.
			s.marshal2(4866).marshalUInt(items.Count);
			for (int i=0; i<items.Count; i++) {
				s.marshal(items[i]);
			}
		}
		if (arenaBadge != 0) {
			s.marshal1(20).marshal(arenaBadge);
		}
		if (guildContribution != 0) {
			s.marshal1(24).marshal(guildContribution);
		}
		if (shelfPieces != 0) {
			s.marshal1(28).marshal(shelfPieces);
		}
		if (actionPoint != 0) {
			s.marshal1(32).marshal(actionPoint);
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
				case 1: 	// gold
					gold = s.unmarshalInt(wt);
					break;
				case 2: 	// diamond
					diamond = s.unmarshalInt(wt);
					break;
				case 3: 	// exp
					exp = s.unmarshalInt(wt);
					break;
				case 4: { 	// items
					items.Clear();
					// A field 4 that does not use wire type 3 is skipped, and items stays empty.
					if (wt != 3) {
						s.unmarshalSkipVar(wt);
						break;
					}
					wt = s.unmarshalUInt1();
					// A sub-type byte with any bit set above the low three is skipped whole by
					// unmarshalSkipVarSub, again leaving items empty.
					if (wt >> 3 != 0) {
						s.unmarshalSkipVarSub(wt);
						break;
					}
					wt &= 7;
					int len = s.unmarshalUInt();
					// Capacity is capped at 65536 before reading. With len 100000 the list starts
					// at 65536 slots and then grows, while all 100000 elements are still read.
					items.Capacity = len<65536 ? len : 65536;
					for (; len>0; len--) {
						items.Add(s.unmarshalBeanKV(DropItemInfo.create(), wt));
					}
					break;}
				case 5: 	// arenaBadge
					arenaBadge = s.unmarshalInt(wt);
					break;
				case 6: 	// guildContribution
					guildContribution = s.unmarshalInt(wt);
					break;
				case 7: 	// shelfPieces
					shelfPieces = s.unmarshalInt(wt);
					break;
				case 8: 	// actionPoint
					actionPoint = s.unmarshalInt(wt);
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
