/*
 * Holds a stage id, a difficulty and pIndex, and writes them as OctetsStream fields 1, 2 and 62
 * when non-zero, followed by a zero end tag. Reading loops over tags, storing those fields and
 * skipping others.
 */
namespace LanraRel.Bean
{
	public class WipeOutDailyStage : IBean
	{
		public const int BEAN_TYPE = 121500;
		public int pIndex;
		public int stageId;
		public int difficulty;
		public WipeOutDailyStage(int stageId, int difficulty)
		{
			this.stageId = stageId;
			this.difficulty = difficulty;
		}
		public WipeOutDailyStage()
		{
		}
		public void reset()
		{
			this.stageId = 0;
			this.difficulty = 0;
		}
		public void assign(ref WipeOutDailyStage b)
		{
			this.stageId = b.stageId;
			this.difficulty = b.difficulty;
		}
		public int Type()
		{
			return 121500;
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
		public void init()
		{
		}
		public static WipeOutDailyStage create()
		{
			WipeOutDailyStage result = new WipeOutDailyStage();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.stageId != 0)
			{
				// Tag 4 is field 1 and tag 8 is field 2, both kind 0. The reader recovers them as
				// tag >> 2 and tag & 3.
				s.marshal1(4).marshal(this.stageId);
			}
			if (this.difficulty != 0)
			{
				s.marshal1(8).marshal(this.difficulty);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty, so on a reused instance, fields missing from the stream keep their
			// earlier values.
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int size = num & 3;
				int num2 = num >> 2;
				switch (num2)
				{
				case 0:
					return s;
				case 1:
					this.stageId = s.unmarshalInt(size);
					break;
				case 2:
					this.difficulty = s.unmarshalInt(size);
					break;
				default:
					if (num2 != 62)
					{
						s.unmarshalSkipVar(size);
					}
					else
					{
						this.pIndex = s.unmarshalInt(size);
					}
					break;
				}
			}
		}
	}
}
