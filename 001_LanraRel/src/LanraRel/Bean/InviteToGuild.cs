/*
 * Request bean carrying one player name. It is written to an OctetsStream as string field 1, plus
 * pIndex as field 62, then the MARSHAL0 end marker. Both constructors, reset, assign and init turn
 * a missing name into string.Empty, because marshal reads inviteName.Length. An empty name is
 * simply left out of the stream.
 */
using Unique;
using System;

namespace LanraRel.Bean
{
    //邀请一个角色加入本公会
    public class InviteToGuild: IBean
    {
        public const int BEAN_TYPE = 277;

        public int pIndex;
        public string inviteName;//邀请成员玩家名称


        public InviteToGuild(string inviteName)
        {
            this.inviteName = inviteName ?? string.Empty;
        }

        public InviteToGuild()
        {
            this.inviteName = string.Empty;
        }

        public void reset()
        {
            this.inviteName = string.Empty;
        }

        public void assign(ref InviteToGuild b)
        {
            this.inviteName = b.inviteName ?? string.Empty;
        }

        public int Type()
        {
            return InviteToGuild.BEAN_TYPE;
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

        public static InviteToGuild create()
        {
            InviteToGuild v = new InviteToGuild();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
    		if (inviteName.Length>0)
			{
				// MARSHALs tags the value as a string; unmarshal hands the tag's low two bits back
				// to unmarshalString as the type code.
				os.marshal1(1<<2 | Octets.MARSHALs);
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
			// init sets the name back to empty before reading, so a stream without field 1 yields
			// an empty name rather than the previous one; pIndex is not cleared.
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
