/*
 * Camera settings, with defaults set in the constructor: distance 15, offset (0, 0.5, 0), rotation
 * (40, 0), near 0.3, far 40 and field of view 35. Load overwrites every field from the stream.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class CameraMetadata : ILoadable, IMetadata
	{
		public float CameraDistance;
		public Vector3 CameraOffsetPosition;
		public Vector2 CameraOffsetRotation;
		public float near;
		public float far;
		public float fov;
		public CameraLookMode cameraLookMode;
		public CameraMetadata()
		{
			this.CameraDistance = 15f;
			this.CameraOffsetPosition = new Vector3(0f, 0.5f, 0f);
			this.CameraOffsetRotation = new Vector2(40f, 0f);
			this.near = 0.3f;
			this.far = 40f;
			this.fov = 35f;
		}
		public void Load(IOctetsReader reader)
		{
			this.CameraDistance = reader.ReadSingle();
			this.CameraOffsetPosition = reader.ReadVector3();
			this.CameraOffsetRotation = reader.ReadVector2();
			this.near = reader.ReadSingle();
			this.far = reader.ReadSingle();
			this.fov = reader.ReadSingle();
			// The look mode is stored as a ushort and cast to CameraLookMode. It is the last field
			// in the stream, and the constructor leaves it at the enum's default value.
			this.cameraLookMode = (CameraLookMode)reader.ReadUInt16();
		}
		public ushort GetMetadataType()
		{
			return 10073;
		}
	}
}
