/*
 * Loads UI level parameters: a display flag, grid and scale vectors, two float arrays, two
 * optional level items, two combat power values, two button vectors and an array of level
 * attributes. Vectors are read with the reader's ReadVector2 and ReadVector3. Every read has to
 * happen in the same order as the stream.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
using UnityEngine;
namespace Metadata
{
	public sealed class UILevelParamConfig : Config, ILoadable
	{
			public bool item_grid_center_display;
			public Vector2 bottom_grid_pos;
			public float[] gray_begin;
			public float[] gray_end;
			public int level_week;
			public Vector3 challengeScale;
			public LevelItem level_week_show;
			public LevelItem level_week_unlock;
			public float red_combat_power;
			public float green_combat_power;
			public Vector3 btn_begin_norpos;
			public Vector3 btn_begin_beastpos;
			public LevelAttribute[] attributes;
		public UILevelParamConfig()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			item_grid_center_display = reader.ReadBoolean();
			bottom_grid_pos = reader.ReadVector2();
			// gray_begin and gray_end are read with separate counts, so nothing here makes their
			// lengths equal.
			gray_begin = new float[reader.ReadInt32()];
			for (int i=0; i<gray_begin.Length; i++)
			{
				gray_begin[i] = reader.ReadSingle();
			}
			gray_end = new float[reader.ReadInt32()];
			for (int i=0; i<gray_end.Length; i++)
			{
				gray_end[i] = reader.ReadSingle();
			}
			level_week = reader.ReadInt32();
			challengeScale = reader.ReadVector3();
			// Each level item has its own presence flag. When the flag is false, the field stays
			// null and nothing more is read for that item, so the next read is the other item's
			// flag.
			if (reader.ReadBoolean())
			{
				level_week_show = (LevelItem)MetaFactory.Create(10357);
				level_week_show.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				level_week_unlock = (LevelItem)MetaFactory.Create(10357);
				level_week_unlock.Load(reader);
			}
			red_combat_power = reader.ReadSingle();
			green_combat_power = reader.ReadSingle();
			btn_begin_norpos = reader.ReadVector3();
			btn_begin_beastpos = reader.ReadVector3();
			attributes = new LevelAttribute[reader.ReadInt32()];
			for (int i=0; i<attributes.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					attributes[i] = (LevelAttribute)MetaFactory.Create(10353);
					attributes[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10750;
		}
	}
}
