/*
 * Loads an affix template from a stream: its name, type, a list of stage affix elements, subtype,
 * unlock level and finally the template id, in that order.
 */
using System;
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
using System.Collections.Generic;
namespace Metadata
{
	public sealed class MapWorkAffixsTemplate : Template, ILoadable, IDisplayInfoTemplate
	{
			public LocaleText affix_name;
			public int type;
			public List<StageAffixElement> elements = new List<StageAffixElement>();
			public int subType;
			public int unlockLevel;
		public MapWorkAffixsTemplate()
		{
		}
		public string GetDisplayInfo()
		{
			// Converts the localized name to a string through LocaleText's explicit string
			// conversion.
			return (String)affix_name;
		}
		public override void Load(IOctetsReader reader)
		{
			affix_name.text = reader.ReadString();
			type = reader.ReadInt32();
			{
				int n_field = reader.ReadInt32();
				// If the list already exists it is cleared and reused, so a second Load call
				// replaces the elements instead of appending to them.
				if(elements == null)
				{
					elements = new List<StageAffixElement>(n_field);
				}
				else
				{
					elements.Clear();
				}
				for(int i_plc = 0; i_plc < n_field; ++i_plc)
				{
					// A null placeholder is added first so that the index exists. An element whose
					// presence flag is false stays null, and the list keeps one slot for every
					// counted element.
					elements.Add(null);
					if(reader.ReadBoolean())
					{
						elements[i_plc] = (StageAffixElement)MetaFactory.Create(10676);
						elements[i_plc].Load(reader);
					}
				}
			}
			subType = reader.ReadInt32();
			unlockLevel = reader.ReadInt32();
			id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10381;
		}
	}
}
