/*
 * A bean carrying a success number and two lists of Award beans, written to an OctetsStream as
 * tagged fields ending in a zero byte and read back by a tag loop that stops at that byte. Both
 * lists are vectors with element type ENUM_BEAN. marshal writes a count and then each Award
 * through s.marshal. unmarshal builds each element from a fresh Award.create() filled by
 * unmarshalBeanKV. The constructors, reset and assign keep both lists non-null.
 */
using LanraRel.Bean;using LanraRel;using System.Collections.Generic;
namespace LanraRel {
namespace Bean {

public class RechargeSuccess :  IBean
{
	public const int BEAN_TYPE = 120017;
	public int pIndex;
	public int success;
	public List<Award> smallChargeAward;
	public List<Award> chargeActivityAward;


	/// <summary>
	/// Copies the given collections into new lists; a null collection gives an empty list.
	/// </summary>
	public RechargeSuccess(int success, ICollection<Award> smallChargeAward, ICollection<Award> chargeActivityAward) {
		this.success = success;
		this.smallChargeAward = new List<Award>();
		if (smallChargeAward != null) 
			this.smallChargeAward.AddRange(smallChargeAward);
		this.chargeActivityAward = new List<Award>();
		if (chargeActivityAward != null) 
			this.chargeActivityAward.AddRange(chargeActivityAward);
	}

	
	public RechargeSuccess ()
	{
		smallChargeAward = new List<Award>();
		chargeActivityAward = new List<Award>();
	}
	
	public void reset ()
	{
		success = 0;
		smallChargeAward.Clear();
		chargeActivityAward.Clear();
	}
	
	/// <summary>
	/// Clears and then refills the existing lists, so outside references to them see b's entries;
	/// pIndex is not copied.
	/// </summary>
	public void assign(ref RechargeSuccess b) {
		success = b.success;
		smallChargeAward.Clear();
		if (b.smallChargeAward != null) 
			smallChargeAward.AddRange(b.smallChargeAward);
		chargeActivityAward.Clear();
		if (b.chargeActivityAward != null) 
			chargeActivityAward.AddRange(b.chargeActivityAward);
	}
	
	public  int Type() { return BEAN_TYPE; }
	
	public  int reType() { return 0; }
	
	public  int initSize() { return 64; }
	
	public  int getPIndex() { return  pIndex; }
	
	public  void setPIndex(int pIndex) { this.pIndex = pIndex; }
	
	public  int maxSize() { return 256; }
	
	public  void init ()
	{
		smallChargeAward = new List<Award>();
		chargeActivityAward = new List<Award>();
	}
	
	public static RechargeSuccess create ()
	{
		return new RechargeSuccess();
	}
	

	public OctetsStream marshal (OctetsStream s)
	{
		if (success != 0)
			s.marshal1((1<<2) | (int)Marshal2.ENUM_NUMBER).marshal(success);
		if (smallChargeAward != null && smallChargeAward.Count > 0) {
			// The low header byte ENUM_BEAN marks each element as a nested bean, and unmarshal
			// decodes each one with unmarshalBeanKV.
			s.marshal2((((2<<2) | (int)Marshal2.ENUM_VECTOR)<<8) | (int)Marshal2.ENUM_BEAN).marshalUInt(smallChargeAward.Count);
			for (int i = 0; i < smallChargeAward.Count; ++i) 
				s.marshal(smallChargeAward[i]);
		}
		if (chargeActivityAward != null && chargeActivityAward.Count > 0) {
			s.marshal2((((3<<2) | (int)Marshal2.ENUM_VECTOR)<<8) | (int)Marshal2.ENUM_BEAN).marshalUInt(chargeActivityAward.Count);
			for (int i = 0; i < chargeActivityAward.Count; ++i) 
				s.marshal(chargeActivityAward[i]);
		}
		if (pIndex != 0)
			s.marshal1((62<<2) | (int)Marshal2.ENUM_NUMBER).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal (OctetsStream s)
	{
		// init swaps in new empty lists, so lists handed out earlier keep their contents; success
		// keeps its old value if id 1 is absent.
		init ();
		for (;;) {
			int tagx = s.unmarshalUInt1(), tag=tagx&3;
			switch (tagx>>2) {
			case 0:
				return s;
			case 1:
				success = s.unmarshalInt(tag);
				break;
			case 2:
				smallChargeAward.Clear();
				// A tag other than ENUM_VECTOR is passed to unmarshalSkipVar and leaves the list
				// empty.
				if (tag != (int)Marshal2.ENUM_VECTOR) s.unmarshalSkipVar(tag);else {
				        tag = s.unmarshalUInt1();
				        if (tag>>3 != 0) s.unmarshalSkipVarSub(tag);
				        else { tag &= 7;
				                int c = s.unmarshalUInt();
                        // Capped at 65536 like the other vectors; the Clear above keeps Count at
                        // zero, so setting Capacity cannot fail.
                        smallChargeAward.Capacity = c < 65536 ? c : 65536;
						for (;c>0;--c)
							smallChargeAward.Add(s.unmarshalBeanKV(Award.create(), tag));
						break;
					}
				}
				break;
			case 3:
				chargeActivityAward.Clear();
				if (tag != (int)Marshal2.ENUM_VECTOR) s.unmarshalSkipVar(tag);else {
				        tag = s.unmarshalUInt1();
				        if (tag>>3 != 0) s.unmarshalSkipVarSub(tag);
				        else { tag &= 7;
				                int c = s.unmarshalUInt();
                        chargeActivityAward.Capacity = c < 65536 ? c : 65536;
						for (;c>0;--c)
							chargeActivityAward.Add(s.unmarshalBeanKV(Award.create(), tag));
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
