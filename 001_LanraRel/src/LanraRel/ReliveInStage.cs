/*
 * A request bean whose only field is pIndex: marshal writes pIndex under id 62 when it is non-zero
 * and then a zero terminator. unmarshal reads tags until that terminator, keeping id 62 and
 * passing every other id to unmarshalSkipVar. reset, assign and init have empty bodies.
 */
using LanraRel;using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel {
namespace Bean {

public class ReliveInStage :  IBean
{
	public const int BEAN_TYPE = 88;
	public int pIndex;


	public ReliveInStage() {
		
	}
	
	public void reset ()
	{
	}
	
	public void assign(ref ReliveInStage b) {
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
	
	public static ReliveInStage create ()
	{
		return new ReliveInStage();
	}
	

	public OctetsStream marshal (OctetsStream s)
	{
		if (pIndex != 0)
			s.marshal1((62<<2) | (int)Marshal2.ENUM_NUMBER).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal (OctetsStream s)
	{
		init ();
		for (;;) {
			int tagx = s.unmarshalUInt1(), tag=tagx&3;
			switch (tagx>>2) {
			case 0:
				return s;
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
