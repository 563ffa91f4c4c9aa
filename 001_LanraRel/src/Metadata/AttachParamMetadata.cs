/*
 * Holds the attach target and bone names of a timeline event, reads them from a binary stream and
 * copies them into a new Anim.AttachParam.
 */
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class AttachParamMetadata : TimelineEventParamMetadata, ILoadable
	{
        public string attachTarget;
        public string attachBone;
		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            var data = new Anim.AttachParam();
			CopyValueToAnimData(data);
			return data;
		}

        /// <summary>
        /// Runs the base class's copy before adding this class's two strings.
        /// </summary>
        public void CopyValueToAnimData(Anim.AttachParam animData)
        {
            base.CopyValueToAnimData(animData);
            animData.attachTarget = attachTarget;
            animData.attachBone = attachBone;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
            // Reads the target, then the bone; both are strings, so reading them in the other
            // order would not fail but would swap them.
            attachTarget = reader.ReadString();
            attachBone = reader.ReadString();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10059;
		}
	}
}
