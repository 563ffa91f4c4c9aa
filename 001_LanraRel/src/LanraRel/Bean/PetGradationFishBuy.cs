using System;


namespace LanraRel.Bean
{
	/// <summary>
	/// Request to buy gradation fish. It carries an item id and a count.
	/// </summary>
	public class PetGradationFishBuy : IBean
	{
		public const int BEAN_TYPE = 1140;

		public int pIndex; // RPC flow index

		public int gradationFishId;
		public int num;

		/// <summary>
		/// The request index is not set here. Callers assign it with setPIndex.
		/// </summary>
		public PetGradationFishBuy(int gradationFishId, int num)
		{
			this.gradationFishId = gradationFishId;
			this.num = num;
		}

		// For unmarshal
		public PetGradationFishBuy()
		{
		}

		/// <summary>
		/// Resets the id and count. pIndex is kept.
		/// </summary>
		public void reset()
		{
			this.gradationFishId = 0;
			this.num = 0;
		}

		public void assign(ref PetGradationFishBuy b)
		{
			this.gradationFishId = b.gradationFishId;
			this.num = b.num;
		}

		public int Type()
		{
			return 1140;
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
		public static PetGradationFishBuy create()
		{
			PetGradationFishBuy b = new PetGradationFishBuy();
			return b;
		}

		// Marshal to put the class out of OctetsStream
		public OctetsStream marshal(OctetsStream s)
		{
			// 0x04 is field 1 and 0x08 is field 2, both with kind 0. A zero num is left out, so
			// the reader sees 0.
			if (this.gradationFishId != 0)
			{
				s.marshal1(0x04).marshal(this.gradationFishId);
			}
			if (this.num != 0)
			{
				s.marshal1(0x08).marshal(this.num);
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
			// init() is empty, so decode into a fresh or reset instance to avoid keeping old
			// values.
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
					this.gradationFishId = s.unmarshalInt(_t_v);
					break;
				case 2:
					this.num = s.unmarshalInt(_t_v);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t_v);
					break;
				// Unknown fields are skipped using their kind bits.
				default:
					s.unmarshalSkipVar(_t_v);
					break;
				}
			}
		}
	}

}
