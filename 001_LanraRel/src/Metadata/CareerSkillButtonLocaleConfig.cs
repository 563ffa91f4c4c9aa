/*
 * Holds one skill button's texts and timings. Load fills the reason table and two durations from a
 * reader. GetReason turns a reason index into that text, or into a formatted placeholder when the
 * table has no entry for the index.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class CareerSkillButtonLocaleConfig : global::Metadata.IMetadata, global::Metadata.ILoadable
	{
		public global::Metadata.LocaleText[] CastSkillReason;

		public float DisplayTime;

		public float DisplayCDTime;

		public CareerSkillButtonLocaleConfig()
		{
			this.CastSkillReason = new global::Metadata.LocaleText[0];
			this.DisplayTime = 0.5f;
			this.DisplayCDTime = 0.25f;
		}

		public string GetReason(int reason)
		{
			// A negative or too-large code, such as 5 with three entries, yields
			// "CanNotCastSkill,Reason(5)".
			bool inRange = this.CastSkillReason != null && 0 <= reason && reason < this.CastSkillReason.Length;
			string arg;
			if (inRange)
			{
				arg = (string)this.CastSkillReason[reason];
			}
			else
			{
				arg = string.Format("CanNotCastSkill,Reason({0})", reason);
			}
			return arg;
		}

		public void Load(global::Unique.IO.IOctetsReader reader)
		{
			this.CastSkillReason = new global::Metadata.LocaleText[reader.ReadInt32()];
			for (int i = 0; i < this.CastSkillReason.Length; i++)
			{
				this.CastSkillReason[i].text = reader.ReadString();
			}
			this.DisplayTime = reader.ReadSingle();
			this.DisplayCDTime = reader.ReadSingle();
		}

		public ushort GetMetadataType()
		{
			return 10077;
		}
	}
}
