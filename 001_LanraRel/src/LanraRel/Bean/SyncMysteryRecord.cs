/*
 * Wraps one ClientMysteryRecord with a pIndex value and converts both to and from an OctetsStream
 * as tagged fields ended by a zero byte. marshal writes the record as field 1 and pIndex as field
 * 62. unmarshal first gives the message a new record through init, then reads tags until field 0,
 * passing over ids it does not handle.
 */
namespace LanraRel.Bean
{
	public class SyncMysteryRecord : IBean
	{
		public const int BEAN_TYPE = 22231;
		public int pIndex;
		public ClientMysteryRecord newRecord;
		
		/// <summary>
		/// The argument is stored as the record this message carries.
		/// </summary>
		public SyncMysteryRecord(ClientMysteryRecord newRecord)
		{
		    this.newRecord = newRecord;
		}
		/// <summary>
		/// Like init, the parameterless constructor gives newRecord a new record, so marshal, reset
		/// and assign can call into it; the other constructor stores its argument as is, null
		/// included.
		/// </summary>
		public SyncMysteryRecord()
		{
		    newRecord = ClientMysteryRecord.create();
		}
		/// <summary>
		/// reset and assign work on newRecord only; pIndex keeps its value.
		/// </summary>
		public void reset()
		{
		    newRecord.reset();
		}
		/// <summary>
		/// Delegates to the record's own assign; this line does not replace this message's
		/// newRecord reference.
		/// </summary>
		public void assign(ref SyncMysteryRecord b)
		{
		    newRecord.assign(ref b.newRecord);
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
			return 256;
		}
		
		public void init()
		{
		    newRecord = ClientMysteryRecord.create();
		}
		
		public static SyncMysteryRecord create() { SyncMysteryRecord v = new SyncMysteryRecord(); return v; }
		public OctetsStream marshal(OctetsStream s)
		{
		    int slen = s.size();
		    // Tag 6 is field 1 (6 >> 2) with kind 2 (6 & 3), the kind unmarshal later passes to
		    // unmarshalBean.
		    newRecord.marshal(s.marshal1(6));
		    // If the tag and the nested record add fewer than 3 bytes, the stream is cut back to
		    // its old size. For example, the tag plus one byte is 2 bytes and is dropped, so a
		    // reader keeps the default record that init made.
		    if (s.size() - slen < 3)
		    {
		        s.resize(slen);
		    }
		    
		    if (pIndex != 0)
		    {
		        // 248 is field 62 with kind 0, and pIndex is written only when nonzero.
		        s.marshal1(248).marshal(pIndex);
		    }
		    
		    return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
		    // init replaces newRecord before reading, so a stream without field 1 yields a new
		    // default record rather than the old one.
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
		            s.unmarshalBean(newRecord, headbyte);
		            break;
		        
		        case 62:
		            pIndex = s.unmarshalInt(headbyte);
		            break;
		
		        default:
		            // Unknown ids are skipped by their kind, so the loop can go on to the next
		            // tag.
		            s.unmarshalSkipVar(headbyte);
		            break;
		        }
		    }
		}
	}
}
