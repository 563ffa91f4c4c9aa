/*
 * Carries a recharge-info reply (cash totals, two expiry timestamps, a monthly cash figure and
 * five lists of IAP ids and expiry times) and converts it to and from an OctetsStream. marshal
 * writes each non-zero number or non-empty list as a tag followed by its value, and ends with a
 * zero byte. unmarshal reads tags in a loop until that zero byte and dispatches on the field id in
 * the upper bits. The constructors, reset and assign keep all five lists non-null, and reset and
 * assign depend on that when they call Clear.
 */
using LanraRel;using LanraRel.Bean;using System.Collections.Generic;
namespace LanraRel {
namespace Bean {

public class RechargeGetInfoRe :  IBean
{
	public const int BEAN_TYPE = 120016;
	/// <summary>
	/// Written under field id 62, apart from the data fields, and left alone by both reset and
	/// assign.
	/// </summary>
	public int pIndex;
	public long totalCash;
	public long monthExpiredTimeMs;
	public long seasonExpiredTimeMs;
	public int monthCash;
	public List<int> rechargedIapIds;
	public List<int> activePeriodIapIds;
	/// <summary>
	/// Marshalled as its own vector with its own count; nothing in this class ties its length to
	/// activePeriodIapIds.
	/// </summary>
	public List<long> activePeriodIapExpireTimeMs;
	public List<int> cancelledPeriodIapIds;
	public List<long> cancelledPeriodIapExpireTimeMs;


	/// <summary>
	/// Copies each given collection into a new list, so later changes to the caller's collections
	/// do not reach this object; a null argument gives an empty list rather than null.
	/// </summary>
	public RechargeGetInfoRe(long totalCash, long monthExpiredTimeMs, long seasonExpiredTimeMs, int monthCash, ICollection<int> rechargedIapIds, ICollection<int> activePeriodIapIds, ICollection<long> activePeriodIapExpireTimeMs, ICollection<int> cancelledPeriodIapIds, ICollection<long> cancelledPeriodIapExpireTimeMs) {
		this.totalCash = totalCash;
		this.monthExpiredTimeMs = monthExpiredTimeMs;
		this.seasonExpiredTimeMs = seasonExpiredTimeMs;
		this.monthCash = monthCash;
		this.rechargedIapIds = new List<int>();
		if (rechargedIapIds != null) 
			this.rechargedIapIds.AddRange(rechargedIapIds);
		this.activePeriodIapIds = new List<int>();
		if (activePeriodIapIds != null) 
			this.activePeriodIapIds.AddRange(activePeriodIapIds);
		this.activePeriodIapExpireTimeMs = new List<long>();
		if (activePeriodIapExpireTimeMs != null) 
			this.activePeriodIapExpireTimeMs.AddRange(activePeriodIapExpireTimeMs);
		this.cancelledPeriodIapIds = new List<int>();
		if (cancelledPeriodIapIds != null) 
			this.cancelledPeriodIapIds.AddRange(cancelledPeriodIapIds);
		this.cancelledPeriodIapExpireTimeMs = new List<long>();
		if (cancelledPeriodIapExpireTimeMs != null) 
			this.cancelledPeriodIapExpireTimeMs.AddRange(cancelledPeriodIapExpireTimeMs);
	}

	
	public RechargeGetInfoRe ()
	{
		rechargedIapIds = new List<int>();
		activePeriodIapIds = new List<int>();
		activePeriodIapExpireTimeMs = new List<long>();
		cancelledPeriodIapIds = new List<int>();
		cancelledPeriodIapExpireTimeMs = new List<long>();
	}
	
	/// <summary>
	/// Clears the lists in place instead of replacing them, so outside references to these lists
	/// see them emptied; pIndex is not reset.
	/// </summary>
	public void reset ()
	{
		totalCash = 0;
		monthExpiredTimeMs = 0;
		seasonExpiredTimeMs = 0;
		monthCash = 0;
		rechargedIapIds.Clear();
		activePeriodIapIds.Clear();
		activePeriodIapExpireTimeMs.Clear();
		cancelledPeriodIapIds.Clear();
		cancelledPeriodIapExpireTimeMs.Clear();
	}
	
	/// <summary>
	/// Fills this object's existing lists from b, clearing each first so entries do not pile up
	/// across calls; a null list on b leaves the matching list empty. pIndex is not copied.
	/// </summary>
	public void assign(ref RechargeGetInfoRe b) {
		totalCash = b.totalCash;
		monthExpiredTimeMs = b.monthExpiredTimeMs;
		seasonExpiredTimeMs = b.seasonExpiredTimeMs;
		monthCash = b.monthCash;
		rechargedIapIds.Clear();
		if (b.rechargedIapIds != null) 
			rechargedIapIds.AddRange(b.rechargedIapIds);
		activePeriodIapIds.Clear();
		if (b.activePeriodIapIds != null) 
			activePeriodIapIds.AddRange(b.activePeriodIapIds);
		activePeriodIapExpireTimeMs.Clear();
		if (b.activePeriodIapExpireTimeMs != null) 
			activePeriodIapExpireTimeMs.AddRange(b.activePeriodIapExpireTimeMs);
		cancelledPeriodIapIds.Clear();
		if (b.cancelledPeriodIapIds != null) 
			cancelledPeriodIapIds.AddRange(b.cancelledPeriodIapIds);
		cancelledPeriodIapExpireTimeMs.Clear();
		if (b.cancelledPeriodIapExpireTimeMs != null) 
			cancelledPeriodIapExpireTimeMs.AddRange(b.cancelledPeriodIapExpireTimeMs);
	}
	
	public  int Type() { return BEAN_TYPE; }
	
	public  int reType() { return 0; }
	
	public  int initSize() { return 64; }
	
	public  int getPIndex() { return  pIndex; }
	
	public  void setPIndex(int pIndex) { this.pIndex = pIndex; }
	
	public  int maxSize() { return 256; }
	
	/// <summary>
	/// Replaces the lists with new ones rather than clearing them. Because unmarshal calls this
	/// first, a list reference taken before unmarshalling keeps its old contents. Scalar fields are
	/// not touched here.
	/// </summary>
	public  void init ()
	{
		rechargedIapIds = new List<int>();
		activePeriodIapIds = new List<int>();
		activePeriodIapExpireTimeMs = new List<long>();
		cancelledPeriodIapIds = new List<int>();
		cancelledPeriodIapExpireTimeMs = new List<long>();
	}
	
	public static RechargeGetInfoRe create ()
	{
		return new RechargeGetInfoRe();
	}
	

	/// <summary>
	/// Zero numbers and empty lists are left out, so in the stream a zero value looks the same as
	/// an absent field. Each tag byte packs the field id above two type bits: for pIndex that is
	/// (62&lt;&lt;2) | ENUM_NUMBER.
	/// </summary>
	public OctetsStream marshal (OctetsStream s)
	{
		if (totalCash != 0)
			s.marshal1((1<<2) | (int)Marshal2.ENUM_NUMBER).marshal(totalCash);
		if (monthExpiredTimeMs != 0)
			s.marshal1((2<<2) | (int)Marshal2.ENUM_NUMBER).marshal(monthExpiredTimeMs);
		if (seasonExpiredTimeMs != 0)
			s.marshal1((3<<2) | (int)Marshal2.ENUM_NUMBER).marshal(seasonExpiredTimeMs);
		if (monthCash != 0)
			s.marshal1((4<<2) | (int)Marshal2.ENUM_NUMBER).marshal(monthCash);
		if (rechargedIapIds != null && rechargedIapIds.Count > 0) {
			// A vector has a two-byte header: the high byte is the field tag with type ENUM_VECTOR
			// and the low byte is the element type. The element count and then the elements
			// follow.
			s.marshal2((((6<<2) | (int)Marshal2.ENUM_VECTOR)<<8) | (int)Marshal2.ENUM_NUMBER).marshalUInt(rechargedIapIds.Count);
			for (int i = 0; i < rechargedIapIds.Count; ++i) 
				s.marshal(rechargedIapIds[i]);
		}
		if (activePeriodIapIds != null && activePeriodIapIds.Count > 0) {
			s.marshal2((((7<<2) | (int)Marshal2.ENUM_VECTOR)<<8) | (int)Marshal2.ENUM_NUMBER).marshalUInt(activePeriodIapIds.Count);
			for (int i = 0; i < activePeriodIapIds.Count; ++i) 
				s.marshal(activePeriodIapIds[i]);
		}
		if (activePeriodIapExpireTimeMs != null && activePeriodIapExpireTimeMs.Count > 0) {
			s.marshal2((((8<<2) | (int)Marshal2.ENUM_VECTOR)<<8) | (int)Marshal2.ENUM_NUMBER).marshalUInt(activePeriodIapExpireTimeMs.Count);
			for (int i = 0; i < activePeriodIapExpireTimeMs.Count; ++i) 
				s.marshal(activePeriodIapExpireTimeMs[i]);
		}
		if (cancelledPeriodIapIds != null && cancelledPeriodIapIds.Count > 0) {
			s.marshal2((((9<<2) | (int)Marshal2.ENUM_VECTOR)<<8) | (int)Marshal2.ENUM_NUMBER).marshalUInt(cancelledPeriodIapIds.Count);
			for (int i = 0; i < cancelledPeriodIapIds.Count; ++i) 
				s.marshal(cancelledPeriodIapIds[i]);
		}
		if (cancelledPeriodIapExpireTimeMs != null && cancelledPeriodIapExpireTimeMs.Count > 0) {
			s.marshal2((((10<<2) | (int)Marshal2.ENUM_VECTOR)<<8) | (int)Marshal2.ENUM_NUMBER).marshalUInt(cancelledPeriodIapExpireTimeMs.Count);
			for (int i = 0; i < cancelledPeriodIapExpireTimeMs.Count; ++i) 
				s.marshal(cancelledPeriodIapExpireTimeMs[i]);
		}
		if (pIndex != 0)
			s.marshal1((62<<2) | (int)Marshal2.ENUM_NUMBER).marshal(pIndex);
		// A lone zero byte ends the bean; unmarshal stops when it reads field id 0.
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal (OctetsStream s)
	{
		init ();
		for (;;) {
			// The low two bits give the wire type and the rest give the field id; for example, a
			// byte of 250 decodes to id 62 with type 2.
			int tagx = s.unmarshalUInt1(), tag=tagx&3;
			switch (tagx>>2) {
			case 0:
				// Id 0 is the terminator written by marshal; any id not listed below goes to
				// unmarshalSkipVar.
				return s;
			case 1:
				// If the stream omits this field, totalCash keeps the value it had before
				// unmarshal, because init resets only the lists.
				totalCash = s.unmarshalLong(tag);
				continue;
			case 2:
				monthExpiredTimeMs = s.unmarshalLong(tag);
				continue;
			case 3:
				seasonExpiredTimeMs = s.unmarshalLong(tag);
				continue;
			case 4:
				monthCash = s.unmarshalInt(tag);
				continue;
			case 6:
				rechargedIapIds.Clear();
				// A tag other than ENUM_VECTOR is not read as a list: it is passed to
				// unmarshalSkipVar and the list stays empty.
				if (tag != (int)Marshal2.ENUM_VECTOR) s.unmarshalSkipVar(tag);else {
				        tag = s.unmarshalUInt1();
				        // The second byte is the element type; any bit set above the low three
				        // sends it to unmarshalSkipVarSub instead of reading elements.
				        if (tag>>3 != 0) s.unmarshalSkipVarSub(tag);
				        else { tag &= 7;
				                int c = s.unmarshalUInt();
                        // Capacity is preset to the count but capped at 65536. A count of 10
                        // reserves 10 slots, while a count of 100000 reserves 65536 and lets the
                        // list grow for the rest. The Clear above must run first, because Capacity
                        // may not be set below Count.
                        rechargedIapIds.Capacity = c < 65536 ? c : 65536;
						for (;c>0;--c)
							rechargedIapIds.Add(s.unmarshalIntKV(tag));
						// Leaves the switch, and the outer for loop then reads the next tag.
						break;
					}
				}
				break;
			case 7:
				activePeriodIapIds.Clear();
				if (tag != (int)Marshal2.ENUM_VECTOR) s.unmarshalSkipVar(tag);else {
				        tag = s.unmarshalUInt1();
				        if (tag>>3 != 0) s.unmarshalSkipVarSub(tag);
				        else { tag &= 7;
				                int c = s.unmarshalUInt();
                        activePeriodIapIds.Capacity = c < 65536 ? c : 65536;
						for (;c>0;--c)
							activePeriodIapIds.Add(s.unmarshalIntKV(tag));
						break;
					}
				}
				break;
			case 8:
				activePeriodIapExpireTimeMs.Clear();
				if (tag != (int)Marshal2.ENUM_VECTOR) s.unmarshalSkipVar(tag);else {
				        tag = s.unmarshalUInt1();
				        if (tag>>3 != 0) s.unmarshalSkipVarSub(tag);
				        else { tag &= 7;
				                int c = s.unmarshalUInt();
                        activePeriodIapExpireTimeMs.Capacity = c < 65536 ? c : 65536;
						for (;c>0;--c)
							activePeriodIapExpireTimeMs.Add(s.unmarshalLongKV(tag));
						break;
					}
				}
				break;
			case 9:
				cancelledPeriodIapIds.Clear();
				if (tag != (int)Marshal2.ENUM_VECTOR) s.unmarshalSkipVar(tag);else {
				        tag = s.unmarshalUInt1();
				        if (tag>>3 != 0) s.unmarshalSkipVarSub(tag);
				        else { tag &= 7;
				                int c = s.unmarshalUInt();
                        cancelledPeriodIapIds.Capacity = c < 65536 ? c : 65536;
						for (;c>0;--c)
							cancelledPeriodIapIds.Add(s.unmarshalIntKV(tag));
						break;
					}
				}
				break;
			case 10:
				cancelledPeriodIapExpireTimeMs.Clear();
				if (tag != (int)Marshal2.ENUM_VECTOR) s.unmarshalSkipVar(tag);else {
				        tag = s.unmarshalUInt1();
				        if (tag>>3 != 0) s.unmarshalSkipVarSub(tag);
				        else { tag &= 7;
				                int c = s.unmarshalUInt();
                        cancelledPeriodIapExpireTimeMs.Capacity = c < 65536 ? c : 65536;
						for (;c>0;--c)
							cancelledPeriodIapExpireTimeMs.Add(s.unmarshalLongKV(tag));
						break;
					}
				}
				break;
			case 62:
				pIndex = s.unmarshalInt(tag);
				break;
			default:
				s.unmarshalSkipVar(tag);
				break;
			}
		}
	}
}
}}
