/*
 * Holds a stage id, a difficulty and pIndex, and encodes them in an OctetsStream as tagged fields
 * 1, 2 and 62. marshal writes only non-zero values and then a 0 byte. unmarshal reads tags until
 * that 0 and skips unknown ids.
 */
using System;
namespace LanraRel.Bean
{
	public class SyncInStage : IBean
	{
		public const int BEAN_TYPE = 112;
		public int pIndex;
		public int instageId;
		public int instageDifficulty;
		public SyncInStage(int instageId, int instageDifficulty)
		{
			this.instageId = instageId;
			this.instageDifficulty = instageDifficulty;
		}
		public SyncInStage()
		{
		}
		public void reset()
		{
			this.instageId = 0;
			this.instageDifficulty = 0;
		}
		/// <summary>
		/// Copies id and difficulty; pIndex is not part of the copy.
		/// </summary>
		public void assign(ref SyncInStage b)
		{
			this.instageId = b.instageId;
			this.instageDifficulty = b.instageDifficulty;
		}
		public int Type()
		{
			return 112;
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
			return 1024;
		}
		/// <summary>
		/// Empty because there is no list or nested bean to recreate before decoding.
		/// </summary>
		public void init()
		{
		}
		public static SyncInStage create()
		{
			return new SyncInStage();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.instageId != 0)
			{
				// 4 and 8 are fields 1 and 2 with kind 0; a zero value sends nothing, and the
				// reader keeps its existing value for that field.
				s.marshal1(4).marshal(this.instageId);
			}
			if (this.instageDifficulty != 0)
			{
				s.marshal1(8).marshal(this.instageDifficulty);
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
					// The value is read with the kind from the tag, so the same field works for
					// any int encoding the stream marks.
					this.instageId = s.unmarshalInt(num2);
					continue;
				case 2:
					this.instageDifficulty = s.unmarshalInt(num2);
					continue;
				default:
					if (num3 != 62)
					{
						// Ids the reader does not know are consumed by kind and dropped.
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
