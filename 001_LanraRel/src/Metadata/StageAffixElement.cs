/*
 * Loads one stage affix element: a camp type, followed by four count-prefixed lists in this order:
 * object types, affix attributes, passive skills and dead skills. A list that already exists is
 * cleared and refilled. A null list is created with the counted capacity. Either way, repeated
 * Load calls replace the contents instead of appending.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
using System.Collections.Generic;
namespace Metadata
{
	public sealed class StageAffixElement : IMetadata, ILoadable
	{
			public int camp_type;
			public List<int> object_types = new List<int>();
			public List<AffixAttribute> attributes = new List<AffixAttribute>();
			public List<SkillItem> passive_skills = new List<SkillItem>();
			public List<SkillItem> dead_skills = new List<SkillItem>();
		public StageAffixElement()
		{
		}
		public void Load(IOctetsReader reader)
		{
			camp_type = reader.ReadInt32();
			{
				int n_field = reader.ReadInt32();
				if(object_types == null)
				{
					object_types = new List<int>(n_field);
				}
				else
				{
					object_types.Clear();
				}
				for(int i_plc = 0; i_plc < n_field; ++i_plc)
				{
					// Object types are plain Int32 values with no presence flag, so every slot
					// gets a value.
					object_types.Add(0);
					object_types[i_plc] = reader.ReadInt32();
				}
			}
			{
				int n_field = reader.ReadInt32();
				if(attributes == null)
				{
					attributes = new List<AffixAttribute>(n_field);
				}
				else
				{
					attributes.Clear();
				}
				for(int i_plc = 0; i_plc < n_field; ++i_plc)
				{
					// The null placeholder reserves the index. An attribute whose flag is false
					// stays null, so anything reading attributes has to skip nulls.
					attributes.Add(null);
					if(reader.ReadBoolean())
					{
						attributes[i_plc] = (AffixAttribute)MetaFactory.Create(10018);
						attributes[i_plc].Load(reader);
					}
				}
			}
			{
				int n_field = reader.ReadInt32();
				if(passive_skills == null)
				{
					passive_skills = new List<SkillItem>(n_field);
				}
				else
				{
					passive_skills.Clear();
				}
				for(int i_plc = 0; i_plc < n_field; ++i_plc)
				{
					// Passive and dead skills use the same SkillItem type and factory code, but
					// each list reads its own count from the stream.
					passive_skills.Add(null);
					if(reader.ReadBoolean())
					{
						passive_skills[i_plc] = (SkillItem)MetaFactory.Create(10641);
						passive_skills[i_plc].Load(reader);
					}
				}
			}
			{
				int n_field = reader.ReadInt32();
				if(dead_skills == null)
				{
					dead_skills = new List<SkillItem>(n_field);
				}
				else
				{
					dead_skills.Clear();
				}
				for(int i_plc = 0; i_plc < n_field; ++i_plc)
				{
					dead_skills.Add(null);
					if(reader.ReadBoolean())
					{
						dead_skills[i_plc] = (SkillItem)MetaFactory.Create(10641);
						dead_skills[i_plc].Load(reader);
					}
				}
			}
		}
		public ushort GetMetadataType()
		{
			return 10676;
		}
	}
}
