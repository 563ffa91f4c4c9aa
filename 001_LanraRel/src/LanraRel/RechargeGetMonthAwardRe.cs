/*
 * A reply bean holding one result code, ret, sent under field id 1 beside pIndex under id 62.
 * marshal leaves out either field when it is zero and ends with a zero byte; unmarshal loops over
 * tags until that byte.
 */
using LanraRel;using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel {
namespace Bean {

public class RechargeGetMonthAwardRe :  IBean
{
	public const int BEAN_TYPE = 120012;
	public int pIndex;
	public int ret;


	public RechargeGetMonthAwardRe(int ret) {
		this.ret = ret;
	}

	
	public RechargeGetMonthAwardRe ()
	{
	}
	
	public void reset ()
	{
		ret = 0;
	}
	
	public void assign(ref RechargeGetMonthAwardRe b) {
		ret = b.ret;
	}
	
	public  int Type() { return BEAN_TYPE; }
	
	public  int reType() { return 0; }
	
	public  int initSize() { return 64; }
	
	public  int getPIndex() { return  pIndex; }
	
	public  void setPIndex(int pIndex) { this.pIndex = pIndex; }
	
	public  int maxSize() { return 256; }
	
	public  void init ()
	{
	}
	
	public static RechargeGetMonthAwardRe create ()
	{
		return new RechargeGetMonthAwardRe();
	}
	

	public OctetsStream marshal (OctetsStream s)
	{
		if (ret != 0)
			s.marshal1((1<<2) | (int)Marshal2.ENUM_NUMBER).marshal(ret);
		if (pIndex != 0)
			s.marshal1((62<<2) | (int)Marshal2.ENUM_NUMBER).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal (OctetsStream s)
	{
		// init does nothing here, so a ret the stream omits (as marshal does for 0) keeps the
		// value the object held before.
		init ();
		for (;;) {
			int tagx = s.unmarshalUInt1(), tag=tagx&3;
			switch (tagx>>2) {
			case 0:
				return s;
			case 1:
				ret = s.unmarshalInt(tag);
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
