/*
 * Holds shake settings for a timeline event, namely an on/off flag, factor, amplitude, frequency
 * and a direction vector; it reads them from a binary stream and copies them into a new
 * Anim.ShakeParam.
 */
using System;
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class ShakeParamMetadata : TimelineEventParamMetadata, ILoadable
	{
        /// <summary>
        /// Starts as true, but Load overwrites it from the stream, so this default holds only for
        /// objects that are never loaded.
        /// </summary>
        public Boolean shakeToggle = true;
        public float factor;
        public float amplitude;
        public float frequency;
        public Vector3 direction;

		/////////////////////////////////////////////////////////////////////////////
		//
		// 公共方法

		// 转换成动画数据
		public override Anim.TimelineEventParam ConvertToAnimData()
		{
            var data = new Anim.ShakeParam();
			CopyValueToAnimData(data);
			return data;
		}

        public void CopyValueToAnimData(Anim.ShakeParam animData)
        {
            base.CopyValueToAnimData(animData);
            animData.shakeToggle = shakeToggle;
            animData.factor = factor;
            animData.amplitude = amplitude;
            animData.frequency = frequency;
            animData.direction = direction;
        }

		/////////////////////////////////////////////////////////////////////////////
		//
		// ILoadable接口

		// 读取数据
		public override void Load(IOctetsReader reader)
		{
            // The stream holds a boolean, three floats, then a Vector3; the floats share a type,
            // so reordering these reads would swap values without any error.
            shakeToggle = reader.ReadBoolean();
            factor = reader.ReadSingle();
            amplitude = reader.ReadSingle();
            frequency = reader.ReadSingle();
		    direction = reader.ReadVector3();
		}

		// 取得元数据类型
		public override ushort GetMetadataType()
		{
			return 10627;
		}
	}
}
