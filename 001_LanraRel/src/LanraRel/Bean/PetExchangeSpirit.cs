/*
 * Message holding two pairs of int values, encoded to and decoded from an OctetsStream as tagged
 * fields 1 to 4, with 62 for pIndex. marshal writes only non-zero values and closes with a zero
 * byte. unmarshal reads tags until that zero byte, so a field that was left out is zero on an
 * instance from create.
 */
using System;


namespace LanraRel.Bean
{
	public class PetExchangeSpirit : IBean
	{
		public const int BEAN_TYPE = 121809;

		public int pIndex; // RPC flow index

		public int petCareer1;
		public int spiritType1;
		public int petCareer2;
		public int spiritType2;

		public PetExchangeSpirit(int petCareer1, int spiritType1, int petCareer2, int spiritType2)
		{
			this.petCareer1 = petCareer1;
			this.spiritType1 = spiritType1;
			this.petCareer2 = petCareer2;
			this.spiritType2 = spiritType2;
		}

		// For unmarshal
		public PetExchangeSpirit()
		{
		}

		/// <summary>
		/// pIndex is not reset here, and assign below does not copy it.
		/// </summary>
		public void reset()
		{
			this.petCareer1 = 0;
			this.spiritType1 = 0;
			this.petCareer2 = 0;
			this.spiritType2 = 0;
		}

		public void assign(ref PetExchangeSpirit b)
		{
			this.petCareer1 = b.petCareer1;
			this.spiritType1 = b.spiritType1;
			this.petCareer2 = b.petCareer2;
			this.spiritType2 = b.spiritType2;
		}

		public int Type()
		{
			return 121809;
		}

		// Dynamical creator
		public int reType()
		{
			return 0;
		}

		// Advised maximum bytes to be put in Octets, refer to OctetsStream class.
		public int initSize()
		{
			return 64;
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
			return 256;
		}

		// Initiate all the member variables
		public void init()
		{
		}

		// Function to create instance
		public static PetExchangeSpirit create()
		{
			PetExchangeSpirit b = new PetExchangeSpirit();
			return b;
		}

		// Marshal to put the class out of OctetsStream
		public OctetsStream marshal(OctetsStream s)
		{
			// Each tag is the field id shifted left by two with kind 0, so 0x04, 0x08, 0x0c and
			// 0x10 are ids 1 to 4; 0xf8 is id 62 and the final zero byte is the terminator.
			if (this.petCareer1 != 0)
			{
				s.marshal1(0x04).marshal(this.petCareer1);
			}
			if (this.spiritType1 != 0)
			{
				s.marshal1(0x08).marshal(this.spiritType1);
			}
			if (this.petCareer2 != 0)
			{
				s.marshal1(0x0c).marshal(this.petCareer2);
			}
			if (this.spiritType2 != 0)
			{
				s.marshal1(0x10).marshal(this.spiritType2);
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
			init();

			for (;;)
			{
				// The tag splits into a field id in its upper six bits and a value kind in its low
				// two, and unmarshalInt uses that kind to read the value.
				int _t_ = s.unmarshalUInt1();
				int _t_v = _t_ & 0x03;

				switch (_t_ >> 2)
				{
				case 0:
					return s;

				case 1:
					this.petCareer1 = s.unmarshalInt(_t_v);
					break;
				case 2:
					this.spiritType1 = s.unmarshalInt(_t_v);
					break;
				case 3:
					this.petCareer2 = s.unmarshalInt(_t_v);
					break;
				case 4:
					this.spiritType2 = s.unmarshalInt(_t_v);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t_v);
					break;
				// Unknown ids are skipped according to their kind, so decoding continues past
				// them.
				default:
					s.unmarshalSkipVar(_t_v);
					break;
				}
			}
		}
	}

}
