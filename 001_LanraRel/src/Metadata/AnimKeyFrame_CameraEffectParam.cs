/*
 * Loads one animation key frame whose value and tangents are camera effect parameter objects, and
 * converts it into a runtime Anim.AnimKeyFrame of Anim.CameraEffectParam. Load reads three
 * optional sub-objects, then the inherited timing fields, then a counted array of optional curve
 * features. Each optional piece is stored as a presence flag, then a 16-bit type code passed to
 * MetaFactory.Create, then the object's own body.
 */
namespace Metadata
{
    using System.IO;
    using Unique.IO;
    
    /// <summary>
    /// 帧数据(CameraEffectParam)
    /// </summary>
    public sealed partial class AnimKeyFrame_CameraEffectParam:AnimKeyFrameMetadata, global::Metadata.ILoadable
    {
        public CameraEffectParamMetadata value;

        public CameraEffectParamMetadata inTangent;

        public CameraEffectParamMetadata outTangent;

        public AnimKeyFrame_CameraEffectParam()
        {
        }

        /// <summary>
        /// Returns null unless T is Anim.CameraEffectParam, because the object built is exactly
        /// that generic type and an as cast cannot change a class's generic argument.
        /// </summary>
        public override Anim.AnimKeyFrame<T> ConvertToAnimData<T>()
        {
            var animData = new Anim.AnimKeyFrame<Anim.CameraEffectParam>();
            CopyValueToAnimData(animData);
            return animData as Anim.AnimKeyFrame<T>;
        }

        /// <summary>
        /// The first call is cast to the base type so that name lookup reaches
        /// AnimKeyFrameMetadata's copy of the shared fields instead of this overload, which would
        /// call itself; absent sub-objects become null.
        /// </summary>
        public void CopyValueToAnimData(Anim.AnimKeyFrame<Anim.CameraEffectParam> animData)
        {
            (this as AnimKeyFrameMetadata).CopyValueToAnimData(animData);
            if (value != null)
                animData.Value = value.ConvertToAnimData();
            else
                animData.Value = null;

            if (inTangent != null)
                animData.inTangent = inTangent.ConvertToAnimData();
            else
                animData.inTangent = null;

            if (outTangent != null)
                animData.outTangent = outTangent.ConvertToAnimData();
            else
                animData.outTangent = null;
        }

        public override void Load(IOctetsReader reader)
        {
            // A false flag means no type code or body follows, and the field keeps whatever it
            // held before, null on a fresh instance.
            if (reader.ReadBoolean())
            {
                value = MetaFactory.Create(reader.ReadUInt16()) as CameraEffectParamMetadata;
                value.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                inTangent = MetaFactory.Create(reader.ReadUInt16()) as CameraEffectParamMetadata;
                inTangent.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                outTangent = MetaFactory.Create(reader.ReadUInt16()) as CameraEffectParamMetadata;
                outTangent.Load(reader);
            }
            time = reader.ReadSingle();
            smooth = reader.ReadBoolean();
            tween = reader.ReadBoolean();
            index = reader.ReadInt32();
            // Each feature slot carries its own presence flag, so slots whose flag is false stay
            // null in the array.
            features = new AnimCurveFeatureMetadata[reader.ReadInt32()];
            for (int i = 0; i < features.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    features[i] = MetaFactory.Create(reader.ReadUInt16()) as AnimCurveFeatureMetadata;
                    features[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10033;
        }
    }
}
