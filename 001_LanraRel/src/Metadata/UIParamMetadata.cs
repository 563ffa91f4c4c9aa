/*
 * Holds a UI name, a parameter string and a 2D position for a timeline event, reads them from a
 * binary stream and copies them into a new Anim.UIParam.
 */
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class UIParamMetadata : TimelineEventParamMetadata, ILoadable
	{
        public string ui;
        public string parameter;
        public Vector2 position;

		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            var data = new Anim.UIParam();
			CopyValueToAnimData(data);
			return data;
		}

        public void CopyValueToAnimData(Anim.UIParam animData)
        {
            base.CopyValueToAnimData(animData);
            animData.ui = this.ui;
            animData.parameter = this.parameter;
            animData.position = this.position;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
            // The two strings come first, ui then parameter, followed by a Vector2; swapping the
            // string reads would not fail but would exchange the values.
            ui = reader.ReadString();
            parameter = reader.ReadString();
		    position = reader.ReadVector2();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10756;
		}
	}
}
