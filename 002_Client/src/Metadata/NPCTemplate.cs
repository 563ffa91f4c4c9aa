/*
 * Describes an NPC template as nested metadata blocks read from one binary stream: designer
 * parameters, presentation data (name, model bundle, physics sizes, actions, weapon models) and
 * the NPCAttributeData and MapWorkshopAttributeData blocks. Each optional block is preceded by a
 * boolean flag. When the flag is set, Load asks MetaFactory.Create for the block by the same id
 * that its GetMetadataType returns and lets it read itself; otherwise the default object from the
 * constructor is kept. CharacterDataDefaults supplies the action names that action blocks use
 * until a stream overwrites them.
 */
using Unique.IO;
using UnityEngine;
namespace Metadata
{
	/// <summary>
	/// The default names are public static and not readonly, so changing one affects every action
	/// block constructed afterwards, both here and in PalletTemplate.
	/// </summary>
	public class CharacterDataDefaults
	{
		public static string DefaultBornAction = "born_1";
		public static string DefaultStandAction = "stand_1";
		public static string DefaultMoveAction = "move_1";
		public static string DefaultDeadAction = "dead_1";
		public static string DefaultDamageAction = "Hit_Fx";
	}
	public sealed class NPCTemplate : DisplayInfoTemplate, ILoadable
	{
		public NPCTemplate()
		{
			// Every sub-block gets a default instance, so present, attribute and the others are
			// non-null after construction even when Load skips their blocks.
			this.designerCustomParam = new NPCTemplate.DesignerCustomParam();
			this.present = new NPCTemplate.PresentData();
			this.attribute = new NPCAttributeData();
			this.mapWorkshopAttr = new MapWorkshopAttributeData();
		}
		public override string GetDisplayInfo()
		{
			return this.present.Name;
		}
		/// <summary>
		/// Reads four flagged blocks in order, then extendPetCareer, then the inherited text and
		/// id; the stream must follow exactly this order because the reader's bytes are consumed in
		/// sequence.
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			if (reader.ReadBoolean())
			{
				this.designerCustomParam = (MetaFactory.Create(10433) as NPCTemplate.DesignerCustomParam);
				this.designerCustomParam.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.present = (MetaFactory.Create(10435) as NPCTemplate.PresentData);
				this.present.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.attribute = (MetaFactory.Create(10429) as NPCAttributeData);
				this.attribute.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.mapWorkshopAttr = (MetaFactory.Create(10397) as MapWorkshopAttributeData);
				this.mapWorkshopAttr.Load(reader);
			}
			this.extendPetCareer = reader.ReadInt32();
			this.text = reader.ReadString();
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10430;
		}
		public NPCTemplate.DesignerCustomParam designerCustomParam;
		public NPCTemplate.PresentData present;
		public NPCAttributeData attribute;
		public MapWorkshopAttributeData mapWorkshopAttr;
		public int extendPetCareer;
		public sealed class CommonActionData : ILoadable, IMetadata
		{
			public CommonActionData()
			{
				this.BornAction = CharacterDataDefaults.DefaultBornAction;
				this.StandAction = CharacterDataDefaults.DefaultStandAction;
				// The second stand and move slots start with the same defaults as the first; Load
				// reads all seven names as separate strings, so they can differ after loading.
				this.StandAction2 = CharacterDataDefaults.DefaultStandAction;
				this.MoveAction = CharacterDataDefaults.DefaultMoveAction;
				this.MoveAction2 = CharacterDataDefaults.DefaultMoveAction;
				this.DeadAction = CharacterDataDefaults.DefaultDeadAction;
				this.DamageAction = CharacterDataDefaults.DefaultDamageAction;
			}
			public void Load(IOctetsReader reader)
			{
				this.BornAction = reader.ReadString();
				this.StandAction = reader.ReadString();
				this.StandAction2 = reader.ReadString();
				this.MoveAction = reader.ReadString();
				this.MoveAction2 = reader.ReadString();
				this.DeadAction = reader.ReadString();
				this.DamageAction = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10432;
			}
			public string BornAction;
			public string StandAction;
			public string StandAction2;
			public string MoveAction;
			public string MoveAction2;
			public string DeadAction;
			public string DamageAction;
		}
		public sealed class ExternalModelData : ILoadable, IMetadata
		{
			public ExternalModelData()
			{
				this.model = new URI();
				this.offset = Vector3.zero;
				this.rotate = Vector3.zero;
				this.scale = 1f;
			}
			public void Load(IOctetsReader reader)
			{
				// A false flag keeps the empty URI from the constructor; bornName, offset, rotate
				// and scale are always read after it.
				if (reader.ReadBoolean())
				{
					this.model = (MetaFactory.Create(10767) as URI);
					this.model.Load(reader);
				}
				this.bornName = reader.ReadString();
				this.offset = reader.ReadVector3();
				this.rotate = reader.ReadVector3();
				this.scale = reader.ReadSingle();
			}
			public ushort GetMetadataType()
			{
				return 10434;
			}
			public URI model;
			public string bornName;
			public Vector3 offset;
			public Vector3 rotate;
			public float scale;
		}
		public sealed class AdvancePresentData : ILoadable, IMetadata
		{
			public AdvancePresentData()
			{
				// DeadTime defaults to 3. Together with the nested blocks below, this is what a
				// template gets when PresentData's More flag is false.
				this.DeadTime = 3f;
				this.actions = new NPCTemplate.CommonActionData();
				this.leftWeapon = new NPCTemplate.ExternalModelData();
				this.rightWeapon = new NPCTemplate.ExternalModelData();
			}
			public void Load(IOctetsReader reader)
			{
				this.DeadTime = reader.ReadSingle();
				if (reader.ReadBoolean())
				{
					this.actions = (MetaFactory.Create(10432) as NPCTemplate.CommonActionData);
					this.actions.Load(reader);
				}
				if (reader.ReadBoolean())
				{
					// Left and right weapons share one block type and id and are read one after
					// the other, each behind its own presence flag.
					this.leftWeapon = (MetaFactory.Create(10434) as NPCTemplate.ExternalModelData);
					this.leftWeapon.Load(reader);
				}
				if (reader.ReadBoolean())
				{
					this.rightWeapon = (MetaFactory.Create(10434) as NPCTemplate.ExternalModelData);
					this.rightWeapon.Load(reader);
				}
				this.muteDropLootSound = reader.ReadBoolean();
				this.mutePickLootSound = reader.ReadBoolean();
			}
			public ushort GetMetadataType()
			{
				return 10431;
			}
			public float DeadTime;
			public NPCTemplate.CommonActionData actions;
			public NPCTemplate.ExternalModelData leftWeapon;
			public NPCTemplate.ExternalModelData rightWeapon;
			public bool muteDropLootSound;
			public bool mutePickLootSound;
		}
		public sealed class DesignerCustomParam : ILoadable, IMetadata
		{
			/// <summary>
			/// DesignerCustomParam has no constructor, so param1 is 0 until Load runs.
			/// </summary>
			public void Load(IOctetsReader reader)
			{
				this.param1 = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10433;
			}
			public int param1;
		}
		public sealed class PresentData : ILoadable, IMetadata
		{
			public PresentData()
			{
				this.AssetsBundle = new URI();
				this.Scale = 1f;
				this.PhysicsRadius = 0.2f;
				this.PhysicsHeight = 4f;
				this.TitleHeight = 4f;
				this.AutoFixPosition = true;
				this.AutoFixRotation = true;
				this.More = new NPCTemplate.AdvancePresentData();
			}
			public void Load(IOctetsReader reader)
			{
				// Name's text comes first in the block, followed by Level and the optional
				// AssetsBundle.
				this.Name.text = reader.ReadString();
				this.Level = reader.ReadInt32();
				if (reader.ReadBoolean())
				{
					this.AssetsBundle = (MetaFactory.Create(10767) as URI);
					this.AssetsBundle.Load(reader);
				}
				this.Scale = reader.ReadSingle();
				this.PhysicsRadius = reader.ReadSingle();
				this.PhysicsHeight = reader.ReadSingle();
				this.TitleHeight = reader.ReadSingle();
				this.AutoFixPosition = reader.ReadBoolean();
				this.AutoFixRotation = reader.ReadBoolean();
				this.IsStatic = reader.ReadBoolean();
				// More defaults to a new AdvancePresentData, so DeadTime, actions and the weapon
				// blocks keep their defaults when this flag is false.
				if (reader.ReadBoolean())
				{
					this.More = (MetaFactory.Create(10431) as NPCTemplate.AdvancePresentData);
					this.More.Load(reader);
				}
			}
			public ushort GetMetadataType()
			{
				return 10435;
			}
			public LocaleText Name;
			public int Level;
			public URI AssetsBundle;
			public float Scale;
			public float PhysicsRadius;
			public float PhysicsHeight;
			public float TitleHeight;
			public bool AutoFixPosition;
			public bool AutoFixRotation;
			public bool IsStatic;
			public NPCTemplate.AdvancePresentData More;
		}
	}
}
