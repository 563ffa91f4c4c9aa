using System;


namespace LanraRel.Bean
{
	/// <summary>
	/// Request to activate a spirit for a pet career. Both fields are written only when nonzero.
	/// </summary>
	public class PetActiveSpirit : IBean
	{
		public const int BEAN_TYPE = 121805;

		public int pIndex; // RPC flow index

		public int petCareer;
		public int spiritType;

		/// <summary>
		/// The request index stays 0 until setPIndex is called.
		/// </summary>
		public PetActiveSpirit(int petCareer, int spiritType)
		{
			this.petCareer = petCareer;
			this.spiritType = spiritType;
		}

		// For unmarshal
		public PetActiveSpirit()
		{
		}

		/// <summary>
		/// The request index is left as is, so a reused instance keeps its flow index.
		/// </summary>
		public void reset()
		{
			this.petCareer = 0;
			this.spiritType = 0;
		}

		public void assign(ref PetActiveSpirit b)
		{
			this.petCareer = b.petCareer;
			this.spiritType = b.spiritType;
		}

		public int Type()
		{
			return 121805;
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
		public static PetActiveSpirit create()
		{
			PetActiveSpirit b = new PetActiveSpirit();
			return b;
		}

		// Marshal to put the class out of OctetsStream
		public OctetsStream marshal(OctetsStream s)
		{
			// The tag byte is (field number << 2) | wire kind. 0x04 is field 1 and 0x08 is field
			// 2, both with kind 0 (int). A zero field is left out, so the reader sees it as absent
			// and keeps 0.
			if (this.petCareer != 0)
			{
				s.marshal1(0x04).marshal(this.petCareer);
			}
			if (this.spiritType != 0)
			{
				s.marshal1(0x08).marshal(this.spiritType);
			}
			if (this.pIndex != 0)
			{
				// 0xf8 is 62 << 2: field 62 is set aside for the request index in every message.
				s.marshal1(0xf8).marshal(this.pIndex);
			}

			// A single 0 byte ends the message. The reader stops when it reads field number 0.
			return s.marshal1(0);
		}

		// Unmarshal to retrieve member variables from OctetsStream
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() clears nothing here, so ints missing from the stream keep their current
			// values. Unmarshal into a fresh or reset instance.
			init();

			for (;;)
			{
				int _t_ = s.unmarshalUInt1();
				// The low two bits hold the wire kind, which the read and skip helpers need to
				// size the value.
				int _t_v = _t_ & 0x03;

				switch (_t_ >> 2)
				{
				case 0:
					return s;

				case 1:
					this.petCareer = s.unmarshalInt(_t_v);
					break;
				case 2:
					this.spiritType = s.unmarshalInt(_t_v);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t_v);
					break;
				// Unknown field numbers are skipped by kind, so older readers tolerate fields
				// added later.
				default:
					s.unmarshalSkipVar(_t_v);
					break;
				}
			}
		}
	}

}
