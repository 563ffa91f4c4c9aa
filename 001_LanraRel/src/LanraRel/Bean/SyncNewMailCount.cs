/*
 * Holds a single integer count with pIndex and turns both into OctetsStream tagged fields ending
 * in a zero byte. count goes out as field 1 and pIndex as field 62, each only when nonzero.
 * unmarshal loops over tags until field 0 and skips ids it does not handle.
 */
namespace LanraRel.Bean
{
	public class SyncNewMailCount : IBean
	{
		public const int BEAN_TYPE = 431;
		public int pIndex;
		public int count;
		
		public SyncNewMailCount(int count)
		{
		    this.count = count;
		}
		public SyncNewMailCount()
		{
		}
		public void reset()
		{
		    count = 0;
		}
		public void assign(ref SyncNewMailCount b)
		{
		    count = b.count;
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
			return 128 * 8;
		}
		
		/// <summary>
		/// Empty, so count and pIndex keep their previous values through unmarshal when the stream
		/// omits them.
		/// </summary>
		public void init()
		{
		}
		
		public static SyncNewMailCount create() { SyncNewMailCount v = new SyncNewMailCount(); return v; }
		public OctetsStream marshal(OctetsStream s)
		{
		    if (count != 0)
		    {
		        // 4 >> 2 = 1 and 4 & 3 = 0, so this is field 1 of kind 0, matching case 1 below.
		        s.marshal1(4).marshal(count);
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
		
		        // count:1
		        case 1:
		            count = s.unmarshalInt(headbyte);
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
