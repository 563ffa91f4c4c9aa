/*
 * A request bean naming one friend by a long id, friendRid, written under field id 1 beside pIndex
 * under id 62 and ended by a zero byte. unmarshal reads tags until that byte and passes unknown
 * ids to unmarshalSkipVar.
 */
using LanraRel;using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel {
namespace Bean {

public class RemoveFriend :  IBean
{
	public const int BEAN_TYPE = 241;
	public int pIndex;
	public long friendRid;


	public RemoveFriend(long friendRid) {
		this.friendRid = friendRid;
	}

	
	public RemoveFriend ()
	{
	}
	
	public void reset ()
	{
		friendRid = 0;
	}
	
	public void assign(ref RemoveFriend b) {
		friendRid = b.friendRid;
	}
	
	public  int Type() { return BEAN_TYPE; }
	
	public  int reType() { return 0; }
	
	public  int initSize() { return 64; }
	
	public  int getPIndex() { return  pIndex; }
	
	public  void setPIndex(int pIndex) { this.pIndex = pIndex; }
	
	/// <summary>
	/// Returns 1024 here, while the other beans shown return 256.
	/// </summary>
	public  int maxSize() { return 1024; }
	
	public  void init ()
	{
	}
	
	public static RemoveFriend create ()
	{
		return new RemoveFriend();
	}
	

	public OctetsStream marshal (OctetsStream s)
	{
		if (friendRid != 0)
			s.marshal1((1<<2) | (int)Marshal2.ENUM_NUMBER).marshal(friendRid);
		if (pIndex != 0)
			s.marshal1((62<<2) | (int)Marshal2.ENUM_NUMBER).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal (OctetsStream s)
	{
		// init does nothing, so friendRid keeps its old value if the stream omits it, as marshal
		// does when it is 0.
		init ();
		for (;;) {
			int tagx = s.unmarshalUInt1(), tag=tagx&3;
			switch (tagx>>2) {
			case 0:
				return s;
			case 1:
				friendRid = s.unmarshalLong(tag);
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
