/*
 * Message holding a result code, an error text and two pairs of int values, encoded to and decoded
 * from an OctetsStream as tagged fields 1 to 6, with 62 for pIndex. marshal writes only non-zero
 * ints and a non-empty string, then a zero byte. unmarshal reads tags until that zero byte and
 * skips ids it does not know.
 */
using System;


namespace LanraRel.Bean
{
	public class PetExchangeSpiritRe : IBean
	{
		public const int BEAN_TYPE = 121810;

		public int pIndex; // RPC flow index

		public int ret;
		public string errorMsg;
		public int petCareer1;
		public int spiritType1;
		public int petCareer2;
		public int spiritType2;

		/// <summary>
		/// A null errorMsg is stored as empty, because marshal reads its Length.
		/// </summary>
		public PetExchangeSpiritRe(int ret, string errorMsg, int petCareer1, int spiritType1, int petCareer2, int spiritType2)
		{
			this.ret = ret;
			this.errorMsg = errorMsg == null ? string.Empty : errorMsg;
			this.petCareer1 = petCareer1;
			this.spiritType1 = spiritType1;
			this.petCareer2 = petCareer2;
			this.spiritType2 = spiritType2;
		}

		// For unmarshal
		public PetExchangeSpiritRe()
		{
			this.errorMsg = string.Empty;
		}

		/// <summary>
		/// pIndex is not cleared here, and assign below does not copy it.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
			this.errorMsg = string.Empty;
			this.petCareer1 = 0;
			this.spiritType1 = 0;
			this.petCareer2 = 0;
			this.spiritType2 = 0;
		}

		public void assign(ref PetExchangeSpiritRe b)
		{
			this.ret = b.ret;
			this.errorMsg = b.errorMsg == null ? string.Empty : b.errorMsg;
			this.petCareer1 = b.petCareer1;
			this.spiritType1 = b.spiritType1;
			this.petCareer2 = b.petCareer2;
			this.spiritType2 = b.spiritType2;
		}

		public int Type()
		{
			return 121810;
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
			// Sets errorMsg to a non-null empty string before unmarshal reads any fields.
			this.errorMsg = string.Empty;
		}

		// Function to create instance
		public static PetExchangeSpiritRe create()
		{
			PetExchangeSpiritRe b = new PetExchangeSpiritRe();
			return b;
		}

		// Marshal to put the class out of OctetsStream
		public OctetsStream marshal(OctetsStream s)
		{
			// Tags are the field id shifted left by two plus the kind: 0x04 is id 1 with kind 0,
			// 0x09 is id 2 with kind 1 for the string, and 0x0c to 0x18 are ids 3 to 6 with kind
			// 0.
			if (this.ret != 0)
			{
				s.marshal1(0x04).marshal(this.ret);
			}
			if (this.errorMsg.Length > 0)
			{
				s.marshal1(0x09).marshal(this.errorMsg);
			}
			if (this.petCareer1 != 0)
			{
				s.marshal1(0x0c).marshal(this.petCareer1);
			}
			if (this.spiritType1 != 0)
			{
				s.marshal1(0x10).marshal(this.spiritType1);
			}
			if (this.petCareer2 != 0)
			{
				s.marshal1(0x14).marshal(this.petCareer2);
			}
			if (this.spiritType2 != 0)
			{
				s.marshal1(0x18).marshal(this.spiritType2);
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
				// _t_ >> 2 gives the field id and _t_v the low two kind bits; id 0 is the zero
				// byte that marshal writes last, and it ends the loop.
				int _t_ = s.unmarshalUInt1();
				int _t_v = _t_ & 0x03;

				switch (_t_ >> 2)
				{
				case 0:
					return s;

				case 1:
					this.ret = s.unmarshalInt(_t_v);
					break;
				case 2:
					this.errorMsg = s.unmarshalString(_t_v);
					break;
				case 3:
					this.petCareer1 = s.unmarshalInt(_t_v);
					break;
				case 4:
					this.spiritType1 = s.unmarshalInt(_t_v);
					break;
				case 5:
					this.petCareer2 = s.unmarshalInt(_t_v);
					break;
				case 6:
					this.spiritType2 = s.unmarshalInt(_t_v);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t_v);
					break;
				// Unknown ids are skipped according to their kind, so a stream carrying extra
				// fields still decodes.
				default:
					s.unmarshalSkipVar(_t_v);
					break;
				}
			}
		}
	}

}
