/*
 * Holds an integer id and a sound name for a timeline event, reads them from a binary stream and
 * copies both into a new Anim.PlaySoundParam.
 */
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class PlaySoundParamMetadata : TimelineEventParamMetadata, ILoadable
	{
		public int id;
		public string sound;

		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            var data = new Anim.PlaySoundParam();
			CopyValueToAnimData(data);
			return data;
		}

        public void CopyValueToAnimData(Anim.PlaySoundParam animData)
        {
            base.CopyValueToAnimData(animData);
            animData.id = id;
            animData.sound = this.sound;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
            // The id is read before the sound string; reading them in another order would misread
            // the stream.
            id = reader.ReadInt32();
		    sound = reader.ReadString();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10556;
		}
	}
}
