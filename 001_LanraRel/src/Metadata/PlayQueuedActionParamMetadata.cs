/*
 * Holds a queue of play-action parameters and a separate array of builtin flags, loaded from a
 * binary stream and converted element by element into a new Anim.PlayQueuedActionParam.
 */
using System;
using UnityEngine;
using Unique;
using Unique.IO;
using Anim;

namespace Metadata
{
	public sealed class PlayQueuedActionParamMetadata : TimelineEventParamMetadata, ILoadable
	{
        /// <summary>
        /// Slots can be null: Load leaves a slot empty when its presence flag is false.
        /// </summary>
        public PlayActionParamMetadata[] queue;
        public Boolean[] builtin;

        /////////////////////////////////////////////////////////////////////////////
        //
        // 公共方法

        // 转换成动画数据
        public override Anim.TimelineEventParam ConvertToAnimData()
        {
            var data = new Anim.PlayQueuedActionParam();
            CopyValueToAnimData(data);
            return data;
        }

        // 将参数值转换成动画数据
        public void CopyValueToAnimData(Anim.PlayQueuedActionParam animData)
        {
            base.CopyValueToAnimData(animData);
            // Both arrays are read for Length, so they must be non-null; after Load they always
            // are, even when empty.
            animData.queue = new Anim.PlayActionParam[this.queue.Length];
            for (int i = 0; i < animData.queue.Length; i++)
            {
                // Null slots stay null; every other slot is converted and cast, and the cast
                // yields null if the result is not an Anim.PlayActionParam.
                animData.queue[i] = this.queue[i] != null ? this.queue[i].ConvertToAnimData() as Anim.PlayActionParam : null;
            }
            animData.builtin = new bool[this.builtin.Length];
            for (int i = 0; i < animData.builtin.Length; i++)
            {
                animData.builtin[i] = this.builtin[i];
            }
        }

        /////////////////////////////////////////////////////////////////////////////
        //
        // ILoadable接口

        // 读取数据
        public override void Load(IOctetsReader reader)
        {
            // Layout is an Int32 count, then for each slot a boolean presence flag followed by the
            // entry's data when true; count 2 with flags true, false fills slot 0 and leaves slot
            // 1 null.
            queue = new PlayActionParamMetadata[reader.ReadInt32()];
            for (int i = 0; i < queue.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    queue[i] = (PlayActionParamMetadata)MetaFactory.Create(10544);
                    queue[i].Load(reader);
                }
            }

            // The builtin count is read separately and is not checked against the queue length.
            builtin = new Boolean[reader.ReadInt32()];
            for(int i = 0; i < builtin.Length; i++)
            {
                builtin[i] = reader.ReadBoolean();
            }
        }

        // 取得元数据类型
        public override ushort GetMetadataType()
        {
            return 10554;
        }
	}
}
