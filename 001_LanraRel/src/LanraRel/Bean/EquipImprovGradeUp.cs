/*
 * A single integer point, sent as message type 121905 under header 0x4 (id 1) when non-zero, with
 * pIndex under 0xf8 and a zero terminator; unmarshal reads it back and skips any other id by its
 * kind.
 */
using System;
namespace LanraRel.Bean
{
	public class EquipImprovGradeUp : IBean
	{
		public const int BEAN_TYPE = 121905;
		public int pIndex = 0;
		public int point;

		public EquipImprovGradeUp(int point)
		{
			this.point = point;
		}

		public EquipImprovGradeUp()
		{
		}
		
		public void reset()
		{
			point = 0;
		}

		public void assign(ref EquipImprovGradeUp b)
		{
			point = b.point;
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
			// 1<<8 is 256.
			return 1<<8;
		}

		public void init()
		{
		}
		
		public static EquipImprovGradeUp create()
		{
			EquipImprovGradeUp output = new EquipImprovGradeUp();
			return output;
		}
		
		/// <summary>
		/// A point of 0 is omitted, so the value only reaches the stream when it is non-zero.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != point) 
			{
				s.marshal1(0x4).marshal(point);
			}
			if (0 != pIndex) 
			{
				s.marshal1(0xf8).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int head1 = s.unmarshalUInt1();
				int name = head1 & 0x3;
				switch (head1>>2)
				{
					case 0x0: 
						return s;
					case 0x1:
						point = s.unmarshalInt(name);
						break;
					case 0x3e:
						pIndex = s.unmarshalInt(name);
						break;
					default:
						s.unmarshalSkipVar(name);
						break;
				}
			}
		}
	}
}
