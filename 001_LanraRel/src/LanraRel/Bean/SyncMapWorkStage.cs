/*
 * Holds a stage id, a nested MapItem and pIndex, and encodes them in an OctetsStream as fields 1,
 * 2 and 62 with a closing 0 byte. The nested bean is always present: the constructors and init
 * create one, and unmarshal decodes into that instance.
 */
using System;
namespace LanraRel.Bean
{
	public class SyncMapWorkStage : IBean
	{
		public const int BEAN_TYPE = 102;
		public int pIndex;
		public int stageId;
		public MapItem mapWork;
		public SyncMapWorkStage(int stageId, MapItem mapWork)
		{
			this.stageId = stageId;
			// Replaces a null map item with a new one so that reset, assign and marshal can
			// dereference mapWork.
			this.mapWork = mapWork ?? MapItem.create();
		}
		public SyncMapWorkStage()
		{
			this.mapWork = MapItem.create();
		}
		public void reset()
		{
			this.stageId = 0;
			this.mapWork.reset();
		}
		public void assign(ref SyncMapWorkStage b)
		{
			this.stageId = b.stageId;
			// Copies into the existing mapWork through its own assign; pIndex is not copied.
			this.mapWork.assign(ref b.mapWork);
		}
		public int Type()
		{
			return 102;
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
		public void init()
		{
			this.mapWork = MapItem.create();
		}
		public static SyncMapWorkStage create()
		{
			return new SyncMapWorkStage();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.stageId != 0)
			{
				s.marshal1(4).marshal(this.stageId);
			}
			// Records the stream size before writing so the nested bean can be rolled back.
			int num = s.size();
			// 10 is field 2 with kind 2, the form case 2 passes to unmarshalBean.
			this.mapWork.marshal(s.marshal1(10));
			// If fewer than 3 bytes were added, meaning no more than the tag byte and one other
			// byte, the stream is cut back to its earlier size so that field 2 is left out.
			if (s.size() - num < 3)
			{
				s.resize(num);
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
					this.stageId = s.unmarshalInt(num2);
					continue;
				case 2:
					// Decodes into the mapWork that init has just created, not into a new object.
					s.unmarshalBean(this.mapWork, num2);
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
