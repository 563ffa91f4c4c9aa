/*
 * Encodes a request with no payload beyond pIndex. marshal emits pIndex as id 62 only when it is
 * nonzero, then a zero byte. unmarshal keeps id 62, skips any other id and returns at the zero
 * byte.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 远征获取角色信息
	/// </summary>
	public class ExpeditionGetRoleInfo : IBean
	{
		public const int BEAN_TYPE = 491;
		public int pIndex;
		public ExpeditionGetRoleInfo()
		{
		}

		public void reset()
		{
		}

		public void assign(ref ExpeditionGetRoleInfo b)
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

		public int initSize()
		{
			return 64;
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
			return 256;
		}

		public void init()
		{
		}

		public static ExpeditionGetRoleInfo create()
		{
			ExpeditionGetRoleInfo bean = new LanraRel.Bean.ExpeditionGetRoleInfo();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{

			// With pIndex 0 the encoding is just one zero byte.
			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for(;;)
			{
				// A tag of 248 sets pIndex; a tag of 0 returns the stream to the caller.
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
