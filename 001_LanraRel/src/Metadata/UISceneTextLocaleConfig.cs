/*
 * Holds one localized text, pickTip, which Load reads as its only string; GetMetadataType reports
 * 10761.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class UISceneTextLocaleConfig : global::Metadata.Config, global::Metadata.ILoadable
	{
		public global::Metadata.LocaleText pickTip;

		public UISceneTextLocaleConfig()
		{
		}

		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			this.pickTip.text = reader.ReadString();
		}

		public override ushort GetMetadataType()
		{
			return 10761;
		}
	}
}
