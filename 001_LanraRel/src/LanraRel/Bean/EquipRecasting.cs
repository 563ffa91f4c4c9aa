/*
 * Holds one recasting request of four integers plus a pIndex and turns it into tagged bytes on an
 * OctetsStream and back. Each tag byte carries a field id in its upper six bits and a value kind
 * in its low two bits. marshal writes only the nonzero fields, then pIndex under id 62, then a
 * single zero byte. unmarshal reads tags in a loop until that zero byte and fills the matching
 * field for each id it knows.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class EquipRecasting : IBean
	{
		public const int BEAN_TYPE = 139;
		public int pIndex;

		public int posTarget;
		public int isEquipedTarget;
		public int posFood;
		public int randomStatIndex;

		public EquipRecasting(int posTarget, int isEquipedTarget, int posFood, int randomStatIndex)
		{
			this.posTarget = posTarget;
			this.isEquipedTarget = isEquipedTarget;
			this.posFood = posFood;
			this.randomStatIndex = randomStatIndex;
		}

		public EquipRecasting()
		{
		}

		/// <summary>
		/// Clears the four payload fields but leaves pIndex as it is.
		/// </summary>
		public void reset()
		{
			this.posTarget = 0;
			this.isEquipedTarget = 0;
			this.posFood = 0;
			this.randomStatIndex = 0;
		}

		/// <summary>
		/// Copies the four payload fields from b; pIndex is not copied.
		/// </summary>
		public void assign(ref EquipRecasting b)
		{
			this.posTarget = b.posTarget;
			this.isEquipedTarget = b.isEquipedTarget;
			this.posFood = b.posFood;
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

		public static EquipRecasting create()
		{
			EquipRecasting bean = new LanraRel.Bean.EquipRecasting();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Tag 4 is field id 1 with kind 0 (4 >> 2 = 1, 4 & 3 = 0). A zero value writes
			// nothing, so the reader sees no tag for it.
			if(this.posTarget != 0)
			{
				s.marshal1(4).marshal(this.posTarget);
			}
			if(this.isEquipedTarget != 0)
			{
				s.marshal1(8).marshal(this.isEquipedTarget);
			}
			if(this.posFood != 0)
			{
				s.marshal1(12).marshal(this.posFood);
			}
			// Tag 20 gives id 5 (20 >> 2 = 5), not 4, and unmarshal matches it with case 5. A tag
			// with id 4 falls through to the skip branch in this class.
			if(this.randomStatIndex != 0)
			{
				s.marshal1(20).marshal(this.randomStatIndex);
			}

			// Tag 248 is id 62 with kind 0 (248 >> 2 = 62, 248 & 3 = 0), the same tag slot every
			// bean in these files uses for pIndex.
			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() does nothing here, so any field whose tag is absent from the stream keeps the
			// value it held before this call.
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
					this.posFood = s.unmarshalInt(type);


					break;
				case 5:
					this.randomStatIndex = s.unmarshalInt(type);


					break;

				case 62:
					this.pIndex = s.unmarshalInt(type);
					break;

				// Ids this class does not know are passed with their kind to unmarshalSkipVar, so
				// the loop moves past them and keeps reading.
				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}


}
