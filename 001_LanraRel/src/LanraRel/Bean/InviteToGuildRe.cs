/*
 * Response bean pairing a status code with the player name it concerns. marshal writes ret as
 * field 1 when non-zero, the name as string field 2 when non-empty and pIndex as field 62, then
 * the end marker. unmarshal empties the name through init. It then loops over tag bytes, splitting
 * each into a field id (first >> 2) and a type code (first & 3), until it reaches id 0.
 */
using Unique;
using System;

namespace LanraRel.Bean
{
    //邀请回馈
    public class InviteToGuildRe: IBean
    {
        public const int BEAN_TYPE = 278;

        public int pIndex;

        public int ret;//0 请求邀请成功,1 权限不足,2 邀请名称角色不存在，3 公会已满
        public string inviteName;//邀请成员玩家名称


        public InviteToGuildRe(int ret, string inviteName)
        {
            this.ret = ret;
            this.inviteName = inviteName ?? string.Empty;
        }

        public InviteToGuildRe()
        {
            this.inviteName = string.Empty;
        }

        public void reset()
        {
            ret = 0;
            this.inviteName = string.Empty;
        }

        /// <summary>
        /// A null name on the source becomes string.Empty so that marshal can read Length; pIndex
        /// is not copied.
        /// </summary>
        public void assign(ref InviteToGuildRe b)
        {
            this.ret = b.ret;
            this.inviteName = b.inviteName ?? string.Empty;
        }

        public int Type()
        {
            return InviteToGuildRe.BEAN_TYPE;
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
            this.inviteName = string.Empty;
        }

        public static InviteToGuildRe create()
        {
            InviteToGuildRe v = new InviteToGuildRe();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		if (ret != 0)
			{
				os.marshal1(1<<2 | Octets.MARSHALn);
				os.marshal(ret);
			}
		
    		if (inviteName.Length>0)
			{
				os.marshal1(2<<2 | Octets.MARSHALs);
				os.marshal(inviteName);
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
			// init resets only inviteName. On a reused object, ret keeps its old value when the
			// stream omits field 1, which marshal does whenever ret is 0.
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
					inviteName = os.unmarshalString(second);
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
