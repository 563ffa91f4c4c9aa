/*
 * Holds a float startTime for a timeline event, reads it from a binary stream and copies it into a
 * new Anim.ResourceVisiblityParam.
 */
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class ResourceVisiblityParamMetadata : TimelineEventParamMetadata, ILoadable
	{
        public float startTime;

		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            var data = new Anim.ResourceVisiblityParam();
			CopyValueToAnimData(data);
			return data;
		}

        public void CopyValueToAnimData(Anim.ResourceVisiblityParam animData)
        {
            base.CopyValueToAnimData(animData);
            // startTime is passed on as it is; no unit conversion or clamping happens here.
            animData.startTime = startTime;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
            // Reads one Single, a 32-bit float, from the reader.
            startTime = reader.ReadSingle();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10595;
		}
	}
}
