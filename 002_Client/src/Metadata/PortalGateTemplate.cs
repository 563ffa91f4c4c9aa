/*
 * Reads a portal gate's radius and asset bundle name as plain values, then the inherited text and
 * id, in that fixed stream order.
 */
using Unique.IO;
using UnityEngine;
namespace Metadata
{
	public sealed class PortalGateTemplate : DisplayInfoTemplate, ILoadable
	{
		public PortalGateTemplate()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			this.Radius = reader.ReadSingle();
			this.AssetsBundle = reader.ReadString();
			this.text = reader.ReadString();
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10560;
		}
		public float Radius;
		public string AssetsBundle;
	}
}
