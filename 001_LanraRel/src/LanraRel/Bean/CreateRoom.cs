/*
 * Carries a roomType int and a list of int parameters as fields 1 and 2, plus pIndex as field 62.
 * The list is written as a two-byte header, an unsigned count and each value. unmarshal calls init
 * to replace parms with a new empty list, then fills it only when field 2 arrives with kind 3 and
 * an element kind of 0 to 7.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class CreateRoom : IBean
	{
		public const int BEAN_TYPE = 120040;
		public int pIndex;

		public int roomType;

		public List<int> parms;

		public CreateRoom(int roomType, ICollection<int> parms)
		{
			this.roomType = roomType;
			// Items are copied into a new list, and a null collection yields an empty one.
			this.parms = new List<int>();
			if (parms != null)
			{
				this.parms.AddRange(parms);
			}
		}

		public CreateRoom()
		{
			parms = new List<int>();
		}

		public virtual void reset()
		{
			roomType = 0;
			parms.Clear();
		}

		public virtual void assign(ref CreateRoom b)
		{
			roomType = b.roomType;
			parms.Clear();
			if (b.parms != null)
			{
				parms.AddRange(b.parms);
			}
		}

		public virtual int Type()
		{
			return BEAN_TYPE;
		}

		public virtual int reType()
		{
			return 0;
		}

		public virtual int initSize()
		{
			return 64;
		}

		public virtual int getPIndex()
		{
			return pIndex;
		}

		public virtual void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public virtual int maxSize()
		{
			return 256;
		}

		public virtual void init()
		{
			parms = new List<int>();
		}

		public static CreateRoom create()
		{
			var o = new CreateRoom();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			if (roomType != 0)
			{
				s.marshal1(4).marshal(roomType);
			}

			if (parms != null && parms.Count > 0)
			{
				// 2816 is 11 << 8: the high byte is field 2 with kind 3, and the low byte is
				// element kind 0.
				s.marshal2(2816).marshalUInt(parms.Count);
				for (var a = 0; a < parms.Count; a++)
				{
					s.marshal(parms[a]);
				}
			}

			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}

			return s.marshal1(0);
		}

		public virtual OctetsStream unmarshal(OctetsStream s)
		{
			init();

			for (; ; )
			{
				var a = s.unmarshalUInt1();

				var b = a & 3;

				switch (a >> 2)
				{
					case 0:
						return s;
					case 1:
						roomType = s.unmarshalInt(b);
						break;
					case 2:
						parms.Clear();
						if (b != 3)
						{
							s.unmarshalSkipVar(b);
						}
						else
						{
							b = s.unmarshalUInt1();
							if (b >> 3 != 0)
							{
								s.unmarshalSkipVarSub(b);
							}
							else
							{
								b &= 7;
								var c = s.unmarshalUInt();
								// Capacity is capped at 65536. A count of 70000 preallocates 65536
								// slots, and the remaining Adds grow the list.
								parms.Capacity = c < 65536 ? c : 65536;
								for (; c > 0; c--)
								{
									parms.Add(s.unmarshalIntKV(b));
								}

								break;
							}
						}

						break;
					case 62:
						pIndex = s.unmarshalInt(b);
						break;
					default:
						s.unmarshalSkipVar(b);
						break;
				}
			}
		}
	}
}
