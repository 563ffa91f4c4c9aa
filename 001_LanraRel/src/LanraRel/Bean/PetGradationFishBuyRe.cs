using System;


namespace LanraRel.Bean
{
	/// <summary>
	/// Reply to PetGradationFishBuy. It carries only the result code.
	/// </summary>
	public class PetGradationFishBuyRe : IBean
	{
		public const int BEAN_TYPE = 1141;

		public int pIndex; // RPC flow index

		public int ret;

		/// <summary>
		/// A ret of 0 is not written, so an empty payload decodes as ret 0.
		/// </summary>
		public PetGradationFishBuyRe(int ret)
		{
			this.ret = ret;
		}

		// For unmarshal
		public PetGradationFishBuyRe()
		{
		}

		/// <summary>
		/// Clears ret. The request index is kept.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
		}

		public void assign(ref PetGradationFishBuyRe b)
		{
			this.ret = b.ret;
		}

		public int Type()
		{
			return 1141;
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
		public static PetGradationFishBuyRe create()
		{
			PetGradationFishBuyRe b = new PetGradationFishBuyRe();
			return b;
		}

		// Marshal to put the class out of OctetsStream
		public OctetsStream marshal(OctetsStream s)
		{
			// 0x04 is field 1 with kind 0, and 0xf8 is field 62 for the request index.
			if (this.ret != 0)
			{
				s.marshal1(0x04).marshal(this.ret);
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
			// Nothing is reset, so an earlier ret survives when the stream has no field 1.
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
					this.ret = s.unmarshalInt(_t_v);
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
