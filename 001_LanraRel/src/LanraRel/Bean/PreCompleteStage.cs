/*
 * A client request that carries a list of integer point records and a nested CompleteStage,
 * encoded in the same tagged OctetsStream format as the other beans. The list goes out as field 1
 * with wire type 3, followed by a sub-type byte, a count and the elements. The nested bean goes
 * out as field 2 with wire type 2 and is removed again if it wrote nothing. unmarshal first
 * replaces both containers with fresh objects through init and then refills them.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	//预先通关关卡 (client -> server)
	public class PreCompleteStage : IBean
	{
		public const int BEAN_TYPE = 106;
				
		public int pIndex;
		//挑战记录信息 
		public List<int> pointInfos;
		//挑战完成通知 
		public CompleteStage completeStage;
		/// <summary>
		/// The passed completeStage is copied into a fresh one; a null leaves it empty.
		/// </summary>
		public PreCompleteStage(ICollection<int> pointInfos, CompleteStage completeStage)
		{
			// A new list is made, so the caller's collection is copied into it rather than shared.
			this.pointInfos = new List<int>();
			if (pointInfos != null)
				this.pointInfos.AddRange(pointInfos);
			this.completeStage = CompleteStage.create();
			if (completeStage != null)
				this.completeStage.assign(ref completeStage);
		}
		
		public PreCompleteStage()
		{
			this.pointInfos = new List<int>();
			this.completeStage = CompleteStage.create();
		}
		
		public void reset()
		{
			this.pointInfos.Clear();
			// reset clears in place and keeps the same list and nested bean objects, whereas init
			// replaces them.
			this.completeStage.reset();
		}
		
		public void assign(ref PreCompleteStage b)
		{
			this.pointInfos.Clear();
			if (b.pointInfos != null)
				this.pointInfos.AddRange(b.pointInfos);
			this.completeStage.assign(ref b.completeStage);
		}

		public int Type()
		{
			return BEAN_TYPE;
		}
		
		/// <summary>
		/// ver = 0
		/// </summary>
		public int reType()
		{
			return 0;
		}
		
		/// <summary>
		/// 初始化的大小,不能小于0
		/// ver = 0
		/// </summary>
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
		
		/// <summary>
		/// 最大大小
		/// ver = 10240
		/// </summary>
		public int maxSize()
		{
			return 10240;
		}
		
		public void init()
		{
			// These are fresh objects, so anything still holding the old list or the old
			// CompleteStage does not see newly read data.
			this.pointInfos = new List<int>();
			this.completeStage = CompleteStage.create();
		}
				
		// @warning "Don't delete this line"
						
		public static PreCompleteStage create()
		{
			PreCompleteStage result = new PreCompleteStage();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (this.pointInfos != null && this.pointInfos.Count > 0)
			{
				// Two bytes: tag 7 (field 1, wire type 3) and then sub-type 0 for integer
				// elements; (1<<2|3)<<8|0 = 1792.
				os.marshal2((1 << 2 | 3) << 8 | 0);
				os.marshalUInt(this.pointInfos.Count);
				for (int i = 0; i < this.pointInfos.Count; i++)
				{
				os.marshal(this.pointInfos[i]);
				}
			}
			// The position is saved so that an empty nested bean can be rolled back.
			int start = os.size();
			this.completeStage.marshal(os.marshal1(2 << 2 | 2));
			// Fewer than 3 bytes means only the tag and the nested terminating 0 were written, so
			// the whole field is cut off.
			if (os.size() - start < 3)
				os.resize(start);
			if (0 != this.pIndex)
			{
				os.marshal1(62 << 2 | 0);
				os.marshal(this.pIndex);
			}
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			for (; ;)
			{
				int tag = os.unmarshalUInt1();
				int type = tag & 0x03;
				switch (tag >> 2)
				{
				case 0: return os;
				case 1:
					this.pointInfos.Clear();
					// A list must arrive with wire type 3; anything else is skipped and leaves the
					// list empty.
					if (type != (3))
					{
						os.unmarshalSkipVar(type);
						break;
					}
					type = os.unmarshalUInt1();
					// Sub-type bits above the low three mark a different container shape, which is
					// skipped instead of being read as this list.
					if (0 != (type >> 3))
					{
						os.unmarshalSkipVarSub(type);
						break;
					}
					type &= 0x7;
					int count_ = os.unmarshalUInt();
					// Capacity is capped at 65536 so that a large count cannot reserve a huge
					// buffer up front. For example, a count of 100000 reserves 65536, and the list
					// grows as all 100000 elements are read.
					this.pointInfos.Capacity = (count_ < (1 << 16) ? count_ : (1 << 16));
					for (; count_ > 0; count_--)
					{
						this.pointInfos.Add(os.unmarshalIntKV(type));
					}
					break;
				case 2:
					os.unmarshalBean(this.completeStage, type);
					break;
				case 62:
					this.pIndex = os.unmarshalInt(type);
					break;
				default: os.unmarshalSkipVar(type); break;
				}
			}
		}		
	}
	
}
