/*
 * Holds camera settings for camera area stage units. CameraPose bundles camera parameters that can
 * be loaded, copied, blended with Lerp and pushed to the live camera with Apply. A bit mask of
 * CameraPoseMask flags chooses which parameters Lerp and Apply touch. Lerp writes into a pose
 * supplied by the caller and Apply reads one, so the two can be chained with the same mask.
 * CameraAreaUnitMetadata carries a priority, that mask, an optional offset pose and a list of
 * poses, plus shapes, a template id and a scale, all read by Load in a fixed stream order.
 */
using System;
using System.Collections.Generic;
using Unique.IO;
using static Unique.MathUtility;
using Unique.Cameras;
using UnityEngine;

namespace Metadata
{
    #region

    public sealed class CameraPose : ILoadable, IMetadata
    {
        public Vector3 position;
        public Vector3 orientation;

        public float distance;

        public float near;

        public float far;

        public float fov;

        public Vector4 backgroudColor;

        public Vector4 fogColor;

        public CameraPose()
        { }

        /// <summary>
        /// Copies every field and ignores any mask. Lerp uses it for its endpoint cases.
        /// </summary>
        public void CopyTo(CameraPose target)
        {
            target.position = this.position;
            target.orientation = this.orientation;
            target.distance = this.distance;
            target.near = this.near;
            target.far = this.far;
            target.fov = this.fov;
            target.backgroudColor = this.backgroudColor;
            target.fogColor = this.fogColor;
        }

        /// <summary>
        /// Blends one Euler angle. When the target angle is exactly 180 or -180 degrees, the target
        /// becomes 360 and the factor is halved, counted from the far end when leftArea is true.
        /// Example: o1 0, o2 180, dt 0.5 gives 0 + 0.25 * 360 = 90, and with leftArea it gives 0 +
        /// 0.75 * 360 = 270. o1 and o2 refer to Lerp's local copies, so rewriting o2 does not
        /// change the source pose.
        /// </summary>
        static void _Fix(ref float o1, ref float o2, ref float ret, bool leftArea, float dt, float dt2)
        {
            if (Mathf.Abs(o2) == 180.0f)
            {
                o2 = 360.0f;
                dt = (leftArea == true) ? (1.0f - (dt * 0.5f)) : (dt * 0.5f);
            }

            ret = o1 + dt * (o2 - o1);
        }

        /// <summary>
        /// For each field selected by mask, writes the blend of v1 and v2 at factor dt into ret.
        /// Fields outside the mask are left untouched. A missing pose or an out-of-range factor
        /// skips the blend and copies one endpoint in full.
        /// </summary>
        public static void Lerp(int mask, CameraPose v1, CameraPose v2, CameraPose ret, float dt, bool leftArea)
        {
            if (ret == null)
            {
                return;
            }

            // With both endpoints null there is nothing to copy, so ret stays unchanged.
            if (v1 == null && v2 == null)
            {
                return;
            }

            // Because the both-null case returned above, v2 is non-null whenever this branch runs.
            // A dt of 1 or more copies v2 in full, including fields outside the mask.
            if (v1 == null || (v2 != null && dt >= 1.0f))
            {
                v2.CopyTo(ret);
                return;
            }

            // Reached only when v1 is non-null. A null v2 or a dt of 0 or less copies v1 in full.
            // Past this point dt lies strictly between 0 and 1.
            if (v2 == null || dt <= 0.0f)
            {
                v1.CopyTo(ret);
                return;
            }

            if ((mask & (int)CameraPoseMask.position) != 0)
            {
                ret.position = Vector3.Lerp(v1.position, v2.position, dt);
            }
            if ((mask & (int)CameraPoseMask.orientation) != 0)
            {
                // Local copies let _Fix rewrite the target angle without touching v2.
                Vector3 o1 = v1.orientation;
                Vector3 o2 = v2.orientation;

                float dt1 = dt;
                float dt2 = (leftArea == true) ? (1.0f - (dt * 0.5f)) : (dt * 0.5f);

                _Fix(ref o1.x, ref o2.x, ref ret.orientation.x, leftArea, dt1, dt2);
                _Fix(ref o1.y, ref o2.y, ref ret.orientation.y, leftArea, dt1, dt2);
                _Fix(ref o1.z, ref o2.z, ref ret.orientation.z, leftArea, dt1, dt2);
            }
            if ((mask & (int)CameraPoseMask.distance) != 0)
            {
                // Linear blend; for example, distance 10 to 20 at dt 0.25 gives 12.5.
                ret.distance = v1.distance + dt * (v2.distance - v1.distance);
            }
            if ((mask & (int)CameraPoseMask.fov) != 0)
            {
                ret.fov = v1.fov + dt * (v2.fov - v1.fov);
            }
            if ((mask & (int)CameraPoseMask.far) != 0)
            {
                ret.far = v1.far + dt * (v2.far - v1.far);
            }
            if ((mask & (int)CameraPoseMask.near) != 0)
            {
                ret.near = v1.near + dt * (v2.near - v1.near);
            }
            if ((mask & (int)CameraPoseMask.backgroudColor) != 0)
            {
                ret.backgroudColor = Vector4.Lerp(v1.backgroudColor, v2.backgroudColor, dt);
            }
            if ((mask & (int)CameraPoseMask.fogColor) != 0)
            {
                ret.fogColor = Vector4.Lerp(v1.fogColor, v2.fogColor, dt);
            }
        }

        /// <summary>
        /// Pushes each masked field of pose to the shared SmartCamera instance, except the fog
        /// colour, which goes to the global RenderSettings. pose must be non-null.
        /// </summary>
        public static void Apply(int mask, CameraPose pose)
        {

            if ((mask & (int)CameraPoseMask.position) != 0)
            {
                SmartCamera.Instance.FollowRelativePosition = pose.position;
            }
            if ((mask & (int)CameraPoseMask.orientation) != 0)
            {
                Vector3 euler = pose.orientation;

                // orientation holds Euler angles in degrees, which are turned into a rotation
                // here.
                SmartCamera.Instance.FollowRelativeRotation = Quaternion.Euler(euler);
            }
            if ((mask & (int)CameraPoseMask.distance) != 0)
            {
                SmartCamera.Instance.FollowDistance = pose.distance;
            }
            if ((mask & (int)CameraPoseMask.fov) != 0)
            {
                SmartCamera.Instance.FOV = pose.fov;
            }
            if ((mask & (int)CameraPoseMask.far) != 0)
            {
                SmartCamera.Instance.Far = pose.far;
            }
            if ((mask & (int)CameraPoseMask.near) != 0)
            {
                SmartCamera.Instance.Near = pose.near;
            }
            if ((mask & (int)CameraPoseMask.backgroudColor) != 0)
            {
                SmartCamera.Instance.BackgroundColor = pose.backgroudColor;
            }
            if ((mask & (int)CameraPoseMask.fogColor) != 0)
            {
                RenderSettings.fogColor = pose.fogColor;
            }
        }

        #region iloadable implementation

        /// <summary>
        /// Reads the eight fields in declaration order. This order is the stream layout and must
        /// not change.
        /// </summary>
        public void Load(IOctetsReader reader)
        {
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
            distance = reader.ReadSingle();
            near = reader.ReadSingle();
            far = reader.ReadSingle();
            fov = reader.ReadSingle();
            backgroudColor = reader.ReadVector4();
            fogColor = reader.ReadVector4();
        }

        #endregion


        #region iloadable implementation

        public ushort GetMetadataType()
        {
            return 10074;
        }

        #endregion

        /// <summary>
        /// Mutates and returns the left operand, so a + b changes a. A caller that needs the left
        /// pose unchanged must copy it first.
        /// </summary>
        public static CameraPose operator +(CameraPose ret, CameraPose value)
        {
            ret.position += value.position;
            ret.orientation += value.orientation;
            ret.distance += value.distance;
            ret.near += value.near;
            ret.far += value.far;
            ret.fov += value.fov;
            ret.backgroudColor += value.backgroudColor;
            ret.fogColor += value.fogColor;

            return ret;
        }
    }

    #endregion


    public sealed class CameraAreaUnitMetadata : StageUnitMetadata, ILoadable
    {
        public Shape2DMetadata shape;
        public Shape3DMetadata shape3d;

        public int priority;

        public int mask;

        public bool useOffset;

        public CameraPose offset;

        public List<CameraPose> poses;

        public int cameraAreaUnitTemplateID;

        public Vector3 scale;

        /// <summary>
        /// offset and poses start as empty objects, so they exist even when Load finds no offset in
        /// the stream.
        /// </summary>
        public CameraAreaUnitMetadata()
            : base()
        {
            offset = new CameraPose();
            poses = new List<CameraPose>(2);
        }

        public override StageUnitMetadata Clone()
        {
            CameraAreaUnitMetadata copy = base.Clone() as CameraAreaUnitMetadata;

            copy.shape3d = shape3d.Clone();
            copy.priority = priority;
            copy.mask = mask;
            copy.useOffset = useOffset;
            // CameraPose is a class, so the copy shares the same offset object as the original,
            // and after AddRange it shares the same pose objects too. Editing one of them changes
            // both.
            copy.offset = offset;
            copy.cameraAreaUnitTemplateID = cameraAreaUnitTemplateID;
            copy.scale = scale;
            copy.poses.AddRange(poses);

            return copy;
        }

        #region

        public override IDisplayInfoTemplate GetTemplate()
        {
            return MetadataManager.Instance.GetTemplate<CameraAreaUnitTemplate>(cameraAreaUnitTemplateID);
        }

        protected override StageUnitMetadata CreateInstance()
        {
            return new CameraAreaUnitMetadata();
        }

        public override int ToObjectType()
        {
            return Unique.StageUnits.ObjectType.ObjectType_CameraArea;
        }

        public override int TemplateID
        {
            get
            {
                return cameraAreaUnitTemplateID;
            }
        }

        #endregion

        #region iloadable implementation

        public override void Load(IOctetsReader reader)
        {
            if (reader.ReadBoolean())
            {
                shape = MetaFactory.Create(reader.ReadUInt16()) as Shape2DMetadata;
                shape.Load(reader);
            }

            if (reader.ReadBoolean())
            {
                shape3d = MetaFactory.Create(reader.ReadUInt16()) as Shape3DMetadata;
                shape3d.Load(reader);
            }

            priority = reader.ReadInt32();
            mask = reader.ReadInt32();

            // useOffset is read on its own, apart from the presence flag that follows. When that
            // flag is false, the existing offset object stays in place.
            useOffset = reader.ReadBoolean();
            if (reader.ReadBoolean())
            {
                offset = MetaFactory.Create((ushort)(MetadataType.MetaType_CameraPose)) as CameraPose;
                offset.Load(reader);
            }

            // The pose list is cleared and then refilled with one slot per entry. A slot whose
            // presence flag is false stays null; for example, count 2 with flags true then false
            // gives a pose followed by a null.
            int posesCount = reader.ReadInt32();
            if (poses == null)
            {
                poses = new List<CameraPose>(posesCount);
            }
            else
            {
                poses.Clear();
            }

            for (int i = 0; i < posesCount; i++)
            {
                poses.Add(default(CameraPose));
                if (reader.ReadBoolean())
                {
                    poses[i] = MetaFactory.Create((ushort)(MetadataType.MetaType_CameraPose)) as CameraPose;
                    poses[i].Load(reader);
                }
            }

            // The template id, the scale and the shared stage-unit fields close the record, after
            // the poses.
            cameraAreaUnitTemplateID = reader.ReadInt32();
            scale = reader.ReadVector3();

            // For StageUnit
            id = reader.ReadInt32();
            group = reader.ReadInt32();
            type = (StageUnitMetadataType)reader.ReadUInt16();
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            return 10071;
        }

        #endregion
    }
}
