/*
 * Three integers, ret, point and grade, sent as message type 121906 under ids 1, 2 and 3 when
 * non-zero, followed by pIndex and a zero terminator; unmarshal maps each id back to its field in
 * any order until it reads the terminator.
 */
using System;
namespace LanraRel.Bean
{
	public class EquipImprovGradeUpRe : IBean
	{
		public const int BEAN_TYPE = 121906;
		public int pIndex = 0;
		public int ret;
		public int point;
		public int grade;

		public EquipImprovGradeUpRe(int ret, int point, int grade)
		{
			this.ret = ret;
			this.point = point;
			this.grade = grade;
		}

		public EquipImprovGradeUpRe()
		{
		}
		
		public void reset()
		{
			ret = 0;
			point = 0;
			grade = 0;
		}

		public void assign(ref EquipImprovGradeUpRe b)
		{
			ret = b.ret;
			point = b.point;
			grade = b.grade;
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
		
		public static EquipImprovGradeUpRe create()
		{
			EquipImprovGradeUpRe output = new EquipImprovGradeUpRe();
			return output;
		}
		
		/// <summary>
		/// Headers 0x4, 0x8 and 0xc are ids 1, 2 and 3 shifted left two bits with kind 0; for
		/// example, ret 0, point 3, grade 2 emits only the point and grade entries, then the
		/// terminator.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != ret) 
			{
				s.marshal1(0x4).marshal(ret);
			}
			if (0 != point) 
			{
				s.marshal1(0x8).marshal(point);
			}
			if (0 != grade) 
			{
				s.marshal1(0xc).marshal(grade);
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
						ret = s.unmarshalInt(name);
						break;
					case 0x2:
						point = s.unmarshalInt(name);
						break;
					case 0x3:
						grade = s.unmarshalInt(name);
						break;
					case 0x3e:
						pIndex = s.unmarshalInt(name);
						break;
					default:
						// Any id other than 1, 2, 3 or 0x3e is skipped according to its kind, and
						// reading continues.
						s.unmarshalSkipVar(name);
						break;
				}
			}
		}
	}
}
