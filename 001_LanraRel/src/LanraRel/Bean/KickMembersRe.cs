/*
 * Response bean returning a status code and the role id it refers to. marshal writes ret as field
 * 1 and kickRid as field 2, each only when non-zero, then pIndex as field 62 and the end marker.
 * unmarshal splits each tag byte into a field id (first >> 2) and a type code (first & 3), reads
 * ret as an int and kickRid as a long, and stops at id 0.
 */
using Unique;
using System;

namespace LanraRel.Bean
{
    //踢人回馈
    public class KickMembersRe: IBean
    {
        public const int BEAN_TYPE = 270;

        public int pIndex;
        public int ret;//ret 0 成功;1 权限不足;2 没有该角色;3 该角色加入公会时间在24小时内
        public long kickRid;


        public KickMembersRe(int ret, long kickRid)
        {
            this.ret = ret;
            this.kickRid = kickRid;
        }

        public KickMembersRe()
        {
        }

        /// <summary>
        /// reset zeroes both payload fields but not pIndex.
        /// </summary>
        public void reset()
        {
            ret = 0;
            kickRid = 0L;
        }

        public void assign(ref KickMembersRe b)
        {
            this.ret = b.ret;
            this.kickRid = b.kickRid;
        }

        public int Type()
        {
            return KickMembersRe.BEAN_TYPE;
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

        public static KickMembersRe create()
        {
            KickMembersRe v = new KickMembersRe();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		if (ret != 0)
			{
				os.marshal1(1<<2 | Octets.MARSHALn);
				os.marshal(ret);
			}
		
    		if (kickRid != 0L)
			{
				os.marshal1(2<<2 | Octets.MARSHALn);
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
					ret = os.unmarshalInt(second);
					break;
				
				case 2:
					// kickRid is read with unmarshalLong to match the long written by marshal.
					kickRid = os.unmarshalLong(second);
					break;
				
					case 62:
					pIndex = os.unmarshalInt(second);
					break;
				default:
					// Tags with ids other than 1, 2 and 62 are skipped by type code, so extra
					// fields do not stop decoding.
					os.unmarshalSkipVar(second);
					break;
				}
			}
		}
		

    }
}
