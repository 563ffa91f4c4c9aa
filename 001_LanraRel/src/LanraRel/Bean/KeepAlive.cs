/*
 * Heartbeat bean with no payload of its own. marshal writes only pIndex as field 62 when it is
 * non-zero, then the end marker. unmarshal reads tags until field id 0 and skips any other ids.
 * With pIndex 0 the encoded form is the end marker alone.
 */
using Unique;
using System;

namespace LanraRel.Bean
{
    //端口维护心跳
    public class KeepAlive: IBean
    {
        public const int BEAN_TYPE = 1;

        public int pIndex;


        public KeepAlive()
        {
        }

        public void reset()
        {
        }

        /// <summary>
        /// There is nothing to copy; assign does not carry pIndex over here or in the other beans
        /// shown.
        /// </summary>
        public void assign(ref KeepAlive b)
        {
        }

        public int Type()
        {
            return KeepAlive.BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 1 << 4;
        }

        public int getPIndex()
        {
            return pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        /// <summary>
        /// 1&lt;&lt;4 is 16, the same value initSize returns.
        /// </summary>
        public int maxSize()
        {
            return 1 << 4;
        }

        public void init()
        {
        }

        public static KeepAlive create()
        {
            KeepAlive v = new KeepAlive();
			return v;
		}

		public OctetsStream marshal(OctetsStream os)
		{
		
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
