/*
 * Holds localized subtitle text and a duration for a timeline event, reads them from a binary
 * stream and copies them into a new Anim.SubtitleParam.
 */
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class SubtitleParamMetadata : TimelineEventParamMetadata, ILoadable
	{
        public LocaleText content;
        public float duration;

		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            var data = new Anim.SubtitleParam();
			CopyValueToAnimData(data);
			return data;
		}

        public void CopyValueToAnimData(Anim.SubtitleParam animData)
        {
            base.CopyValueToAnimData(animData);
            // LocaleText cannot derive from the sealed string type, so this cast goes through a
            // conversion operator on LocaleText to produce plain text.
            animData.content = (string)this.content;
            animData.duration = this.duration;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
		    content.text = reader.ReadString();
            duration = reader.ReadSingle();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10695;
		}
	}
}
