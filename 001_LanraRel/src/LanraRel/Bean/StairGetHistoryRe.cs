/*
 * Carries a list of StairFightHistory records and a serverVersion number, and converts them to and
 * from an OctetsStream as tagged fields closed by a zero head value. marshal writes the list only
 * when it is non-empty, and each number only when it is non-zero. unmarshal first calls init to
 * get a new list. It then reads head values in a loop, sending each field number to its case and
 * skipping unknown ones. pIndex travels as field 62, but reset and assign leave it untouched.
 */
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{

/**
 * 获取闯关战报响应
 */
public class StairGetHistoryRe : IBean
{
	public const int BEAN_TYPE	= 944;
	
	 public int pIndex;//服务器会话序列号
	/**
	 * 战报记录列表
	 */
	 public List<StairFightHistory> historys;
	/**
	 * 若版本号不匹配，说明客户端战报缓存失效，需要清除客户端缓存的战报记录，重新请求全部记录
	 */
	 public int serverVersion;
	
	public StairGetHistoryRe(ICollection<StairFightHistory> historys, int serverVersion)
	{
		// Copies the caller's elements into a list owned by this bean, so later adds or removes on
		// the caller's collection don't show here; a null collection gives an empty list.
		this.historys = new List<StairFightHistory>();
		if(historys!=null)
		{
			this.historys.AddRange(historys);
		}
		this.serverVersion = serverVersion;
	}
	
	public StairGetHistoryRe()
	{
		historys = new List<StairFightHistory>();
	}
	
	public void reset()
	{
		historys.Clear();
		serverVersion = 0;
	}

	public void assign(ref StairGetHistoryRe b)
	{
		historys.Clear();
		if(b.historys!=null)
		{
			historys.AddRange(b.historys);
		}
		serverVersion = b.serverVersion;
	}
	
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex(){ return pIndex; }
	public void setPIndex(int pIndex){this.pIndex = pIndex;}
	public int maxSize() { return 10 * 1024; }
	
	public void init()
	{
		historys = new List<StairFightHistory>();
	}
	
	public static StairGetHistoryRe create()
	{
		StairGetHistoryRe t = new StairGetHistoryRe();
		return t;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		if(historys!=null && historys.Count>0) 
		{
			// 1794 is 0x0702. Read as head 0x07 it is field 1 with tag 3 (7>>2 = 1, 7&3 = 3), and
			// 0x02 is the element value that the list branch of unmarshal checks. The count
			// follows, then each element.
			s.marshal2(1794).marshalUInt(historys.Count);
			for(int i = 0; i < historys.Count; i++)
			{
				s.marshal(historys[i]);
			}
		}

		if(serverVersion!=0) 
		{
			s.marshal1(8).marshal(serverVersion);
		}

		// 248 is 62<<2, which is field 62 with tag 0. The trailing zero is the end marker that
		// makes unmarshal return.
		if(pIndex!=0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		init();
		while(true)
		{
			int head = s.unmarshalUInt1();
			int tag = head & 0x3;
			switch(head >> 2)
			{
				case 0: return s;
				
				case 1: // List<StairFightHistory> historys
				{
					historys.Clear();
					// Only tag 3 marks a list; any other tag is skipped and historys stays empty.
					if(tag != 3) s.unmarshalSkipVar(tag);
					else {
						tag = s.unmarshalUInt1();
						// An element value with any bit set above the low three is skipped whole,
						// leaving the list empty.
						if(tag >> 3 != 0) { s.unmarshalSkipVarSub(tag); break; }
						tag &= 0x7;
						int size = s.unmarshalUInt();
						// A count read from the stream reserves at most 0x10000 (65536) slots up
						// front. With size 100000, the loop still reads all 100000 entries and the
						// list grows past the cap.
						historys.Capacity = size < 0x10000 ? size : 0x10000;
						for(; size > 0; size--)
							historys.Add(s.unmarshalBeanKV(StairFightHistory.create(), tag));
					}
				} break;
				
				case 2: // int serverVersion
				{
					serverVersion = s.unmarshalInt(tag);
				} break;

				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
			}
		}
	}
}

}
