/*
 * Carries the confirm step of a recast: target position, equipped flag, a save flag and a random
 * stat index, plus pIndex, encoded as tagged fields on an OctetsStream. marshal writes ids 1 to 4
 * only when they are nonzero, then id 62 for pIndex, then a zero byte. unmarshal loops over tags
 * until that zero byte, so a reader and writer must agree on each id.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class EquipRecastingConfirm : IBean
	{
		public const int BEAN_TYPE = 155;
		public int pIndex;

		public int posTarget;
		public int isEquipedTarget;
		public int isSave;
		public int randomStatIndex;

		public EquipRecastingConfirm(int posTarget, int isEquipedTarget, int isSave, int randomStatIndex)
		{
			this.posTarget = posTarget;
			this.isEquipedTarget = isEquipedTarget;
			this.isSave = isSave;
			this.randomStatIndex = randomStatIndex;
		}

		public EquipRecastingConfirm()
		{
		}

		/// <summary>
		/// Zeroes the four payload fields. pIndex keeps its value.
		/// </summary>
		public void reset()
		{
			this.posTarget = 0;
			this.isEquipedTarget = 0;
			this.isSave = 0;
			this.randomStatIndex = 0;
		}

		/// <summary>
		/// Copies the payload fields only; the caller's pIndex is not carried over.
		/// </summary>
		public void assign(ref EquipRecastingConfirm b)
		{
			this.posTarget = b.posTarget;
			this.isEquipedTarget = b.isEquipedTarget;
			this.isSave = b.isSave;
			this.randomStatIndex = b.randomStatIndex;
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
			return 16;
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
			return 64;
		}

		public void init()
		{
		}

		public static EquipRecastingConfirm create()
		{
			EquipRecastingConfirm bean = new LanraRel.Bean.EquipRecastingConfirm();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if(this.posTarget != 0)
			{
				s.marshal1(4).marshal(this.posTarget);
			}
			if(this.isEquipedTarget != 0)
			{
				s.marshal1(8).marshal(this.isEquipedTarget);
			}
			// isSave is id 3 (tag 12). Any nonzero value is written as is, so a flag of 2 travels
			// the same as 1.
			if(this.isSave != 0)
			{
				s.marshal1(12).marshal(this.isSave);
			}
			// Here randomStatIndex is id 4 (tag 16), while EquipRecasting puts its field of the
			// same name under id 5 (tag 20). Each class's unmarshal matches its own numbering.
			if(this.randomStatIndex != 0)
			{
				s.marshal1(16).marshal(this.randomStatIndex);
			}

			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() is empty, so fields not present in the stream are left as they were before
			// decoding.
			init();
			for(;;)
			{
				int op = s.unmarshalUInt1();
				int type = op & 3;
				switch(op >> 2)
				{
				case 0:
					return s;
				case 1:
					this.posTarget = s.unmarshalInt(type);


					break;
				case 2:
					this.isEquipedTarget = s.unmarshalInt(type);


					break;
				case 3:
					this.isSave = s.unmarshalInt(type);


					break;
				case 4:
					this.randomStatIndex = s.unmarshalInt(type);


					break;

				case 62:
					this.pIndex = s.unmarshalInt(type);
					break;

				// Unknown ids are skipped by kind rather than rejected.
				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}


}
