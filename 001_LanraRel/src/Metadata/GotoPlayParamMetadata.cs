/*
 * Holds an integer frame for a timeline event, reads it from a binary stream and copies it into a
 * new Anim.GotoPlayParam.
 */
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class GotoPlayParamMetadata : TimelineEventParamMetadata, ILoadable
	{
        public int frame;

		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            var data = new Anim.GotoPlayParam();
			CopyValueToAnimData(data);
			return data;
		}

        public void CopyValueToAnimData(Anim.GotoPlayParam animData)
        {
            base.CopyValueToAnimData(animData);
            // The frame is copied unchanged, with no range check against any animation length.
            animData.frame = frame;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
		    // Reads one Int32 at the reader's current position.
		    frame = reader.ReadInt32();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10297;
		}
	}
}
