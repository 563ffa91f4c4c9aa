using System;


namespace LanraRel.Bean
{
	/// <summary>
	/// Pairs a master pet with a slave pet by id.
	/// </summary>
	public class PetGroup : IBean
	{
		public const int BEAN_TYPE = 2147287131;

		public int pIndex; // RPC flow index

		public int masterPetId;
		public int slavePetId;

		/// <summary>
		/// An id of 0 is never sent, so 0 cannot be told apart from unset.
		/// </summary>
		public PetGroup(int masterPetId, int slavePetId)
		{
			this.masterPetId = masterPetId;
			this.slavePetId = slavePetId;
		}

		// For unmarshal
		public PetGroup()
		{
		}

		public void reset()
		{
			this.masterPetId = 0;
			this.slavePetId = 0;
		}

		public void assign(ref PetGroup b)
		{
			this.masterPetId = b.masterPetId;
			this.slavePetId = b.slavePetId;
		}

		public int Type()
		{
			return 2147287131;
		}

		// Dynamical creator
		public int reType()
		{
			return 0;
		}

		// Advised maximum bytes to be put in Octets, refer to OctetsStream class.
		public int initSize()
		{
			// A smaller buffer and limit than the other pet messages, as only two ints and the
			// index are carried.
			return 16;
		}

		// RPC flow index getter and setter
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
			return 128;
		}

		// Initiate all the member variables
		public void init()
		{
		}

		// Function to create instance
		public static PetGroup create()
		{
			PetGroup b = new PetGroup();
			return b;
		}

		// Marshal to put the class out of OctetsStream
		public OctetsStream marshal(OctetsStream s)
		{
			// 0x04 is field 1 (master) and 0x08 is field 2 (slave), both with kind 0.
			if (this.masterPetId != 0)
			{
				s.marshal1(0x04).marshal(this.masterPetId);
			}
			if (this.slavePetId != 0)
			{
				s.marshal1(0x08).marshal(this.slavePetId);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(0xf8).marshal(this.pIndex);
			}

			return s.marshal1(0);
		}

		// Unmarshal to retrieve member variables from OctetsStream
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() is empty. Reset before reusing an instance, or a missing id keeps its old
			// value.
			init();

			for (;;)
			{
				int _t_ = s.unmarshalUInt1();
				int _t_v = _t_ & 0x03;

				switch (_t_ >> 2)
				{
				case 0:
					return s;

				case 1:
					this.masterPetId = s.unmarshalInt(_t_v);
					break;
				case 2:
					this.slavePetId = s.unmarshalInt(_t_v);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t_v);
					break;
				default:
					s.unmarshalSkipVar(_t_v);
					break;
				}
			}
		}
	}

}
