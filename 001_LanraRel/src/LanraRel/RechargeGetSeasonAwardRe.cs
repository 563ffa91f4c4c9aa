/*
 * A reply bean holding one result code, ret, under field id 1, with pIndex under id 62. marshal
 * leaves out zero values and ends with a zero byte, which unmarshal's tag loop stops on.
 */
using LanraRel;using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel {
namespace Bean {

public class RechargeGetSeasonAwardRe :  IBean
{
	public const int BEAN_TYPE = 120014;
	public int pIndex;
	public int ret;


	public RechargeGetSeasonAwardRe(int ret) {
		this.ret = ret;
	}

	
	public RechargeGetSeasonAwardRe ()
	{
	}
	
	/// <summary>
	/// Only ret is cleared; pIndex keeps its value.
	/// </summary>
	public void reset ()
	{
		ret = 0;
	}
	
	public void assign(ref RechargeGetSeasonAwardRe b) {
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
	
	public static RechargeGetSeasonAwardRe create ()
	{
		return new RechargeGetSeasonAwardRe();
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
		// init is empty, so if the stream has no id 1, ret keeps whatever it held before this
		// call.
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
