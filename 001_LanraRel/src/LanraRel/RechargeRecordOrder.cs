/*
 * A bean carrying two order-id strings and a cash amount, marshalled as tagged fields (strings as
 * ENUM_BYTES, numbers as ENUM_NUMBER) and ended by a zero byte; unmarshal reads tags until that
 * byte. The constructors, reset, assign and init all keep both strings non-null by using
 * string.Empty. marshal depends on this, because it reads Length without a null check.
 */
using LanraRel;using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel {
namespace Bean {

public class RechargeRecordOrder :  IBean
{
	public const int BEAN_TYPE = 120018;
	public int pIndex;
	public string platformOrderId;
	public string gameOrderId;
	public int cash;


	public RechargeRecordOrder(string platformOrderId, string gameOrderId, int cash) {
		// The ?? keeps the fields non-null, so marshal's Length checks never meet a null string.
		this.platformOrderId = platformOrderId ?? string.Empty;
		this.gameOrderId = gameOrderId ?? string.Empty;
		this.cash = cash;
	}

	
	public RechargeRecordOrder ()
	{
		platformOrderId = string.Empty;
		gameOrderId = string.Empty;
	}
	
	public void reset ()
	{
		platformOrderId = string.Empty;
		gameOrderId = string.Empty;
		cash = 0;
	}
	
	public void assign(ref RechargeRecordOrder b) {
		platformOrderId = b.platformOrderId ?? string.Empty;
		gameOrderId = b.gameOrderId ?? string.Empty;
		cash = b.cash;
	}
	
	public  int Type() { return BEAN_TYPE; }
	
	public  int reType() { return 0; }
	
	public  int initSize() { return 64; }
	
	public  int getPIndex() { return  pIndex; }
	
	public  void setPIndex(int pIndex) { this.pIndex = pIndex; }
	
	public  int maxSize() { return 256; }
	
	public  void init ()
	{
		platformOrderId = string.Empty;
		gameOrderId = string.Empty;
	}
	
	public static RechargeRecordOrder create ()
	{
		return new RechargeRecordOrder();
	}
	

	public OctetsStream marshal (OctetsStream s)
	{
		// An empty string is not written, so it reads back the same as an absent field.
		if (platformOrderId.Length > 0)
			s.marshal1((1<<2) | (int)Marshal2.ENUM_BYTES).marshal(platformOrderId);
		if (gameOrderId.Length > 0)
			s.marshal1((2<<2) | (int)Marshal2.ENUM_BYTES).marshal(gameOrderId);
		if (cash != 0)
			s.marshal1((3<<2) | (int)Marshal2.ENUM_NUMBER).marshal(cash);
		if (pIndex != 0)
			s.marshal1((62<<2) | (int)Marshal2.ENUM_NUMBER).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal (OctetsStream s)
	{
		// init resets both strings to empty before reading, but cash keeps its previous value if
		// the stream has no id 3.
		init ();
		for (;;) {
			int tagx = s.unmarshalUInt1(), tag=tagx&3;
			switch (tagx>>2) {
			case 0:
				return s;
			case 1:
				platformOrderId = s.unmarshalString(tag);
				break;
			case 2:
				gameOrderId = s.unmarshalString(tag);
				break;
			case 3:
				cash = s.unmarshalInt(tag);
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
