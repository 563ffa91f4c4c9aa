/*
 * Holds the result code of an award claim and moves it through an OctetsStream with the same
 * tagged layout as the request: ret is field 1 and pIndex is field 62, each written only when
 * non-zero, followed by the MARSHAL0 end marker. Reading loops over tag bytes, splits each into a
 * field id (upper six bits) and a type code (lower two), stops at id 0 and skips unknown ids with
 * unmarshalSkipVar.
 */
using Unique;
using System;

namespace LanraRel.Bean
{
    //好友索取奖励回馈
    public class InviteFriendGetAwardRe: IBean
    {
        public const int BEAN_TYPE = 3004;

        public int pIndex;

        public int ret;//0.成功,1.已经领取


        public InviteFriendGetAwardRe(int ret)
        {
            this.ret = ret;
        }

        public InviteFriendGetAwardRe()
        {
        }

        public void reset()
        {
            ret = 0;
        }

        /// <summary>
        /// assign copies ret only; pIndex keeps whatever value this object already had.
        /// </summary>
        public void assign(ref InviteFriendGetAwardRe b)
        {
            this.ret = b.ret;
        }

        public int Type()
        {
            return InviteFriendGetAwardRe.BEAN_TYPE;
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

        public static InviteFriendGetAwardRe create()
        {
            InviteFriendGetAwardRe v = new InviteFriendGetAwardRe();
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
				// Example: a tag byte of 249 gives field id 62 (249 >> 2) and type code 1 (249 &
				// 3), which selects the pIndex case.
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
				default:
					os.unmarshalSkipVar(second);
					break;
				}
			}
		}
		

    }
}
