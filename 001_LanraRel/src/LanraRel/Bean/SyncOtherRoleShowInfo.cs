/*
 * Holds a list of RoleShowInfo entries plus pIndex and encodes them as tagged fields in an
 * OctetsStream ended by a zero byte. The list goes out as field 1 in collection form: a two-byte
 * header, the element count, then each entry. pIndex is field 62. unmarshal starts from a new
 * empty list through init and rebuilds it, skipping fields it does not recognise.
 */
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class SyncOtherRoleShowInfo : IBean
	{
		public const int BEAN_TYPE = 64;
		public int pIndex;
		public List<RoleShowInfo> roleShowInfos;
		
		/// <summary>
		/// The given collection is copied into a new list, so later changes to it do not reach this
		/// message; null gives an empty list.
		/// </summary>
		public SyncOtherRoleShowInfo(ICollection<RoleShowInfo> roleShowInfos)
		{
		    this.roleShowInfos = new List<RoleShowInfo>();
		    if (null != roleShowInfos)
		    {
		        this.roleShowInfos.AddRange(roleShowInfos);
		    }
		}
		public SyncOtherRoleShowInfo()
		{
		    roleShowInfos = new List<RoleShowInfo>();
		}
		public void reset()
		{
		    roleShowInfos.Clear();
		}
		/// <summary>
		/// The entries are copied into this object's own list; entries of reference type end up
		/// shared, not cloned.
		/// </summary>
		public void assign(ref SyncOtherRoleShowInfo b)
		{
		    roleShowInfos.Clear();
		    if (null != b.roleShowInfos)
		    {
		        roleShowInfos.AddRange(b.roleShowInfos);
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
		    return BEAN_TYPE;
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
			return 128 * 8;
		}
		
		public void init()
		{
		    roleShowInfos = new List<RoleShowInfo>();
		}
		
		public static SyncOtherRoleShowInfo create() { SyncOtherRoleShowInfo v = new SyncOtherRoleShowInfo(); return v; }
		public OctetsStream marshal(OctetsStream s)
		{
		    if (null != roleShowInfos && roleShowInfos.Count > 0)
		    {
		        // 1794 is 0x0702. The byte 7 is field 1 with kind 3, and the byte 2 is the element
		        // kind that unmarshal reads next. Null or empty lists are not written.
		        s.marshal2(1794).marshalUInt(roleShowInfos.Count);
		        for (int i = 0; i < roleShowInfos.Count; i++)
		        {
		            s.marshal(roleShowInfos[i]);
		        }
		    }
		    
		    if (pIndex != 0)
		    {
		        s.marshal1(248).marshal(pIndex);
		    }
		    
		    return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
		    init();
		    for (;;)
		    {
		        int head = s.unmarshalUInt1();
		        int headbyte = head & 0x03;
		        switch (head >> 2)
		        {
		        case 0:
		            return s;
		
		        case 1:
		            // Clearing here makes a repeated field 1 replace the list rather than extend
		            // it.
		            roleShowInfos.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            // A second byte with bits above the low three goes to unmarshalSkipVarSub and
		            // leaves the list empty; otherwise its low three bits are the element kind.
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                // The capacity is capped, so a count of 100000 reserves only 65536 slots,
		                // and the list still grows to hold every entry read.
		                roleShowInfos.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    roleShowInfos.Add(s.unmarshalBeanKV(RoleShowInfo.create(), headbyte));
		                }
		            }
		            break;
		        
		        case 62:
		            pIndex = s.unmarshalInt(headbyte);
		            break;
		
		        default:
		            s.unmarshalSkipVar(headbyte);
		            break;
		        }
		    }
		}
	}
}
