/*
 * Serializable parameter objects attached to timeline events, each holding the settings for one
 * kind of effect. The settings include shake values, an attach target and bone, a state number, a
 * scene GUID, a frame number, subtitle text and duration, a UI name with parameter and position,
 * and a start time. Every class converts itself to its paired metadata type. ConvertToMetadata
 * creates the metadata, and CopyValueToMetadata fills the base fields first and then copies the
 * class's own fields across. ShakeParam is the only class here that overrides Clone.
 */
using System;
using UnityEngine;
using Metadata;

namespace Anim
{
    [Serializable]
    public class ShakeParam : TimelineEventParam 
	{
		public float factor;
		public float amplitude;
		public float frequency;
		public Vector3 direction;
        public bool shakeToggle = true;

        /// <summary>
        /// MemberwiseClone already gives a shallow copy of every field, and the assignments below
        /// write the values the copy already holds. Direction is a Vector3 struct, so the clone has
        /// its own copy rather than a shared one.
        /// </summary>
        public override TimelineEventParam Clone()
        {
            ShakeParam paraClone = MemberwiseClone() as ShakeParam;
            paraClone.shakeToggle = this.shakeToggle;
            paraClone.factor      = this.factor;
            paraClone.amplitude   = this.amplitude;
            paraClone.frequency   = this.frequency;
            paraClone.direction   = this.direction;
            return paraClone;
        }

        public override TimelineEventParamMetadata ConvertToMetadata()
        {
            ShakeParamMetadata metadata = new ShakeParamMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }

        /// <summary>
        /// Base fields first, then the shake settings; the Vector3 direction is copied by value.
        /// </summary>
        protected void CopyValueToMetadata(ShakeParamMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.shakeToggle = this.shakeToggle;
            metadata.factor      = this.factor;
            metadata.amplitude   = this.amplitude;
            metadata.frequency   = this.frequency;
            metadata.direction   = this.direction;
        }
    }

    [Serializable]
    public class AttachParam : TimelineEventParam 
	{
        /// <summary>
        /// Both strings are copied unchanged into the metadata; nothing here checks them.
        /// </summary>
        public string attachTarget;
        public string attachBone;

        public override TimelineEventParamMetadata ConvertToMetadata()
        {
            AttachParamMetadata metadata = new AttachParamMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }
        
        protected void CopyValueToMetadata(AttachParamMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.attachTarget = this.attachTarget;
            metadata.attachBone = this.attachBone;
        }
    }

    [Serializable]
    public class ChangeStateParam : TimelineEventParam 
    {
        /// <summary>
        /// Copied as a plain int into the metadata; no range check is made here.
        /// </summary>
        public int state;
        
        public override TimelineEventParamMetadata ConvertToMetadata()
        {
            ChangeStateParamMetadata metadata = new ChangeStateParamMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }

        protected void CopyValueToMetadata(ChangeStateParamMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.state = this.state;
        }
    }

	[Serializable]
	public class SwitchSceneParam : TimelineEventParam 
	{
		/// <summary>
		/// Passed through unchanged; this class does not resolve the GUID to a scene.
		/// </summary>
		public string sceneGuid;

		public override TimelineEventParamMetadata ConvertToMetadata()
		{
			SwitchSceneParamMetadata metadata = new SwitchSceneParamMetadata();
			CopyValueToMetadata(metadata);
			return metadata;
		}

		protected void CopyValueToMetadata(SwitchSceneParamMetadata metadata)
		{
			base.CopyValueToMetadata(metadata);
			metadata.sceneGuid = this.sceneGuid;
		}
	}
	
	[Serializable]
	public class GotoPlayParam : TimelineEventParam 
	{
		/// <summary>
		/// Copied unchanged into the metadata, with no bounds check here.
		/// </summary>
		public int frame;

		public override TimelineEventParamMetadata ConvertToMetadata()
		{
			GotoPlayParamMetadata metadata = new GotoPlayParamMetadata();
			CopyValueToMetadata(metadata);
			return metadata;
		}

		protected void CopyValueToMetadata(GotoPlayParamMetadata metadata)
		{
			base.CopyValueToMetadata(metadata);
			metadata.frame = this.frame;
		}
	}

	[Serializable]
	public class SubtitleParam : TimelineEventParam 
	{
		public string content;
		public float duration;

		public override TimelineEventParamMetadata ConvertToMetadata()
		{
			SubtitleParamMetadata metadata = new SubtitleParamMetadata();
            CopyValueToMetadata(metadata);
			return metadata;
		}

		protected void CopyValueToMetadata(SubtitleParamMetadata metadata)
		{
			base.CopyValueToMetadata(metadata);
			// The text goes into the text member of the metadata's content object rather than into
			// a field of its own, so that object must exist once the metadata is constructed.
			metadata.content.text = this.content;
			metadata.duration = this.duration;
		}
	}

    [Serializable]
    public class UIParam : TimelineEventParam
    {
        public string ui;
        public string parameter;
        /// <summary>
        /// A Vector2 struct, so the metadata receives its own copy.
        /// </summary>
        public Vector2 position;

        public override TimelineEventParamMetadata ConvertToMetadata()
        {
            UIParamMetadata metadata = new UIParamMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }

        protected void CopyValueToMetadata(UIParamMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.ui = this.ui;
            metadata.parameter = this.parameter;
            metadata.position = this.position;
        }
    }


    [Serializable]
    public class ResourceVisiblityParam : TimelineEventParam
    {
        /// <summary>
        /// Copied unchanged into the metadata's startTime.
        /// </summary>
        public float startTime;

        public override TimelineEventParamMetadata ConvertToMetadata()
        {
            ResourceVisiblityParamMetadata metadata = new ResourceVisiblityParamMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }

        protected void CopyValueToMetadata(ResourceVisiblityParamMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.startTime = this.startTime;
        }
    }
}
