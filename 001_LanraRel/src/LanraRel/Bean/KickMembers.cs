/*
 * Request bean carrying the 64-bit role id of the guild member to remove. marshal writes kickRid
 * as field 1 when non-zero, pIndex as field 62 and the end marker. unmarshal reads field 1 back
 * with unmarshalLong.
 */
using Unique;
using System;

namespace LanraRel.Bean
{
    //公会踢人
    public class KickMembers: IBean
    {
        public const int BEAN_TYPE = 269;

        public int pIndex;
        public long kickRid;


        public KickMembers(long kickRid)
        {
            this.kickRid = kickRid;
        }

        public KickMembers()
        {
        }

        public void reset()
        {
            kickRid = 0L;
        }

        public void assign(ref KickMembers b)
        {
            this.kickRid = b.kickRid;
        }

        public int Type()
        {
            return KickMembers.BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 1 << 6;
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
            return 1 << 10;
        }

        public void init()
        {
        }

        public static KickMembers create()
        {
            KickMembers v = new KickMembers();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		// The literal 0L keeps the comparison in long; a role id of 0 is not sent at all.
    		if (kickRid != 0L)
			{
				os.marshal1(1<<2 | Octets.MARSHALn);
				os.marshal(kickRid);
			}
		
			if (pIndex != 0)
			{
				os.marshal1(62<<2 | Octets.MARSHALn);
				os.marshal(pIndex);
			}
			return os.marshal1(Octets.MARSHAL0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init is empty here, so decoding into a reused object keeps its old kickRid when
			// field 1 is missing.
			init();
			for (;;) 
			{
				int first = os.unmarshalUInt1();
				int second = first & 0x3;
				switch (first >> 2)
				{
				case 0:
					return os;
		
				case 1:
					kickRid = os.unmarshalLong(second);
					break;
				
					case 62:
					pIndex = os.unmarshalInt(second);
					break;
				default:
					os.unmarshalSkipVar(second);
					break;
				}
			}
		}
		

    }
}
