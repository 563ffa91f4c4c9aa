/*
 * Returns a list of BasicFriendInfo entries, serialized under tag 1 as a counted list, plus pIndex
 * under tag 62, ended by a zero byte. Constructors and init keep friendInfos non-null so that
 * reset and assign can clear it.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class ExpeditionRandomFriendRe : IBean
{
	public const int BEAN_TYPE = 514;
	public int pIndex; // index of protocol queue
	
	public List<BasicFriendInfo> friendInfos; /* 好友列表 */
	
	/// <summary>
	/// The given collection is copied into a new list; null yields an empty one.
	/// </summary>
	public ExpeditionRandomFriendRe(ICollection<BasicFriendInfo> friendInfos)
	{
		this.friendInfos = new List<BasicFriendInfo>();
		if (friendInfos != null)
		{
			this.friendInfos.AddRange(friendInfos);
		}
	}
	
	public ExpeditionRandomFriendRe()
	{
		friendInfos = new List<BasicFriendInfo>();
	}
	
	
	public void reset()
	{
		friendInfos.Clear();
		
	}
	
	public void assign(ref ExpeditionRandomFriendRe b)
	{
		friendInfos.Clear();
		if (b.friendInfos != null)
		{
		    friendInfos.AddRange(b.friendInfos);
		}
		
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
		return 1024;
	}
	public void init()
	{
		friendInfos = new List<BasicFriendInfo>();
	}
	
	public static ExpeditionRandomFriendRe create()
	{
		ExpeditionRandomFriendRe obj = new ExpeditionRandomFriendRe();
		return obj;
	}
	
	public OctetsStream marshal(OctetsStream os)
	{
		if (friendInfos != null && friendInfos.Count > 0)
		{
			// 1794 splits into 7 (tag 1, wire type 3) and 2, the element wire type; the count
			// follows, then each entry written through os.marshal.
			os.marshal2(1794).marshalUInt(friendInfos.Count);
			for (int i = 0; i < friendInfos.Count; i++)
			{
				os.marshal(friendInfos[i]);
			}
		}
		if (pIndex != 0)
		{
			os.marshal1(248).marshal(pIndex);
		}
		return os.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream os)
	{
		init();
		while (true) {
			int header = os.unmarshalUInt1();
			int wt = header & 3;
			switch (header >> 2)
			{
			case 0:
				return os;
			case 1:
				// The list is cleared before any check, so a mismatched wire type or element
				// header leaves it empty while the value is skipped.
				friendInfos.Clear();
				if (wt != 3) {
					os.unmarshalSkipVar(wt);
					break;
				} else {
					wt = os.unmarshalUInt1();
					if (wt >> 3 != 0) {
						os.unmarshalSkipVarSub(wt);
						break;
					} else {
						wt &= 7;
						int size = os.unmarshalUInt();
						// Preallocation is capped at 65536; larger counts still decode, the list
						// growing as it fills.
						friendInfos.Capacity = size < 65536 ? size : 65536;
						for (; size > 0; size--) {
							friendInfos.Add(os.unmarshalBeanKV(BasicFriendInfo.create(), wt));
						}
						break;
					}
				}
			case 62:
				pIndex = os.unmarshalInt(wt);
				break;
			default:
				os.unmarshalSkipVar(wt);
				break;
			}
		}
	}
}
}
