/*
 * Holds a list of strings and converts it to and from an OctetsStream as tagged fields. A
 * non-empty list is written as field 1, with a count and each string, then pIndex as field 62 and
 * a 0 terminator. unmarshal rebuilds the list from string elements and skips unknown ids.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GameTest : IBean
	{
		public const int BEAN_TYPE = 29; // 0x1D

		public int pIndex;
		public List<String> arg;

		public GameTest(ICollection<String> _arg_)
		{
			// The given strings are copied into a new list; null gives an empty list.
			this.arg = new List<String>();
			if (_arg_ != null)
				this.arg.AddRange(_arg_);
		}

		public GameTest()
		{
			this.arg = new List<String>();
		}

		public void reset()
		{
			arg.Clear();
		}

		public void assign(ref GameTest _b_)
		{
			this.arg.Clear();
			if (_b_.arg != null)
				this.arg.AddRange(_b_.arg);
		}

		public int Type()
		{
			return GameTest.BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
			arg = new List<String>();
			
		}
		public static LanraRel.Bean.GameTest create()
		{
			LanraRel.Bean.GameTest c_ = new GameTest();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (this.arg != null && this.arg.Count > 0)
			{
				// 1793 is 0x0701: field 1 with wire type 3, then sub-byte 1 as the element wire
				// type for strings, which unmarshal hands to unmarshalStringKV.
				_os_.marshal2(1793).marshalUInt(this.arg.Count);
				for (int i_ = 0; i_ < arg.Count; i_++)
				{
					_os_.marshal(this.arg[i_]);
				}
			}
			if (this.pIndex != 0)
			{
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init gives arg a new list, so a list passed in earlier by a caller is not changed by
			// unmarshal.
			this.init();
			while (true)
			{
				int _d_ = _os_.unmarshalUInt1();
				int _t_ = _d_ & 3;
				switch (_d_ >> 2)
				{			
				case 0: //结束符
					return _os_;
				case 1: //arg
					// Clear makes a repeated arg tag replace the strings read before it.
					this.arg.Clear();
					if (_t_ != 3)
						_os_.unmarshalSkipVar(_t_);
					else
					{
						_t_ = _os_.unmarshalUInt1();
						// A sub-byte with bits above the low three set is skipped as a whole with
						// unmarshalSkipVarSub.
						if ((_t_ >> 3) != 0)
							_os_.unmarshalSkipVarSub(_t_);
						else
						{
							_t_ &= 7;
							int _i_ = _os_.unmarshalUInt();
							// Capacity stops at 65536; a longer list still reads every element.
							arg.Capacity = _i_ < 65536 ? _i_ : 65536;
							for (; _i_ > 0; _i_--)
								arg.Add(
									_os_.unmarshalStringKV(_t_)
								);
						}
					}
					break;
				case 62: //pIndex
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				default: //property没有包含的数据，根据wire type做skip处理
					_os_.unmarshalSkipVar(_t_);
					break;
				}
			}

		}
	}
}
