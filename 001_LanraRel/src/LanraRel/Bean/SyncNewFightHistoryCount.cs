/*
 * Carries one integer count plus pIndex and encodes them as tagged fields in an OctetsStream,
 * closed by a zero byte. marshal writes count as field 1 and pIndex as field 62, each only when
 * nonzero. unmarshal reads tags until field 0 and skips ids it does not know.
 */
namespace LanraRel.Bean
{
	public class SyncNewFightHistoryCount : IBean
	{
		public const int BEAN_TYPE = 963;
		public int pIndex;
		public int count;
		
		public SyncNewFightHistoryCount(int count)
		{
		    this.count = count;
		}
		public SyncNewFightHistoryCount()
		{
		}
		public void reset()
		{
		    count = 0;
		}
		public void assign(ref SyncNewFightHistoryCount b)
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
			return 256 * 8;
		}
		
		/// <summary>
		/// There is nothing to allocate here, so unmarshal leaves count and pIndex at their earlier
		/// values unless the stream carries them.
		/// </summary>
		public void init()
		{
		}
		
		public static SyncNewFightHistoryCount create() { SyncNewFightHistoryCount v = new SyncNewFightHistoryCount(); return v; }
		public OctetsStream marshal(OctetsStream s)
		{
		    if (count != 0)
		    {
		        // Tag 4 is field 1 (4 >> 2) with kind 0 (4 & 3). A zero count writes nothing, and
		        // a new reader leaves it at 0.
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
