/*
 * Holds an integer state for a state-change timeline event, reads it from a binary stream and
 * copies it into a new Anim.ChangeStateParam.
 */
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class ChangeStateParamMetadata : TimelineEventParamMetadata, ILoadable
	{
        public int state;

		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            // ConvertToAnimData creates the Anim object and leaves the filling to
            // CopyValueToAnimData, which is public and can also fill an existing object.
            var data = new Anim.ChangeStateParam();
			CopyValueToAnimData(data);
			return data;
		}

        public void CopyValueToAnimData(Anim.ChangeStateParam animData)
        {
            base.CopyValueToAnimData(animData);
            animData.state = state;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
		    // Reads one Int32 at the reader's current position.
		    state = reader.ReadInt32();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10090;
		}
	}
}
