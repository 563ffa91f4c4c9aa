/*
 * Message holding two parallel int lists, a result code and an error text, written to and read
 * from an OctetsStream as tagged fields. marshal writes each non-empty or non-zero field as a tag
 * byte followed by its value and ends with a zero byte. unmarshal loops over tags until that zero
 * byte, skipping ids it does not know. Both constructors and init keep the lists and errorMsg
 * non-null, and marshal relies on that.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace LanraRel.Bean
{
	public class PetActiveBlessRe : IBean
	{
		public const int BEAN_TYPE = 121812;

		public int pIndex; // RPC flow index

		public List<int> petBlessTypes;
		public List<int> petBlessLevels;
		public int ret;
		public string errorMsg;

		/// <summary>
		/// Copies each collection into a new list, so later changes by the caller do not show here;
		/// a null collection becomes an empty list and a null errorMsg becomes empty.
		/// </summary>
		public PetActiveBlessRe(ICollection<int> petBlessTypes, ICollection<int> petBlessLevels, int ret, string errorMsg)
		{
			if (petBlessTypes == null)
			{
				this.petBlessTypes = new List<int>();
			}
			else
			{
				this.petBlessTypes = new List<int>(petBlessTypes);
			}
			if (petBlessLevels == null)
			{
				this.petBlessLevels = new List<int>();
			}
			else
			{
				this.petBlessLevels = new List<int>(petBlessLevels);
			}
			this.ret = ret;
			this.errorMsg = errorMsg == null ? string.Empty : errorMsg;
		}

		// For unmarshal
		public PetActiveBlessRe()
		{
			this.petBlessTypes = new List<int>();
			this.petBlessLevels = new List<int>();
			this.errorMsg = string.Empty;
		}

		/// <summary>
		/// Clears the lists in place rather than replacing them; pIndex is left as it is, and
		/// assign below does not copy it either.
		/// </summary>
		public void reset()
		{
			this.petBlessTypes.Clear();
			this.petBlessLevels.Clear();
			this.ret = 0;
			this.errorMsg = string.Empty;
		}

		/// <summary>
		/// Copies element by element into this object's own lists, so the two objects never share a
		/// list; a null source list leaves the target list empty.
		/// </summary>
		public void assign(ref PetActiveBlessRe b)
		{
			this.petBlessTypes.Clear();
			if (b.petBlessTypes != null)
			{
				this.petBlessTypes.AddRange(b.petBlessTypes);
			}
			this.petBlessLevels.Clear();
			if (b.petBlessLevels != null)
			{
				this.petBlessLevels.AddRange(b.petBlessLevels);
			}
			this.ret = b.ret;
			this.errorMsg = b.errorMsg == null ? string.Empty : b.errorMsg;
		}

		public int Type()
		{
			return 121812;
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
			// unmarshal calls this first, and it replaces the lists instead of clearing them, so a
			// list reference taken from this object earlier keeps its old contents.
			this.petBlessTypes = new List<int>();
			this.petBlessLevels = new List<int>();
			this.errorMsg = string.Empty;
		}

		// Function to create instance
		public static PetActiveBlessRe create()
		{
			PetActiveBlessRe b = new PetActiveBlessRe();
			return b;
		}

		// Marshal to put the class out of OctetsStream
		public OctetsStream marshal(OctetsStream s)
		{
			// Zero or empty fields are not written, and the reader keeps its defaults for them.
			// 0x0700 decodes in unmarshal as tag 0x07 (field 1, kind 3 for a list), then a
			// sub-type byte 0 for plain ints, then the element count and the elements.
			if (this.petBlessTypes != null && this.petBlessTypes.Count > 0)
			{
				s.marshal2(0x0700).marshalUInt(this.petBlessTypes.Count);
				for (int _i_ = 0; _i_ < this.petBlessTypes.Count; ++_i_)
				{
					s.marshal(this.petBlessTypes[_i_]);
				}
			}
			if (this.petBlessLevels != null && this.petBlessLevels.Count > 0)
			{
				s.marshal2(0x0b00).marshalUInt(this.petBlessLevels.Count);
				for (int _i_ = 0; _i_ < this.petBlessLevels.Count; ++_i_)
				{
					s.marshal(this.petBlessLevels[_i_]);
				}
			}
			if (this.ret != 0)
			{
				s.marshal1(0x0c).marshal(this.ret);
			}
			// errorMsg must not be null here, because Length is read; the constructors, init,
			// reset and assign all store empty instead of null.
			if (this.errorMsg.Length > 0)
			{
				s.marshal1(0x11).marshal(this.errorMsg);
			}
			if (this.pIndex != 0)
			{
				// 0xf8 decodes as field 62 with kind 0, and the trailing zero byte is field 0,
				// which ends the loop in unmarshal.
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
				// The tag's upper six bits are the field id and its low two bits the value kind;
				// for example 0x0c gives id 3 with kind 0, and 0x11 gives id 4 with kind 1 for the
				// string.
				int _t_ = s.unmarshalUInt1();
				int _t_v = _t_ & 0x03;

				switch (_t_ >> 2)
				{
				case 0:
					return s;

				case 1:
					// The list is cleared first, so a field whose kind is not 3, or whose sub-type
					// byte has any bit above the low three set, is skipped and leaves the list
					// empty.
					this.petBlessTypes.Clear();
					if (_t_v != 0x03) {s.unmarshalSkipVar(_t_v); break;}
					_t_v = s.unmarshalUInt1();
					if (_t_v >> 3 != 0) {s.unmarshalSkipVarSub(_t_v); break;}
					_t_v &= 7;
					{
						int _j_ = s.unmarshalUInt();
						// Capacity follows the count but is capped at 65536: a count of 5 reserves
						// 5, and a count of 100000 reserves 65536, with Add growing the list for
						// the rest.
						this.petBlessTypes.Capacity = _j_ < 65536 ? _j_ : 65536;
						for (; _j_ > 0; --_j_)
						{
							this.petBlessTypes.Add(s.unmarshalIntKV(_t_v));
						}
					}
					break;
				case 2:
					this.petBlessLevels.Clear();
					if (_t_v != 0x03) {s.unmarshalSkipVar(_t_v); break;}
					_t_v = s.unmarshalUInt1();
					if (_t_v >> 3 != 0) {s.unmarshalSkipVarSub(_t_v); break;}
					_t_v &= 7;
					{
						int _j_ = s.unmarshalUInt();
						this.petBlessLevels.Capacity = _j_ < 65536 ? _j_ : 65536;
						for (; _j_ > 0; --_j_)
						{
							this.petBlessLevels.Add(s.unmarshalIntKV(_t_v));
						}
					}
					break;
				case 3:
					this.ret = s.unmarshalInt(_t_v);
					break;
				case 4:
					this.errorMsg = s.unmarshalString(_t_v);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t_v);
					break;
				// Unknown field ids are skipped according to their kind, so a stream with extra
				// fields still decodes.
				default:
					s.unmarshalSkipVar(_t_v);
					break;
				}
			}
		}
	}

}
