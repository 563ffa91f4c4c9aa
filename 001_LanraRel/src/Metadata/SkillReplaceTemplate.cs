/*
 * Maps a skill template id to a list of replacement entries, each naming a passive skill id, a
 * priority and a new skill id. Load rebuilds the list from an Int32 count followed by a presence
 * flag per entry. A slot stays null when its flag is false, and the template id is read last.
 */
using System.Collections.Generic;

namespace Metadata
{
	public sealed class SkillReplaceTemplate : global::Metadata.Template, global::Metadata.ILoadable
	{
		public sealed class SkillReplaceInfo : global::Metadata.IMetadata, global::Metadata.ILoadable
		{
			public int condictionPassiveSkillID;
			public int priority;
			public int newSkillID;
			public void Load(global::Unique.IO.IOctetsReader reader)
			{
				this.condictionPassiveSkillID = reader.ReadInt32();
				this.priority = reader.ReadInt32();
				this.newSkillID = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10649;
			}
		}
		public List<global::Metadata.SkillReplaceTemplate.SkillReplaceInfo> _replaceInfoList;
		/// <summary>
		/// Orders entries by ascending priority: priorities 3 and 1 give 2, which places the second
		/// entry first.
		/// </summary>
		public static int Comparison(SkillReplaceTemplate.SkillReplaceInfo left, SkillReplaceTemplate.SkillReplaceInfo right)
		{
			return left.priority - right.priority;
		}
		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			int skillReplace_count = reader.ReadInt32();
			// An existing list is cleared and reused, so a reload replaces the entries rather than
			// appending to them.
			if (_replaceInfoList == null)
			{
				_replaceInfoList = new List<SkillReplaceTemplate.SkillReplaceInfo>(skillReplace_count);
			}
			else
			{
				_replaceInfoList.Clear();
			}
			for (int i = 0; i < skillReplace_count; i++)
			{
				this._replaceInfoList.Add(null);
				if (reader.ReadBoolean())
				{
					this._replaceInfoList[i] = (global::Metadata.SkillReplaceTemplate.SkillReplaceInfo)global::Metadata.MetaFactory.Create(10649);
					this._replaceInfoList[i].Load(reader);
				}
			}
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10648;
		}
	}
}
