/*
 * Message holding two int values and two int lists, encoded to and decoded from an OctetsStream as
 * tagged fields 1 to 4, with 62 for pIndex. Each list is written as a kind-3 tag, a sub-type byte,
 * a count and the elements. Empty lists and zero ints are left out. The constructors and init keep
 * both lists non-null, and reset and assign clear them in place, which marshal and unmarshal
 * depend on.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace LanraRel.Bean
{
	public class PetBlessSpiritTransmission : IBean
	{
		public const int BEAN_TYPE = 2147296770;

		public int pIndex; // RPC flow index

		public int blessLevel;
		public int usedTalentNum;
		public List<int> petBlessSpiritLevels;
		public List<int> petBlessSpiritActives;

		/// <summary>
		/// Collections are copied into new lists, so the caller's collection is not shared; null
		/// gives an empty list.
		/// </summary>
		public PetBlessSpiritTransmission(int blessLevel, int usedTalentNum, ICollection<int> petBlessSpiritLevels, ICollection<int> petBlessSpiritActives)
		{
			this.blessLevel = blessLevel;
			this.usedTalentNum = usedTalentNum;
			if (petBlessSpiritLevels == null)
			{
				this.petBlessSpiritLevels = new List<int>();
			}
			else
			{
				this.petBlessSpiritLevels = new List<int>(petBlessSpiritLevels);
			}
			if (petBlessSpiritActives == null)
			{
				this.petBlessSpiritActives = new List<int>();
			}
			else
			{
				this.petBlessSpiritActives = new List<int>(petBlessSpiritActives);
			}
		}

		// For unmarshal
		public PetBlessSpiritTransmission()
		{
			this.petBlessSpiritLevels = new List<int>();
			this.petBlessSpiritActives = new List<int>();
		}

		/// <summary>
		/// Lists are cleared in place, and pIndex is kept.
		/// </summary>
		public void reset()
		{
			this.blessLevel = 0;
			this.usedTalentNum = 0;
			this.petBlessSpiritLevels.Clear();
			this.petBlessSpiritActives.Clear();
		}

		/// <summary>
		/// Copies values into this object's existing lists, so no list is shared with b; a null
		/// list in b leaves the target list empty.
		/// </summary>
		public void assign(ref PetBlessSpiritTransmission b)
		{
			this.blessLevel = b.blessLevel;
			this.usedTalentNum = b.usedTalentNum;
			this.petBlessSpiritLevels.Clear();
			if (b.petBlessSpiritLevels != null)
			{
				this.petBlessSpiritLevels.AddRange(b.petBlessSpiritLevels);
			}
			this.petBlessSpiritActives.Clear();
			if (b.petBlessSpiritActives != null)
			{
				this.petBlessSpiritActives.AddRange(b.petBlessSpiritActives);
			}
		}

		public int Type()
		{
			return 2147296770;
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
			return 512;
		}

		// Initiate all the member variables
		public void init()
		{
			// unmarshal calls this first; it replaces the lists rather than clearing them, so a
			// list reference taken earlier keeps its old contents.
			this.petBlessSpiritLevels = new List<int>();
			this.petBlessSpiritActives = new List<int>();
		}

		// Function to create instance
		public static PetBlessSpiritTransmission create()
		{
			PetBlessSpiritTransmission b = new PetBlessSpiritTransmission();
			return b;
		}

		// Marshal to put the class out of OctetsStream
		public OctetsStream marshal(OctetsStream s)
		{
			// 0x04 and 0x08 decode in unmarshal as ids 1 and 2 with kind 0; zero values are not
			// written.
			if (this.blessLevel != 0)
			{
				s.marshal1(0x04).marshal(this.blessLevel);
			}
			if (this.usedTalentNum != 0)
			{
				s.marshal1(0x08).marshal(this.usedTalentNum);
			}
			if (this.petBlessSpiritLevels != null && this.petBlessSpiritLevels.Count > 0)
			{
				// 0x0f00 is tag 0x0f (id 3, kind 3) followed by sub-type byte 0, then the count
				// and the elements; 0x1300 below gives id 4 in the same way.
				s.marshal2(0x0f00).marshalUInt(this.petBlessSpiritLevels.Count);
				for (int _i_ = 0; _i_ < this.petBlessSpiritLevels.Count; ++_i_)
				{
					s.marshal(this.petBlessSpiritLevels[_i_]);
				}
			}
			if (this.petBlessSpiritActives != null && this.petBlessSpiritActives.Count > 0)
			{
				s.marshal2(0x1300).marshalUInt(this.petBlessSpiritActives.Count);
				for (int _i_ = 0; _i_ < this.petBlessSpiritActives.Count; ++_i_)
				{
					s.marshal(this.petBlessSpiritActives[_i_]);
				}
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
				// The upper six bits of the tag select the field and the low two bits give the
				// kind; for example 0x0f gives id 3 with kind 3.
				int _t_ = s.unmarshalUInt1();
				int _t_v = _t_ & 0x03;

				switch (_t_ >> 2)
				{
				case 0:
					return s;

				case 1:
					this.blessLevel = s.unmarshalInt(_t_v);
					break;
				case 2:
					this.usedTalentNum = s.unmarshalInt(_t_v);
					break;
				case 3:
					this.petBlessSpiritLevels.Clear();
					// A list needs kind 3; any other kind is skipped, and the list stays empty
					// after the Clear above.
					if (_t_v != 0x03) {s.unmarshalSkipVar(_t_v); break;}
					_t_v = s.unmarshalUInt1();
					// A sub-type byte with any bit above the low three set is skipped whole;
					// otherwise its low three bits give the element kind that unmarshalIntKV
					// reads.
					if (_t_v >> 3 != 0) {s.unmarshalSkipVarSub(_t_v); break;}
					_t_v &= 7;
					{
						int _j_ = s.unmarshalUInt();
						// Capacity is capped at 65536 so a large count does not reserve more up
						// front: a count of 70000 reserves 65536, and Add grows the list for the
						// remaining elements.
						this.petBlessSpiritLevels.Capacity = _j_ < 65536 ? _j_ : 65536;
						for (; _j_ > 0; --_j_)
						{
							this.petBlessSpiritLevels.Add(s.unmarshalIntKV(_t_v));
						}
					}
					break;
				case 4:
					this.petBlessSpiritActives.Clear();
					if (_t_v != 0x03) {s.unmarshalSkipVar(_t_v); break;}
					_t_v = s.unmarshalUInt1();
					if (_t_v >> 3 != 0) {s.unmarshalSkipVarSub(_t_v); break;}
					_t_v &= 7;
					{
						int _j_ = s.unmarshalUInt();
						this.petBlessSpiritActives.Capacity = _j_ < 65536 ? _j_ : 65536;
						for (; _j_ > 0; --_j_)
						{
							this.petBlessSpiritActives.Add(s.unmarshalIntKV(_t_v));
						}
					}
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
