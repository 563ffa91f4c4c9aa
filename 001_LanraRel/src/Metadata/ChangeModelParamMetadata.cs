/*
 * Holds an integer model-change target for a timeline event, reads it from a binary stream and
 * copies it into a new Anim.ChangeModelParam.
 */
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class ChangeModelParamMetadata : TimelineEventParamMetadata, ILoadable
	{
		public int changeModelTarget;

		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
			var data = new Anim.ChangeModelParam();
			CopyValueToAnimData(data);
			return data;
		}

		// 将参数值转换成动画数据
		public void CopyValueToAnimData(Anim.ChangeModelParam animData)
		{
			// The base class's values are copied first, then the target integer by value.
			base.CopyValueToAnimData(animData);
			animData.changeModelTarget = this.changeModelTarget;
		}

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
			// Reads a single Int32 from the reader's current position.
			changeModelTarget = reader.ReadInt32();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10086;
		}
	}
}
