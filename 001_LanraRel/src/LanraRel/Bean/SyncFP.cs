/*
 * Holds an int, a long and pIndex, and encodes them in an OctetsStream as tagged fields 1, 2 and
 * 62. Only non-zero values are written, followed by a closing 0 byte. unmarshal reads until that
 * 0, so a field missing from the stream keeps its earlier value.
 */
using System;
namespace LanraRel.Bean
{
	public class SyncFP : IBean
	{
		public const int BEAN_TYPE = 732;
		public int pIndex;
		public int newFP;
		public long serverTimeInMS;
		public SyncFP(int newFP, long serverTimeInMS)
		{
			this.newFP = newFP;
			this.serverTimeInMS = serverTimeInMS;
		}
		public SyncFP()
		{
		}
		public void reset()
		{
			this.newFP = 0;
			this.serverTimeInMS = 0L;
		}
		/// <summary>
		/// Copies newFP and serverTimeInMS but not pIndex.
		/// </summary>
		public void assign(ref SyncFP b)
		{
			this.newFP = b.newFP;
			this.serverTimeInMS = b.serverTimeInMS;
		}
		public int Type()
		{
			return 732;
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
		/// <summary>
		/// Has no lists to recreate, so unmarshal overwrites only the fields whose tags it reads.
		/// </summary>
		public void init()
		{
		}
		public static SyncFP create()
		{
			return new SyncFP();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.newFP != 0)
			{
				s.marshal1(4).marshal(this.newFP);
			}
			if (this.serverTimeInMS != 0L)
			{
				// 8 is field 2 with kind 0, and the value written here is the long.
				s.marshal1(8).marshal(this.serverTimeInMS);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
				int num3 = num >> 2;
				switch (num3)
				{
				case 0:
					break;
				case 1:
					this.newFP = s.unmarshalInt(num2);
					continue;
				case 2:
					// Field 2 is read as a long, which matches the type written by marshal.
					this.serverTimeInMS = s.unmarshalLong(num2);
					continue;
				default:
					if (num3 != 62)
					{
						s.unmarshalSkipVar(num2);
						continue;
					}
					this.pIndex = s.unmarshalInt(num2);
					continue;
				}
				break;
			}
			return s;
		}
	}
}
