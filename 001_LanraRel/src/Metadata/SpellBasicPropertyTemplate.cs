/*
 * Holds display data for a spell, such as its name, texture, quality, effect bone and path, and UI
 * timings, and finds a template by id. GetBasicPropertyItem caches the template table in a static
 * field and walks it entry by entry. When no template has the id, it logs an error and returns
 * null.
 */
using System;
using Unique.Collections;

namespace Metadata
{
	public sealed class SpellBasicPropertyTemplate : global::Metadata.Template, global::Metadata.ILoadable
	{
		public int spell_type;
		public global::Metadata.LocaleText name;
		public string texture_path;
		public int quality;
		public int default_display;
		public int gfx_belonger;
		public string gfx_bone;
		public string gfx_path;
		public float uiEffectTime;
		public float uiCoolTime;
		public int uiShowType;

		private static TemplateTable _templateTable = null;
		public static global::Metadata.SpellBasicPropertyTemplate GetBasicPropertyItem(int id)
		{
			// A null table is not cached, so a later call tries again.
			if (null == _templateTable)
			{
				_templateTable = MetadataManager.Instance.GetTemplateTable<SpellBasicPropertyTemplate>(false);
			}
			
			if(null != _templateTable)
			{
				var enumerator = _templateTable.GetEnumerator();
				while (enumerator.MoveNext())
				{
					var kvp = enumerator.Current;
					SpellBasicPropertyTemplate tpl = kvp.Value as SpellBasicPropertyTemplate;
					// Matches on each template's loaded id field rather than on the table key.
					if (tpl != null && tpl.id == id)
					{
						return tpl;
					}
				}
			}
			
			global::Console.Error.WriteLine("SpellBasicPropertyTemplate Error!");
			return null;
		}
		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			this.spell_type = reader.ReadInt32();
			this.name.text = reader.ReadString();
			this.texture_path = reader.ReadString();
			this.quality = reader.ReadInt32();
			this.default_display = reader.ReadInt32();
			this.gfx_belonger = reader.ReadInt32();
			this.gfx_bone = reader.ReadString();
			this.gfx_path = reader.ReadString();
			this.uiEffectTime = reader.ReadSingle();
			this.uiCoolTime = reader.ReadSingle();
			this.uiShowType = reader.ReadInt32();
			// The id is read last, after all display fields.
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10667;
		}
	}
}
