/*
 * Holds two flags, ground and autotoward, for a move-status event; Load reads them from a binary
 * stream and ConvertToAnimData copies them into a new Anim.ChangeMoveStatusParam.
 */
using System;
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class ChangeMoveStatusParamMetadata : TimelineEventParamMetadata, ILoadable
	{
		public Boolean ground;
		public Boolean autotoward;

		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            var data = new Anim.ChangeMoveStatusParam();
			CopyValueToAnimData(data);
			return data;
		}

        public void CopyValueToAnimData(Anim.ChangeMoveStatusParam animData)
        {
            // Base values are copied first, then the two flags, which are bools and so copied by
            // value.
            base.CopyValueToAnimData(animData);
            animData.ground = ground;
            animData.autotoward = autotoward;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
		    // ground is read before autotoward; both are single booleans, so reversing these lines
		    // would quietly exchange them.
		    ground = reader.ReadBoolean();
		    autotoward = reader.ReadBoolean();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10087;
		}
	}
}
