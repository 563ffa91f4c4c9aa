/*
 * Holds localized talk text for a timeline event, reads it from a binary stream and copies it as a
 * plain string into a new Anim.TalkParam.
 */
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class TalkParamMetadata : TimelineEventParamMetadata, ILoadable
	{
		public LocaleText talk;

		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            var data = new Anim.TalkParam();
			CopyValueToAnimData(data);
			return data;
		}

        public void CopyValueToAnimData(Anim.TalkParam animData)
        {
            base.CopyValueToAnimData(animData);
            // The explicit cast turns the LocaleText into a string through a conversion operator
            // on LocaleText, as in SubtitleParamMetadata.
            animData.talk = (string)this.talk;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
		    talk.text = reader.ReadString();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10707;
		}
	}
}
