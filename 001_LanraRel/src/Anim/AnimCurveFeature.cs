/*
 * Describes the curve features of animation channels, each holding a span, and turns them into
 * metadata objects. Each subclass's ConvertToMetadata creates its own metadata type and fills it
 * through a CopyValueToMetadata overload, which copies span through the base version before the
 * subclass's own field.
 */
using System;
using UnityEngine;
using Metadata;

namespace Anim
{
    // 抽象的动画通道对曲线类型、特性的描述
    [Serializable]
    [AnimTemplateInclude(typeof(AnimCurveRoundFeature))]
    [AnimTemplateInclude(typeof(AnimCurveSpeedFeature))]
    public abstract class AnimCurveFeature
    {
        public int span;
        public abstract AnimCurveFeatureMetadata ConvertToMetadata();
        /// <summary>
        /// A shallow copy, so reference-type fields would be shared with the original;
        /// AnimCurveSpeedFeature overrides this to copy its curve.
        /// </summary>
        public virtual AnimCurveFeature Clone()
        {
            return MemberwiseClone() as AnimCurveFeature;
        }
        protected void CopyValueToMetadata(AnimCurveFeatureMetadata metadata)
        {
            metadata.span = span;
        }
    }

    [Serializable]
    public class AnimCurveSpeedFeature : AnimCurveFeature
    {
        public AnimFloatCurve speed;
        public override AnimCurveFeature Clone()
        {
            var clone = base.Clone() as AnimCurveSpeedFeature;
            // A source with no speed curve leaves the clone holding the null reference from the
            // shallow copy.
            if (clone != null && speed != null)
                clone.speed = speed.Clone() as AnimFloatCurve;
            return clone;
        }
        public override AnimCurveFeatureMetadata ConvertToMetadata()
        {
            var metadata = new AnimCurveSpeedFeatureMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }
        /// <summary>
        /// This is an overload with a narrower parameter type, not an override; ConvertToMetadata
        /// reaches it because its local variable has the derived metadata type.
        /// </summary>
        protected void CopyValueToMetadata(AnimCurveSpeedFeatureMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            // A null speed (the curve was absent in the data) stays null. The converted curve is
            // cast, and a mismatched type gives null.
            if (speed != null)
                metadata.speed = speed.ConvertToMetadata() as AnimFloatCurveMetadata;
        }
    }

    [Serializable]
    public class AnimCurveRoundFeature : AnimCurveFeature
    {
        public Vector3 round;
        public override AnimCurveFeatureMetadata ConvertToMetadata()
        {
            var metadata = new AnimCurveRoundFeatureMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }
        /// <summary>
        /// round is a Vector3 struct, so both this assignment and MemberwiseClone copy its value
        /// rather than sharing it.
        /// </summary>
        protected void CopyValueToMetadata(AnimCurveRoundFeatureMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.round = round;
        }
    }
}
