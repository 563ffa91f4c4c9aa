/*
 * Defines a set of integer error constants next to a bean with no payload of its own. On an
 * OctetsStream the bean writes pIndex as id 62 when it is nonzero and then a zero byte. It reads
 * back only pIndex and skips every other id.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class ErrCode : IBean
	{
		public const int BEAN_TYPE = 2147221504;
		/// <summary>
		/// The ERR_ constants are plain values for other code to compare against. Nothing in this
		/// class reads or writes them.
		/// </summary>
		public const int ERR_OK = 0;
		public const int ERR_AUTH_USERNAME = 1;
		public const int ERR_AUTH_RESPONSE = 2;
		public const int ERR_AUTH_UNMATCH = 3;
		public const int ERR_TOO_MANY_LOGINS = 4;
		public const int ERR_TOO_MANY_ONLINES = 5;
		public const int ERR_DATA_VERSION = 6;
		public const int ERR_START_MS = 7;
		public const int ERR_FORBID = 8;
		public int pIndex;
		public ErrCode()
		{
		}

		public void reset()
		{
		}

		public void assign(ref ErrCode b)
		{
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		/// <summary>
		/// Both size hints return 0 here, unlike the 16 to 2048 that the other beans in these files
		/// return.
		/// </summary>
		public int initSize()
		{
			return 0;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 0;
		}

		public void init()
		{
		}

		public static ErrCode create()
		{
			ErrCode bean = new LanraRel.Bean.ErrCode();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		/// <summary>
		/// Every tag except 0 and 62 goes to the skip branch.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for(;;)
			{
				int op = s.unmarshalUInt1();
				int type = op & 3;
				switch(op >> 2)
				{
				case 0:
					return s;

				case 62:
					this.pIndex = s.unmarshalInt(type);
					break;

				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}
}
