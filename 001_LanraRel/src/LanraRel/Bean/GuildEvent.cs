/*
 * Describes one guild event: an int eventContent code, a long time, a long sRid and a list of
 * string parameters. marshal writes the parameters as field 1 when there are any, the numbers as
 * fields 2 to 4 when non-zero, and pIndex as field 62, then a 0 byte. unmarshal reverses this,
 * first getting a new parameter list from init.
 */
using System.Collections.Generic;


namespace LanraRel.Bean
{
	public class GuildEvent : IBean
	{
		public const int BEAN_TYPE = 2147287299;

		public int pIndex;

		public List<string> eventParams;

		public int eventContent;

		public long time;

		public long sRid;

		public GuildEvent(ICollection<string> eventParams, int eventContent, long time, long sRid)
		{
			this.eventParams = new List<string>();
			if (eventParams != null)
			{
				this.eventParams.AddRange(eventParams);
			}
			this.eventContent = eventContent;
			this.time = time;
			this.sRid = sRid;
		}

		public GuildEvent()
		{
			eventParams = new List<string>();
		}

		public void reset()
		{
			eventParams.Clear();
			eventContent = 0;
			time = 0L;
			sRid = 0L;
		}

		public void assign(ref GuildEvent b)
		{
			// The list is refilled in place from b, so this bean keeps its own list instance.
			eventParams.Clear();
			if (b.eventParams != null)
			{
				eventParams.AddRange(b.eventParams);
			}
			eventContent = b.eventContent;
			time = b.time;
			sRid = b.sRid;
		}

		public int Type()
		{
			return 2147287299;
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
			eventParams = new List<string>();
		}

		public static GuildEvent create()
		{
			return new GuildEvent();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (eventParams != null && eventParams.Count > 0)
			{
				// 1793 is 0x0701. The 0x07 byte gives field 1 with kind 3, and the sub-byte 0x01
				// gives element kind 1, so each item is read back with unmarshalStringKV(1).
				s.marshal2(1793).marshalUInt(eventParams.Count);
				for (int i = 0; i < eventParams.Count; i++)
				{
					s.marshal(eventParams[i]);
				}
			}
			if (eventContent != 0)
			{
				s.marshal1(8).marshal(eventContent);
			}
			if (time != 0L)
			{
				// Tag 12 gives field 3 with kind 0, read back with unmarshalLong. sRid's field 4
				// (tag 16) is read the same way.
				s.marshal1(12).marshal(time);
			}
			if (sRid != 0L)
			{
				s.marshal1(16).marshal(sRid);
			}
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int tag = s.unmarshalUInt1();
				int numType = tag & 3;
				switch (tag >> 2)
				{
				case 0:
					return s;
				case 1:
				{
					eventParams.Clear();
					if (numType != 3)
					{
						s.unmarshalSkipVar(numType);
						break;
					}
					numType = s.unmarshalUInt1();
					if (numType >> 3 != 0)
					{
						s.unmarshalSkipVarSub(numType);
						break;
					}
					numType &= 7;
					int count = s.unmarshalUInt();
					// Capacity is capped at 65536 to limit how much is reserved up front from a
					// count read off the stream.
					eventParams.Capacity = ((count >= 65536) ? 65536 : count);
					while (count > 0)
					{
						eventParams.Add(s.unmarshalStringKV(numType));
						count--;
					}
					break;
				}
				case 2:
					eventContent = s.unmarshalInt(numType);
					break;
				case 3:
					time = s.unmarshalLong(numType);
					break;
				case 4:
					sRid = s.unmarshalLong(numType);
					break;
				case 62:
					pIndex = s.unmarshalInt(numType);
					break;
				default:
					s.unmarshalSkipVar(numType);
					break;
				}
			}
		}
	}
}
