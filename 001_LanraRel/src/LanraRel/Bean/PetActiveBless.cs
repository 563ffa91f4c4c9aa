using System;


namespace LanraRel.Bean
{
	/// <summary>
	/// A request with no payload. Only the request index and the terminator go on the wire.
	/// </summary>
	public class PetActiveBless : IBean
	{
		public const int BEAN_TYPE = 121811;

		public int pIndex; // RPC flow index

		public PetActiveBless()
		{
		}

		/// <summary>
		/// Nothing to clear. pIndex is not part of the reset state.
		/// </summary>
		public void reset()
		{
		}

		public void assign(ref PetActiveBless b)
		{
		}

		public int Type()
		{
			return 121811;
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
		public static PetActiveBless create()
		{
			PetActiveBless b = new PetActiveBless();
			return b;
		}

		// Marshal to put the class out of OctetsStream
		public OctetsStream marshal(OctetsStream s)
		{
			// A message with pIndex 0 is just the single 0 byte.
			if (this.pIndex != 0)
			{
				s.marshal1(0xf8).marshal(this.pIndex);
			}

			return s.marshal1(0);
		}

		// Unmarshal to retrieve member variables from OctetsStream
		public OctetsStream unmarshal(OctetsStream s)
		{
			// Any field other than 62 is skipped, so fields added later do not break this reader.
			init();

			for (;;)
			{
				int _t_ = s.unmarshalUInt1();
				int _t_v = _t_ & 0x03;

				switch (_t_ >> 2)
				{
				case 0:
					return s;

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
