/*
 * Reads two UInt16 values and casts them to the language enum and the audit enum. The cast does
 * not check the range, so a number with no matching enum member passes through unchanged.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class LocalizationConfig : Config, ILoadable
	{
		public LanguageType LanguageType;
		public AuditType AuditType;
		public LocalizationConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			this.LanguageType = (LanguageType)reader.ReadUInt16();
			this.AuditType = (AuditType)reader.ReadUInt16();
		}
		public override ushort GetMetadataType()
		{
			return 10367;
		}
	}
}
