/*
 * Carries one award id as a request bean and converts it to and from an OctetsStream using tagged
 * fields. marshal writes a tag byte before each non-zero field, with the field id in the upper
 * bits and a type code in the low two bits. It puts the routing index pIndex under field 62 and
 * ends with the MARSHAL0 marker. unmarshal reads tags until it meets field id 0 and skips ids it
 * does not know.
 */
using Unique;
using System;

namespace LanraRel.Bean
{
    //领取邀请好友奖励请求
    public class InviteFriendGetAward: IBean
    {
        public const int BEAN_TYPE = 3003;

        public int pIndex;
        public int id;//邀请好友领取的奖励ID
                      

        public InviteFriendGetAward(int id)
        {
            this.id = id;
        }

        public InviteFriendGetAward()
        {
        }

        public void reset()
        {
            id = 0;
        }

        public void assign(ref InviteFriendGetAward b)
        {
            this.id = b.id;
        }

        public int Type()
        {
            return InviteFriendGetAward.BEAN_TYPE;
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

        public static InviteFriendGetAward create()
        {
            InviteFriendGetAward v = new InviteFriendGetAward();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		if (id != 0)
			{
				os.marshal1(1<<2 | Octets.MARSHALn);
				os.marshal(id);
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
			// init resets nothing here, and marshal leaves out an id of 0. So reading into a
			// reused object keeps its old id when the stream omits field 1.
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
					id = os.unmarshalInt(second);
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
