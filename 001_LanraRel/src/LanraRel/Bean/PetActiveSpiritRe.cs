/*
 * Message holding a result code, an error text and four int values, encoded to and decoded from an
 * OctetsStream as tagged fields 1 to 6, with 62 for pIndex. marshal writes only non-zero ints and
 * a non-empty string, then closes with a zero byte. unmarshal reads tags until that zero byte and
 * skips any id it does not know.
 */
using System;


namespace LanraRel.Bean
{
	public class PetActiveSpiritRe : IBean
	{
		public const int BEAN_TYPE = 121806;

		public int pIndex; // RPC flow index

		public int ret;
		public string errorMsg;
		public int petCareer;
		public int spiritType;
		public int usedTalentNum;
		public int spiritLevel;

		/// <summary>
		/// A null errorMsg is stored as empty, because marshal reads its Length.
		/// </summary>
		public PetActiveSpiritRe(int ret, string errorMsg, int petCareer, int spiritType, int usedTalentNum, int spiritLevel)
		{
			this.ret = ret;
			this.errorMsg = errorMsg == null ? string.Empty : errorMsg;
			this.petCareer = petCareer;
			this.spiritType = spiritType;
			this.usedTalentNum = usedTalentNum;
			this.spiritLevel = spiritLevel;
		}

		// For unmarshal
		public PetActiveSpiritRe()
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
			this.petCareer = 0;
			this.spiritType = 0;
			this.usedTalentNum = 0;
			this.spiritLevel = 0;
		}

		public void assign(ref PetActiveSpiritRe b)
		{
			this.ret = b.ret;
			this.errorMsg = b.errorMsg == null ? string.Empty : b.errorMsg;
			this.petCareer = b.petCareer;
			this.spiritType = b.spiritType;
			this.usedTalentNum = b.usedTalentNum;
			this.spiritLevel = b.spiritLevel;
		}

		public int Type()
		{
			return 121806;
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
		public static PetActiveSpiritRe create()
		{
			PetActiveSpiritRe b = new PetActiveSpiritRe();
			return b;
		}

		// Marshal to put the class out of OctetsStream
		public OctetsStream marshal(OctetsStream s)
		{
			// Each tag byte is the field id shifted left by two plus the kind: 0x04 is id 1 with
			// kind 0, 0x09 is id 2 with kind 1 for the string, and 0x18 is id 6 with kind 0.
			if (this.ret != 0)
			{
				s.marshal1(0x04).marshal(this.ret);
			}
			if (this.errorMsg.Length > 0)
			{
				s.marshal1(0x09).marshal(this.errorMsg);
			}
			if (this.petCareer != 0)
			{
				s.marshal1(0x0c).marshal(this.petCareer);
			}
			if (this.spiritType != 0)
			{
				s.marshal1(0x10).marshal(this.spiritType);
			}
			if (this.usedTalentNum != 0)
			{
				s.marshal1(0x14).marshal(this.usedTalentNum);
			}
			if (this.spiritLevel != 0)
			{
				s.marshal1(0x18).marshal(this.spiritLevel);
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
				// _t_ >> 2 picks the field, and _t_v, the low two bits, tells the stream how the
				// value is encoded; id 0 is the terminator byte that marshal writes last.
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
					this.petCareer = s.unmarshalInt(_t_v);
					break;
				case 4:
					this.spiritType = s.unmarshalInt(_t_v);
					break;
				case 5:
					this.usedTalentNum = s.unmarshalInt(_t_v);
					break;
				case 6:
					this.spiritLevel = s.unmarshalInt(_t_v);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t_v);
					break;
				// Unknown ids are skipped using their kind, so a stream carrying extra fields
				// still decodes.
				default:
					s.unmarshalSkipVar(_t_v);
					break;
				}
			}
		}
	}

}
