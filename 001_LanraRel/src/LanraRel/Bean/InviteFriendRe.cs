/*
 * Response bean with a single status code, serialized field by field into an OctetsStream: the
 * code is field 1, the routing index pIndex is field 62, and both are left out when zero.
 * unmarshal reads tag bytes in a loop and returns on field id 0, so a stream holding only the end
 * marker decodes with no fields set.
 */
using Unique;
using System;

namespace LanraRel.Bean
{
    //邀请函好友奖励请求的回馈
    public class InviteFriendRe: IBean
    {
        public const int BEAN_TYPE = 3002;

        public int pIndex;

        public int ret;//0请求成功，1参数错误，2发送的玩家角色不存在


        public InviteFriendRe(int ret)
        {
            this.ret = ret;
        }

        public InviteFriendRe()
        {
        }

        /// <summary>
        /// reset zeroes ret but leaves pIndex untouched.
        /// </summary>
        public void reset()
        {
            ret = 0;
        }

        public void assign(ref InviteFriendRe b)
        {
            this.ret = b.ret;
        }

        public int Type()
        {
            return InviteFriendRe.BEAN_TYPE;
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
            return 1 << 8;
        }

        public void init()
        {
        }

        public static InviteFriendRe create()
        {
            InviteFriendRe v = new InviteFriendRe();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		if (ret != 0)
			{
				os.marshal1(1<<2 | Octets.MARSHALn);
				os.marshal(ret);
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
				
					case 62:
					pIndex = os.unmarshalInt(second);
					break;
				// Field ids this class does not handle are skipped according to their two-bit type
				// code, so a stream carrying extra fields still decodes.
				default:
					os.unmarshalSkipVar(second);
					break;
				}
			}
		}
		

    }
}
