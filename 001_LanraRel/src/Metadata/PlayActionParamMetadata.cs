/*
 * Holds the parameters for playing a named action. Load reads the name, speed, start time, fade
 * time and two flags in that order. ConvertToAnimData copies them onto a new Anim.PlayActionParam
 * after calling the base copy, whose body is empty.
 */
namespace Metadata
{
    using Unique.IO;
    
    /// <summary>
    /// 参数Animation.Play
    /// </summary>
    public sealed partial class PlayActionParamMetadata:TimelineEventParamMetadata, global::Metadata.ILoadable
    {
        public string actionName;

        /// <summary>
        /// 动画的速度
        /// </summary>
        public float speed = 1f;

        /// <summary>
        /// 动画的起始位置
        /// </summary>
        public float startTime;

        /// <summary>
        /// 动画融合时间
        /// </summary>
        public float fadeTime = 0.4f;

        /// <summary>
        /// 启用模型自带的特效
        /// </summary>
        public bool enableActionGfx = true;

        /// <summary>
        /// 动画是否循环
        /// </summary>
        public bool loop;


        public PlayActionParamMetadata()
        {
        }

        public override Anim.TimelineEventParam ConvertToAnimData()
        {
            var metadata = new Anim.PlayActionParam();
            CopyValueToAnimData(metadata);
            return metadata;
        }

        public void CopyValueToAnimData(Anim.PlayActionParam animData)
        {
            // Written as base. because an unqualified call with this argument type would resolve
            // to this method again.
            base.CopyValueToAnimData(animData);
            animData.actionName = actionName;
            animData.speed = speed;
            animData.startTime = startTime;
            animData.fadeTime = fadeTime;
            animData.enableActionGfx = enableActionGfx;
            animData.loop = loop;
        }

        public override void Load(IOctetsReader reader)
        {
            actionName = reader.ReadString();
            speed = reader.ReadSingle();
            startTime = reader.ReadSingle();
            fadeTime = reader.ReadSingle();
            enableActionGfx = reader.ReadBoolean();
            loop = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10544;
        }
    }
}
