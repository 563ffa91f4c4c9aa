/*
 * Holds a scene GUID string for a timeline event, reads it from a binary stream and copies it into
 * a new Anim.SwitchSceneParam.
 */
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class SwitchSceneParamMetadata : TimelineEventParamMetadata, ILoadable
	{
        public string sceneGuid;
		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            var data = new Anim.SwitchSceneParam();
			CopyValueToAnimData(data);
			return data;
		}

        public void CopyValueToAnimData(Anim.SwitchSceneParam animData)
        {
            base.CopyValueToAnimData(animData);
            // Both objects end up holding the same string reference; strings are immutable, so
            // neither object can change the other's value through it.
            animData.sceneGuid = sceneGuid;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
            sceneGuid = reader.ReadString();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10702;
		}
	}
}
