/*
 * Describes a pallet template, read from a binary stream as two blocks. The presentation block
 * holds a name, model bundle, scale, physics radius, actions and a movement effect. The attribute
 * block holds AI, speeds, an area shape and a list of animation states. As in NPCTemplate, each
 * flagged block is created through MetaFactory.Create with the id its GetMetadataType returns. A
 * flagged field with a false flag keeps its constructor default, while a flagged array entry stays
 * null. The inherited text and id close the record.
 */
using Unique.IO;
using UnityEngine;
namespace Metadata
{
	public sealed class PalletTemplate : DisplayInfoTemplate, ILoadable
	{
		/// <summary>
		/// Both blocks start as default instances, so present and attribute are non-null even when
		/// Load skips them.
		/// </summary>
		public PalletTemplate()
		{
			this.present = new PalletTemplate.PresentData();
			this.attribute = new PalletTemplate.PalletAttributeData();
		}
		public override string GetDisplayInfo()
		{
			return this.present.name;
		}
		public override void Load(IOctetsReader reader)
		{
			if (reader.ReadBoolean())
			{
				this.present = (MetaFactory.Create(10479) as PalletTemplate.PresentData);
				this.present.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.attribute = (MetaFactory.Create(10477) as PalletTemplate.PalletAttributeData);
				this.attribute.Load(reader);
			}
			this.text = reader.ReadString();
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10474;
		}
		public PalletTemplate.PresentData present;
		public PalletTemplate.PalletAttributeData attribute;
		public sealed class CommonActionData : ILoadable, IMetadata
		{
			/// <summary>
			/// Unlike NPCTemplate.CommonActionData, this block has no second stand or move slot, so
			/// its stream entry holds five strings rather than seven.
			/// </summary>
			public CommonActionData()
			{
				this.BornAction = CharacterDataDefaults.DefaultBornAction;
				this.StandAction = CharacterDataDefaults.DefaultStandAction;
				this.MoveAction = CharacterDataDefaults.DefaultMoveAction;
				this.DeadAction = CharacterDataDefaults.DefaultDeadAction;
				this.DamageAction = CharacterDataDefaults.DefaultDamageAction;
			}
			public void Load(IOctetsReader reader)
			{
				this.BornAction = reader.ReadString();
				this.StandAction = reader.ReadString();
				this.MoveAction = reader.ReadString();
				this.DeadAction = reader.ReadString();
				this.DamageAction = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10476;
			}
			public string BornAction;
			public string StandAction;
			public string MoveAction;
			public string DeadAction;
			public string DamageAction;
		}
		public sealed class AdvancePresentData : ILoadable, IMetadata
		{
			public AdvancePresentData()
			{
				this.actions = new PalletTemplate.CommonActionData();
				this.moveGfxName = new URI();
				this.moveGfxBone = string.Empty;
				this.bindPosition = Vector3.zero;
			}
			public void Load(IOctetsReader reader)
			{
				// The actions block and the movement effect URI are optional; the two times, the
				// bone name and the bind position are always read after them.
				if (reader.ReadBoolean())
				{
					this.actions = (MetaFactory.Create(10476) as PalletTemplate.CommonActionData);
					this.actions.Load(reader);
				}
				if (reader.ReadBoolean())
				{
					this.moveGfxName = (MetaFactory.Create(10767) as URI);
					this.moveGfxName.Load(reader);
				}
				this.moveGfxLifeTime = reader.ReadSingle();
				this.moveGfxDisapperTime = reader.ReadSingle();
				this.moveGfxBone = reader.ReadString();
				this.bindPosition = reader.ReadVector3();
			}
			public ushort GetMetadataType()
			{
				return 10475;
			}
			public PalletTemplate.CommonActionData actions;
			public URI moveGfxName;
			public float moveGfxLifeTime;
			public float moveGfxDisapperTime;
			public string moveGfxBone;
			public Vector3 bindPosition;
		}
		public sealed class PalletStateData : ILoadable, IMetadata
		{
			public void Load(IOctetsReader reader)
			{
				this.stateID = reader.ReadInt32();
				this.animationName = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10478;
			}
			public int stateID;
			public string animationName;
		}
		public sealed class PalletAttributeData : ILoadable, IMetadata
		{
			public PalletAttributeData()
			{
				// AI at -1, both speeds at 4, a circle shape and no states are what a template has
				// when its stream omits the attribute block.
				this.AI = -1;
				this.baseMoveSpeed = 4f;
				this.moveSpeed = 4f;
				this.shapeType = AreaShapeType.Circle;
				this.states = new PalletTemplate.PalletStateData[0];
			}
			public void Load(IOctetsReader reader)
			{
				this.AI = reader.ReadInt32();
				this.baseMoveSpeed = reader.ReadSingle();
				this.moveSpeed = reader.ReadSingle();
				this.shapeType = (AreaShapeType)reader.ReadUInt16();
				// Each state slot has its own presence flag, so entries can be null: a count of 2
				// with flags false, true gives [null, state].
				this.states = new PalletTemplate.PalletStateData[reader.ReadInt32()];
				for (int i = 0; i < this.states.Length; i++)
				{
					if (reader.ReadBoolean())
					{
						this.states[i] = (MetaFactory.Create(10478) as PalletTemplate.PalletStateData);
						this.states[i].Load(reader);
					}
				}
				// defaultStateID follows the whole states array, so its byte position depends on
				// how many states and present flags came before it.
				this.defaultStateID = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10477;
			}
			public int AI;
			public float baseMoveSpeed;
			public float moveSpeed;
			public AreaShapeType shapeType;
			public PalletTemplate.PalletStateData[] states;
			public int defaultStateID;
		}
		public sealed class PresentData : ILoadable, IMetadata
		{
			public PresentData()
			{
				this.assetsBundle = new URI();
				this.scale = 1f;
				this.physicsRadius = 0.2f;
				// more defaults to a new AdvancePresentData, which keeps the default actions,
				// empty effect URI and empty bone name when the flag below is false.
				this.more = new PalletTemplate.AdvancePresentData();
			}
			public void Load(IOctetsReader reader)
			{
				this.name.text = reader.ReadString();
				if (reader.ReadBoolean())
				{
					this.assetsBundle = (MetaFactory.Create(10767) as URI);
					this.assetsBundle.Load(reader);
				}
				this.scale = reader.ReadSingle();
				this.physicsRadius = reader.ReadSingle();
				if (reader.ReadBoolean())
				{
					this.more = (MetaFactory.Create(10475) as PalletTemplate.AdvancePresentData);
					this.more.Load(reader);
				}
			}
			public ushort GetMetadataType()
			{
				return 10479;
			}
			public LocaleText name;
			public URI assetsBundle;
			public float scale;
			public float physicsRadius;
			public PalletTemplate.AdvancePresentData more;
		}
	}
}
