/*
 * Loads a key frame whose value and tangents are plain floats and converts it into a runtime
 * Anim.AnimKeyFrame of float. Load reads the three floats, then the inherited time, smooth, tween
 * and index fields, then a counted array of optional curve features built through
 * MetaFactory.Create.
 */
namespace Metadata
{
    using System.IO;
    using Unique.IO;
    
    /// <summary>
    /// 帧数据(float)
    /// </summary>
    public sealed partial class AnimKeyFrame_Float:AnimKeyFrameMetadata, global::Metadata.ILoadable
    {
        public float value;

        public float inTangent;

        public float outTangent;

        public AnimKeyFrame_Float()
        {
        }

        /// <summary>
        /// Yields null for any T other than float, since the as cast cannot change the generic
        /// argument.
        /// </summary>
        public override Anim.AnimKeyFrame<T> ConvertToAnimData<T>()
        {
            var animData = new Anim.AnimKeyFrame<float>();
            CopyValueToAnimData(animData);
            return animData as Anim.AnimKeyFrame<T>;
        }

        public void CopyValueToAnimData(Anim.AnimKeyFrame<float> animData)
        {
            (this as AnimKeyFrameMetadata).CopyValueToAnimData(animData);
            animData.Value = value;
            animData.inTangent = inTangent;
            animData.outTangent = outTangent;
        }

        public override void Load(IOctetsReader reader)
        {
            value = reader.ReadSingle();
            inTangent = reader.ReadSingle();
            outTangent = reader.ReadSingle();
            time = reader.ReadSingle();
            smooth = reader.ReadBoolean();
            tween = reader.ReadBoolean();
            index = reader.ReadInt32();
            // A count of zero gives an empty array, and a negative count makes the array
            // allocation throw.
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
            return 10034;
        }
    }
}
