/*
 * Holds two integer career values and three localized strings, read in declaration order with the
 * inherited id read last. Its type code is 10758.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class UIPetCombineSkillDescTemplate : Template, ILoadable
	{
		// BEGIN PROPERTIES

		public int career1; // 火刃职业
		public int career2; // 妖刀职业
		public LocaleText name; // 组合技名
		public LocaleText description1; // 组合技描述1
		public LocaleText description2; // 组合技描述2
		// END PROPERTIES

		public override void Load(IOctetsReader reader)
		{
			// READ PROPERTIES

			career1 = reader.ReadInt32();
			career2 = reader.ReadInt32();
			name.text = reader.ReadString();
			description1.text = reader.ReadString();
			description2.text = reader.ReadString();

			// Here too, id trails the declared fields in the stream.
			id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10758;
		}
	}
}
