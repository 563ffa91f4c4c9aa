/*
 * Holds the client's game settings, each with a built-in default, and fills them from one binary
 * metadata stream. Load reads every top-level value in a fixed order. Each nested setting is a
 * small IMetadata class. It is built by MetaFactory.Create with the same code its GetMetadataType
 * returns, then loads from the same reader, so the whole tree is read in one pass with one cursor.
 * A boolean is read before each nested object to say whether it is present, and an Int32 count is
 * read before each array. GetClientConfig keeps the first non-null instance that MetadataManager
 * hands back.
 */
using System;
using Unique.IO;
using UnityEngine;
namespace Metadata
{
	/// <summary>
	/// Field initializers act as fallbacks for an instance that has not loaded, or that loads with
	/// a false presence flag. Load overwrites plain numbers and strings unconditionally. Object
	/// fields are replaced only when their flag is true. Arrays are always rebuilt from the
	/// stream's count.
	/// </summary>
	public sealed class ClientConfig : Config, ILoadable
	{
		/// <summary>
		/// Two Int32 values, read min first and then max. Nothing here checks that min is no
		/// greater than max, so a stream can load a reversed pair. Owners pass 10132, this class's
		/// type code, to MetaFactory.Create before loading it.
		/// </summary>
		public sealed class Range : IMetadata, ILoadable
		{
			public int min;
			public int max;
			public Range()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.min = reader.ReadInt32();
				this.max = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10132;
			}
		}
		/// <summary>
		/// Stream layout: an optional moneyRange, then heapCountMin, then a counted list of Int32
		/// weights, then optional heapSize and optional modelRange. A Range that is skipped keeps
		/// the instance from the initializer, whose min and max are both zero.
		/// </summary>
		public sealed class GoldHeapConfig : IMetadata, ILoadable
		{
			public ClientConfig.Range moneyRange = new ClientConfig.Range();
			public int heapCountMin;
			public int[] heapCountWeight = new int[0];
			public ClientConfig.Range heapSize = new ClientConfig.Range();
			public ClientConfig.Range modelRange = new ClientConfig.Range();
			public GoldHeapConfig()
			{
			}
			public void Load(IOctetsReader reader)
			{
				// Presence flag. True means a Range body follows and replaces the default. False
				// means no bytes follow for it, so the next read is heapCountMin.
				if (reader.ReadBoolean())
				{
					this.moneyRange = (MetaFactory.Create(10132) as ClientConfig.Range);
					this.moneyRange.Load(reader);
				}
				this.heapCountMin = reader.ReadInt32();
				// The count sizes a brand-new array, so the previous contents are dropped. A count
				// of 0 gives an empty array. A negative count makes the allocation throw
				// OverflowException, and loading stops partway.
				this.heapCountWeight = new int[reader.ReadInt32()];
				for (int i = 0; i < this.heapCountWeight.Length; i++)
				{
					this.heapCountWeight[i] = reader.ReadInt32();
				}
				// The two trailing Ranges are read only after the whole weight list, so a wrong
				// weight count misaligns both of them.
				if (reader.ReadBoolean())
				{
					this.heapSize = (MetaFactory.Create(10132) as ClientConfig.Range);
					this.heapSize.Load(reader);
				}
				if (reader.ReadBoolean())
				{
					this.modelRange = (MetaFactory.Create(10132) as ClientConfig.Range);
					this.modelRange.Load(reader);
				}
			}
			public ushort GetMetadataType()
			{
				return 10123;
			}
		}
		/// <summary>
		/// Three Int32 values in declared order. ClientConfig.Load never reads this type, so
		/// changing its layout does not shift the root stream.
		/// </summary>
		public sealed class ExplorationLevel : IMetadata, ILoadable
		{
			public int stageID;
			public int preStageID;
			public int achievementCount;
			public ExplorationLevel()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.stageID = reader.ReadInt32();
				this.preStageID = reader.ReadInt32();
				this.achievementCount = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10121;
			}
		}
		/// <summary>
		/// With the defaults, t equals 2 × v / −g, which is 36 / 70 ≈ 0.514286. Load replaces all
		/// three values separately, so nothing in this class keeps that relation for loaded values.
		/// </summary>
		public sealed class DroppedItemMotion : IMetadata, ILoadable
		{
			public float v = 18f;
			public float g = -70f;
			public float t = 0.514286f;
			public float canPickTime = 1f;
			public float baseSpacing = 1f;
			public DroppedItemMotion()
			{
			}
			/// <summary>
			/// Five Single values, all mandatory and in declared order. A writer that emits only
			/// four would shift every later read in ClientConfig.Load by one value.
			/// </summary>
			public void Load(IOctetsReader reader)
			{
				this.v = reader.ReadSingle();
				this.g = reader.ReadSingle();
				this.t = reader.ReadSingle();
				this.canPickTime = reader.ReadSingle();
				this.baseSpacing = reader.ReadSingle();
			}
			public ushort GetMetadataType()
			{
				return 10119;
			}
		}
		/// <summary>
		/// HPLimit defaults to 0.95. The two icon strings have no initializer, so they stay null on
		/// an instance that never loads.
		/// </summary>
		public sealed class PotionConfig : IMetadata, ILoadable
		{
			public float HPLimit = 0.95f;
			public string DefaultIconAtlasPath;
			public string DefaultIconSpriteName;
			public PotionConfig()
			{
			}
			/// <summary>
			/// The Single is read before both strings. Swapping the order would read string bytes
			/// as a float.
			/// </summary>
			public void Load(IOctetsReader reader)
			{
				this.HPLimit = reader.ReadSingle();
				this.DefaultIconAtlasPath = reader.ReadString();
				this.DefaultIconSpriteName = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10131;
			}
		}
		/// <summary>
		/// Four Int32 values in declared order. The defaults (5, 60, 120, 600) survive only when
		/// the root reads a false flag for this object.
		/// </summary>
		public sealed class ActionPointConfig : IMetadata, ILoadable
		{
			public int APRestoreValue = 5;
			public int APRestoreGapMinute = 60;
			public int APRestoreMaxValue = 120;
			public int APMaxValue = 600;
			public ActionPointConfig()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.APRestoreValue = reader.ReadInt32();
				this.APRestoreGapMinute = reader.ReadInt32();
				this.APRestoreMaxValue = reader.ReadInt32();
				this.APMaxValue = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10115;
			}
		}
		/// <summary>
		/// Position and rotation default to zero vectors and scale defaults to Vector3.one. An
		/// Offset that is never loaded therefore applies no translation or rotation and unit scale.
		/// </summary>
		public sealed class Offset : IMetadata, ILoadable
		{
			public Vector3 position;
			public Vector3 rotation;
			public Vector3 scale = Vector3.one;
			public Offset()
			{
			}
			/// <summary>
			/// Three Vector3 values read back to back, with no flags. scale is overwritten as well,
			/// so a stream that stores zero there loads a zero scale, not the Vector3.one default.
			/// </summary>
			public void Load(IOctetsReader reader)
			{
				this.position = reader.ReadVector3();
				this.rotation = reader.ReadVector3();
				this.scale = reader.ReadVector3();
			}
			public ushort GetMetadataType()
			{
				return 10127;
			}
		}
		/// <summary>
		/// The path string is read unconditionally. Each of the two Offsets that follow has its own
		/// presence flag.
		/// </summary>
		public sealed class LootModelOffset : IMetadata, ILoadable
		{
			public string lootModelPath = string.Empty;
			public ClientConfig.Offset lootModelOffset = new ClientConfig.Offset();
			public ClientConfig.Offset qualityModeloffset = new ClientConfig.Offset();
			public LootModelOffset()
			{
			}
			/// <summary>
			/// A false flag keeps the initializer's Offset, which has unit scale. It does not leave
			/// the field null.
			/// </summary>
			public void Load(IOctetsReader reader)
			{
				this.lootModelPath = reader.ReadString();
				if (reader.ReadBoolean())
				{
					this.lootModelOffset = (MetaFactory.Create(10127) as ClientConfig.Offset);
					this.lootModelOffset.Load(reader);
				}
				if (reader.ReadBoolean())
				{
					this.qualityModeloffset = (MetaFactory.Create(10127) as ClientConfig.Offset);
					this.qualityModeloffset.Load(reader);
				}
			}
			public ushort GetMetadataType()
			{
				return 10125;
			}
		}
		/// <summary>
		/// A Single then an Int32. The mixed types make field order matter, because swapping them
		/// would read the bytes with the wrong type.
		/// </summary>
		public sealed class ResurrectionConfig : IMetadata, ILoadable
		{
			public float countdownTime = 15f;
			public int rmbCost = 5;
			public ResurrectionConfig()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.countdownTime = reader.ReadSingle();
				this.rmbCost = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10133;
			}
		}
		/// <summary>
		/// Atlas path then sprite name. The root loads seven separate IconConfig fields, each
		/// behind its own flag, so each icon can fall back independently.
		/// </summary>
		public sealed class IconConfig : IMetadata, ILoadable
		{
			public string atlasPath;
			public string spriteName;
			public IconConfig()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.atlasPath = reader.ReadString();
				this.spriteName = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10124;
			}
		}
		/// <summary>
		/// Pairs a skill ID with an NPC template ID, read in that order. The root keeps these in a
		/// counted array whose slots may be null.
		/// </summary>
		public sealed class SkillSubsidiaryServitor : IMetadata, ILoadable
		{
			public int skillID;
			public int npcTemplateID;
			public SkillSubsidiaryServitor()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.skillID = reader.ReadInt32();
				this.npcTemplateID = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10135;
			}
		}
		/// <summary>
		/// A single string. The root holds one instance, replaced only when its flag is true.
		/// </summary>
		public sealed class PassiveEffectSFXEventConfig : IMetadata, ILoadable
		{
			public string blockSFXEvent;
			public PassiveEffectSFXEventConfig()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.blockSFXEvent = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10128;
			}
		}
		/// <summary>
		/// Three Int32 values, then four counted Int32 arrays. Each array starts as the one-element
		/// default, but Load builds a new array from the stream's count. A count of 0 therefore
		/// leaves an empty array, not the default entry.
		/// </summary>
		public sealed class BattleAIContainer : IMetadata, ILoadable
		{
			public int clientStageType;
			public int stageID;
			public int difficulty;
			public int[] Emberblade = new int[]
			{
				999003
			};
			public int[] Kitsune = new int[]
			{
				999003
			};
			public int[] Engineer = new int[]
			{
				999003
			};
			public int[] Doll = new int[]
			{
				999003
			};
			public BattleAIContainer()
			{
			}
			/// <summary>
			/// The four arrays are read in the order Emberblade, Kitsune, Engineer, Doll. Each
			/// count sits directly before its own elements, so one wrong count misreads every
			/// following array.
			/// </summary>
			public void Load(IOctetsReader reader)
			{
				this.clientStageType = reader.ReadInt32();
				this.stageID = reader.ReadInt32();
				this.difficulty = reader.ReadInt32();
				this.Emberblade = new int[reader.ReadInt32()];
				for (int i = 0; i < this.Emberblade.Length; i++)
				{
					this.Emberblade[i] = reader.ReadInt32();
				}
				this.Kitsune = new int[reader.ReadInt32()];
				for (int i = 0; i < this.Kitsune.Length; i++)
				{
					this.Kitsune[i] = reader.ReadInt32();
				}
				this.Engineer = new int[reader.ReadInt32()];
				for (int i = 0; i < this.Engineer.Length; i++)
				{
					this.Engineer[i] = reader.ReadInt32();
				}
				this.Doll = new int[reader.ReadInt32()];
				for (int i = 0; i < this.Doll.Length; i++)
				{
					this.Doll[i] = reader.ReadInt32();
				}
			}
			public ushort GetMetadataType()
			{
				return 10116;
			}
		}
		/// <summary>
		/// Holds two counted arrays of BattleAIContainer, with a flag per element, followed by
		/// three counted Int32 arrays. The AI arrays start empty and the Int32 lists start with one
		/// default entry each.
		/// </summary>
		public sealed class PlayerAIContainer : IMetadata, ILoadable
		{
			public ClientConfig.BattleAIContainer[] AF_AI = new ClientConfig.BattleAIContainer[0];
			public ClientConfig.BattleAIContainer[] MR_AI = new ClientConfig.BattleAIContainer[0];
			public int[] AI_MainCity = new int[]
			{
				999003
			};
			public int[] AI_Guild = new int[]
			{
				999003
			};
			public int[] AI_GuildWar = new int[]
			{
				999003
			};
			public PlayerAIContainer()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.AF_AI = new ClientConfig.BattleAIContainer[reader.ReadInt32()];
				for (int i = 0; i < this.AF_AI.Length; i++)
				{
					// Per-element flag. False leaves this slot null because the array was just
					// allocated, so code that walks AF_AI must handle null entries. For example,
					// count 3 with flags true, false, true gives [object, null, object] and reads
					// two BattleAIContainer bodies.
					if (reader.ReadBoolean())
					{
						this.AF_AI[i] = (MetaFactory.Create(10116) as ClientConfig.BattleAIContainer);
						this.AF_AI[i].Load(reader);
					}
				}
				// MR_AI uses the same count, flag and body layout, and starts right after the last
				// AF_AI element.
				this.MR_AI = new ClientConfig.BattleAIContainer[reader.ReadInt32()];
				for (int i = 0; i < this.MR_AI.Length; i++)
				{
					if (reader.ReadBoolean())
					{
						this.MR_AI[i] = (MetaFactory.Create(10116) as ClientConfig.BattleAIContainer);
						this.MR_AI[i].Load(reader);
					}
				}
				this.AI_MainCity = new int[reader.ReadInt32()];
				for (int i = 0; i < this.AI_MainCity.Length; i++)
				{
					this.AI_MainCity[i] = reader.ReadInt32();
				}
				this.AI_Guild = new int[reader.ReadInt32()];
				for (int i = 0; i < this.AI_Guild.Length; i++)
				{
					this.AI_Guild[i] = reader.ReadInt32();
				}
				this.AI_GuildWar = new int[reader.ReadInt32()];
				for (int i = 0; i < this.AI_GuildWar.Length; i++)
				{
					this.AI_GuildWar[i] = reader.ReadInt32();
				}
			}
			public ushort GetMetadataType()
			{
				return 10129;
			}
		}
		/// <summary>
		/// Two Int32 skill IDs then a Single delay, in declared order. The defaults survive only if
		/// the root's flag for this object is false.
		/// </summary>
		public sealed class PlayerReviveCastSkill : IMetadata, ILoadable
		{
			public int beforReiveSkill = 490105;
			public int afterReviveSkill = 490105;
			public float skillDelay = 0.5f;
			public PlayerReviveCastSkill()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.beforReiveSkill = reader.ReadInt32();
				this.afterReviveSkill = reader.ReadInt32();
				this.skillDelay = reader.ReadSingle();
			}
			public ushort GetMetadataType()
			{
				return 10130;
			}
		}
		/// <summary>
		/// The string is read first, then an Int32, then a Single. The default key, ID and duration
		/// apply only on an instance that does not load.
		/// </summary>
		public sealed class EngineerOverloadConfig : IMetadata, ILoadable
		{
			public string overloadStatusKey = "Overload2";
			public int overloadSkillID = 170201;
			public float overloadDuration = 10f;
			public EngineerOverloadConfig()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.overloadStatusKey = reader.ReadString();
				this.overloadSkillID = reader.ReadInt32();
				this.overloadDuration = reader.ReadSingle();
			}
			public ushort GetMetadataType()
			{
				return 10120;
			}
		}
		/// <summary>
		/// Two Single distances. Both default to 10 and are overwritten together whenever this
		/// object loads.
		/// </summary>
		public sealed class GameAudioDistConfig : IMetadata, ILoadable
		{
			public float monsterWarningAudioDistance = 10f;
			public float monsterAggressiveAudioDistance = 10f;
			public GameAudioDistConfig()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.monsterWarningAudioDistance = reader.ReadSingle();
				this.monsterAggressiveAudioDistance = reader.ReadSingle();
			}
			public ushort GetMetadataType()
			{
				return 10122;
			}
		}
		/// <summary>
		/// Four strings read in the order emberblade, kitsune, engineer, doll. The root holds two
		/// independent instances, each loaded behind its own flag.
		/// </summary>
		public sealed class CareerAudioConfig : IMetadata, ILoadable
		{
			public string emberblade = "Play_EB_Vox_Rebirth";
			public string kitsune = "Play_KIT_Vox_Rebirth";
			public string engineer = "Play_EN_Vox_Rebirth";
			public string doll = "Play_DL_Vox_Rebirth";
			public CareerAudioConfig()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.emberblade = reader.ReadString();
				this.kitsune = reader.ReadString();
				this.engineer = reader.ReadString();
				this.doll = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10118;
			}
		}
		/// <summary>
		/// Stream layout: two strings, two Vector3 values, one Single scale, then two more strings.
		/// Unlike Offset, scale here is a single float with no initializer, so an unloaded
		/// ModelInfo has scale 0 and null strings.
		/// </summary>
		public sealed class ModelInfo : IMetadata, ILoadable
		{
			public string model;
			public string bone;
			public Vector3 position;
			public Vector3 rotation;
			public float scale;
			public string gfx;
			public string gfx_bone;
			public ModelInfo()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.model = reader.ReadString();
				this.bone = reader.ReadString();
				this.position = reader.ReadVector3();
				this.rotation = reader.ReadVector3();
				this.scale = reader.ReadSingle();
				this.gfx = reader.ReadString();
				this.gfx_bone = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10126;
			}
		}
		public sealed class WingsModelConfig : IMetadata, ILoadable
		{
			public int spellID = 40303008;
			public ClientConfig.ModelInfo male_wings = new ClientConfig.ModelInfo();
			public ClientConfig.ModelInfo female_wings = new ClientConfig.ModelInfo();
			public WingsModelConfig()
			{
			}
			/// <summary>
			/// spellID is read unconditionally. The male and female models each have a flag, and a
			/// false flag keeps the unloaded ModelInfo from the initializer.
			/// </summary>
			public void Load(IOctetsReader reader)
			{
				this.spellID = reader.ReadInt32();
				if (reader.ReadBoolean())
				{
					this.male_wings = (MetaFactory.Create(10126) as ClientConfig.ModelInfo);
					this.male_wings.Load(reader);
				}
				if (reader.ReadBoolean())
				{
					this.female_wings = (MetaFactory.Create(10126) as ClientConfig.ModelInfo);
					this.female_wings.Load(reader);
				}
			}
			public ushort GetMetadataType()
			{
				return 10137;
			}
		}
		public sealed class CampIndicatorModelConfig : IMetadata, ILoadable
		{
			public int campType = 1;
			public ClientConfig.ModelInfo modelInfo = new ClientConfig.ModelInfo();
			public CampIndicatorModelConfig()
			{
			}
			/// <summary>
			/// campType is read before the model's flag. The root stores these objects in a counted
			/// array with a flag per element.
			/// </summary>
			public void Load(IOctetsReader reader)
			{
				this.campType = reader.ReadInt32();
				if (reader.ReadBoolean())
				{
					this.modelInfo = (MetaFactory.Create(10126) as ClientConfig.ModelInfo);
					this.modelInfo.Load(reader);
				}
			}
			public ushort GetMetadataType()
			{
				return 10117;
			}
		}
		/// <summary>
		/// Five Single values with no initializers, so an instance that is not loaded holds zeros
		/// for all of them.
		/// </summary>
		public sealed class SkillButtonArguments : IMetadata, ILoadable
		{
			public float radius_cm;
			public float buttonHeight_cm;
			public float angle;
			public float angle1;
			public float angle2;
			public SkillButtonArguments()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.radius_cm = reader.ReadSingle();
				this.buttonHeight_cm = reader.ReadSingle();
				this.angle = reader.ReadSingle();
				this.angle1 = reader.ReadSingle();
				this.angle2 = reader.ReadSingle();
			}
			public ushort GetMetadataType()
			{
				return 10134;
			}
		}
		/// <summary>
		/// Stream layout: one Single, then three optional SkillButtonArguments read in the order
		/// Phone, PadSmall, Pad. A skipped one keeps the all-zero default.
		/// </summary>
		public sealed class VirtualControllerConfig : IMetadata, ILoadable
		{
			public float VirtualControllerInnerSize_cm = 2f;

			public ClientConfig.SkillButtonArguments Phone = new ClientConfig.SkillButtonArguments();

			public ClientConfig.SkillButtonArguments PadSmall = new ClientConfig.SkillButtonArguments();

			public ClientConfig.SkillButtonArguments Pad = new ClientConfig.SkillButtonArguments();

			public VirtualControllerConfig()
			{
			}

			public void Load(IOctetsReader reader)
			{
				this.VirtualControllerInnerSize_cm = reader.ReadSingle();
				// Each flag sits directly before its own body, so a false flag means the next byte
				// is the following flag, not argument data.
				if (reader.ReadBoolean())
				{
					this.Phone = (MetaFactory.Create(10134) as ClientConfig.SkillButtonArguments);

					this.Phone.Load(reader);
				}
				if (reader.ReadBoolean())
				{
					this.PadSmall = (MetaFactory.Create(10134) as ClientConfig.SkillButtonArguments);

					this.PadSmall.Load(reader);
				}
				if (reader.ReadBoolean())
				{
					this.Pad = (MetaFactory.Create(10134) as ClientConfig.SkillButtonArguments);

					this.Pad.Load(reader);
				}
			}

			public ushort GetMetadataType()
			{
				return 10136;
			}
		}
		/// <summary>
		/// Plain scalar fields. Load reads all of them with no flags, so their initializers matter
		/// only before Load runs.
		/// </summary>
		public int roleLoginStageID;
		public int roleCreateStageID;
		public int mainCityStageID;
		public int lastLevelStageID;
		public float awardUIVisibleTime = 3f;
		public float defaultPickItemRadius = 2f;
		public float autoPickItemDistance = 20f;
		public int leaveStageCountdown = 10;
		public int resetSystemHour = 4;
		public float longPressTimer = 0.8f;
		public float exchangeTimeout = 180f;
		public float exchangeRejectCDTime = 15f;
		public float waitPartnerTimeout = 60f;
		public float mapworkTeamAttack = 1.75f;
		public float mapworkTeamArmor = 1.75f;
		public float mapworkTeamHp = 1.75f;
		public float playerCullDistance = 80f;
		public float npcCullDistance = 80f;
		public float maxPowerRateXY = 1.4f;
		public int tridentFriendMaxDay = 30;
		public int tridentFriendMaxNumber = 50;
		public ClientConfig.PlayerAIContainer AIContainer = new ClientConfig.PlayerAIContainer();
		/// <summary>
		/// Six default colors built from Color32. Unity converts each to Color by dividing every
		/// channel by 255, so (30, 255, 0, 255) becomes about (0.118, 1, 0, 1).
		/// </summary>
		public Color[] qualityColors = new Color[]
		{
			new Color32(255, 255, 255, 255),
			new Color32(255, 255, 255, 255),
			new Color32(30, 255, 0, 255),
			new Color32(0, 112, 221, 255),
			new Color32(255, 209, 0, 255),
			new Color32(255, 128, 0, 255)
		};
		/// <summary>
		/// Seven default entries with an empty first one, which converts from string.Empty to a
		/// URI, against six quality colors. After Load, each array's length comes only from its own
		/// count in the stream.
		/// </summary>
		public URI[] weaponQualityGFX = new URI[]
		{
			string.Empty,
			"prefabs/gfx/common/p_weapons_drop_white.ab",
			"prefabs/gfx/common/p_weapons_drop_green.ab",
			"prefabs/gfx/common/p_weapons_drop_blue.ab",
			"prefabs/gfx/common/p_weapons_drop_orange.ab",
			"prefabs/gfx/common/p_weapons_drop_glod.ab",
			"prefabs/gfx/common/p_weapons_drop_glod.ab"
		};
		public URI[] nonWeaponQualityGFX = new URI[]
		{
			string.Empty,
			"prefabs/gfx/common/p_weapons_drop_white.ab",
			"prefabs/gfx/common/p_weapons_drop_green.ab",
			"prefabs/gfx/common/p_weapons_drop_blue.ab",
			"prefabs/gfx/common/p_weapons_drop_orange.ab",
			"prefabs/gfx/common/p_weapons_drop_glod.ab",
			"prefabs/gfx/common/p_weapons_drop_glod.ab"
		};
		/// <summary>
		/// Single URI paths converted from string literals. Load replaces each one only when its
		/// flag is true.
		/// </summary>
		public URI petFragMask = "solos/textures/icon/maskmain.ab";
		public URI petBorder = "solos/textures/icon/petborder.ab";
		public URI petBorderMask = "solos/textures/icon/petbordermask.ab";
		public URI borderMask = "solos/textures/icon/bordermask.ab";
		public URI normalMask = "solos/textures/icon/normalmainmask.ab";
		public URI skillMask = "solos/textures/icon/skill_block2.ab";
		public URI skillDarkMask = string.Empty;
		public URI qbMask = "solos/textures/icon/qualitybordermask.ab";
		public URI mapItemQualityMask = string.Empty;
		public URI mapItemBack = string.Empty;
		public URI mapChallengeLoot = "lots/textures/icon.ab/mapworks_item_10";
		public URI equipPieceBorder = "lots/textures/icon.ab/equip_border.ab";
		public URI equipPieceBorderMask = "lots/textures/icon.ab/equip_border_mask.ab";
		public URI[] qualityBorder = new URI[]
		{
			"solos/textures/icon/common_sprite_a147.ab",
			"solos/textures/icon/common_sprite_a37.ab",
			"solos/textures/icon/common_sprite_a38.ab",
			"solos/textures/icon/common_sprite_a39.ab",
			"solos/textures/icon/common_sprite_a40.ab",
			"solos/textures/icon/common_sprite_a41.ab"
		};
		public URI[] mapQBorder = new URI[]
		{
			"solos/textures/icon/common_sprite_a147.ab",
			"solos/textures/icon/common_sprite_a37.ab",
			"solos/textures/icon/common_sprite_a38.ab",
			"solos/textures/icon/common_sprite_a39.ab",
			"solos/textures/icon/common_sprite_a40.ab",
			"solos/textures/icon/common_sprite_a41.ab"
		};
		/// <summary>
		/// Six default LocaleText entries. Load reads a count and then one string per entry into
		/// the text member, with no per-element flag.
		/// </summary>
		public LocaleText[] qualityChatPrefix = new LocaleText[]
		{
			new LocaleText
			{
				text = "1"
			},
			new LocaleText
			{
				text = "2"
			},
			new LocaleText
			{
				text = "3"
			},
			new LocaleText
			{
				text = "4"
			},
			new LocaleText
			{
				text = "5"
			},
			new LocaleText
			{
				text = "6"
			}
		};
		public URI[] loadingTexture = new URI[0];
		/// <summary>
		/// Starts empty. After Load, its slots hold LootModelOffset objects, or null where the
		/// stream's flag was false.
		/// </summary>
		public ClientConfig.LootModelOffset[] lootModelOffsetConfigs = new ClientConfig.LootModelOffset[0];
		public URI goldModelStiver = "prefabs/dropitem/p0015_dropitem.ab";
		public URI goldModelMidding = "prefabs/dropitem/p0015_dropitem.ab";
		public URI goldModelLots = "prefabs/dropitem/p0016_dropitem.ab";
		public LocaleText goldText = new LocaleText
		{
			text = "Gold"
		};
		public LocaleText lvText = new LocaleText
		{
			text = "LV{0}"
		};
		/// <summary>
		/// Starts empty. Load fills it with GoldHeapConfig objects, leaving null slots for false
		/// flags.
		/// </summary>
		public ClientConfig.GoldHeapConfig[] goldheapConfig = new ClientConfig.GoldHeapConfig[0];
		public URI healthGlobeModel = "prefabs/dropitem/p0016_dropitem.ab";
		public ClientConfig.DroppedItemMotion droppedItemMotion = new ClientConfig.DroppedItemMotion();
		public ClientConfig.VirtualControllerConfig VirtualController = new ClientConfig.VirtualControllerConfig();
		public ClientConfig.PotionConfig potion = new ClientConfig.PotionConfig();
		public ClientConfig.ActionPointConfig actionPoint = new ClientConfig.ActionPointConfig();
		public ClientConfig.ResurrectionConfig resurrection = new ClientConfig.ResurrectionConfig();
		public ClientConfig.IconConfig expIcon = new ClientConfig.IconConfig();
		public ClientConfig.IconConfig goldIcon = new ClientConfig.IconConfig();
		public ClientConfig.IconConfig diamondIcon = new ClientConfig.IconConfig();
		public ClientConfig.IconConfig arenaBadgeIcon = new ClientConfig.IconConfig();
		public ClientConfig.IconConfig guildHonorIcon = new ClientConfig.IconConfig();
		public ClientConfig.IconConfig shelfPiecesIcon = new ClientConfig.IconConfig();
		public ClientConfig.IconConfig actionPointIcon = new ClientConfig.IconConfig();
		public ClientConfig.SkillSubsidiaryServitor[] skillSubsidiaryServitor = new ClientConfig.SkillSubsidiaryServitor[0];
		public ClientConfig.PassiveEffectSFXEventConfig passiveSFXEvents = new ClientConfig.PassiveEffectSFXEventConfig();
		public ClientConfig.PlayerReviveCastSkill reviveSkill = new ClientConfig.PlayerReviveCastSkill();
		public ClientConfig.EngineerOverloadConfig overloadConfig = new ClientConfig.EngineerOverloadConfig();
		public ClientConfig.GameAudioDistConfig gameAudioDistConfig = new ClientConfig.GameAudioDistConfig();
		public ClientConfig.CareerAudioConfig stageSuccessAudioConfig = new ClientConfig.CareerAudioConfig();
		public ClientConfig.CareerAudioConfig stageLoadedAudioConfig = new ClientConfig.CareerAudioConfig();
		public int slavePetCombineSkillID = -1;
		public int wingsOfAngelSpellID = 40303099;
		public float categorizedSelectCd = 3f;
		public string dropGoldGFX = "prefabs/gfx/common/p_weapons_drop_orange.ab";
		public string dropAPStartGFX = string.Empty;
		public string dropAPFlyGFX = string.Empty;
		public string dropAPEndGFX = string.Empty;
		public string dropBoneName = "hh_center";
		public ClientConfig.WingsModelConfig wings = new ClientConfig.WingsModelConfig();
		public ClientConfig.CampIndicatorModelConfig[] campIndicators = new ClientConfig.CampIndicatorModelConfig[0];
		public string cdkeyFormat1 = "http://activation.example:8080/lightHttpServer/ActiveGameServlet?activationCode=";
		public string cdkeyFormat2 = "token=";
		public bool cdkeyOpen = true;
		public float autoFightSpeed = 1.5f;
		public URI lineFriendDefaultIcon = "solos/textures/icon/maskmain.ab";
		public ClientConfig.Range cannotSkipGuideLevel = new ClientConfig.Range();
		public float minSkillSubCasterPhysicsRadius = 0.05f;
		/// <summary>
		/// Shared by every caller of GetClientConfig. Nothing in this class resets it.
		/// </summary>
		private static ClientConfig _cachedConfig = null;
		/// <summary>
		/// Asks MetadataManager.Instance.GetConfig&lt;ClientConfig&gt;(true) on the first call and
		/// returns the stored reference after that. A null result is not stored, so the next call
		/// asks again. Calling Load on some other ClientConfig instance does not change what this
		/// returns.
		/// </summary>
		public static ClientConfig GetClientConfig()
		{
			if (ClientConfig._cachedConfig == null)
			{
				ClientConfig._cachedConfig = MetadataManager.Instance.GetConfig<ClientConfig>(true);
			}
			return ClientConfig._cachedConfig;
		}
		/// <summary>
		/// Reads the whole settings record in one fixed sequence. Every read moves the shared
		/// reader forward, so adding, removing or reordering any read here or in a nested Load
		/// shifts every later value. The record opens with 21 unflagged scalars, in the same order
		/// as the field declarations.
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			this.roleLoginStageID = reader.ReadInt32();
			this.roleCreateStageID = reader.ReadInt32();
			this.mainCityStageID = reader.ReadInt32();
			this.lastLevelStageID = reader.ReadInt32();
			this.awardUIVisibleTime = reader.ReadSingle();
			this.defaultPickItemRadius = reader.ReadSingle();
			this.autoPickItemDistance = reader.ReadSingle();
			this.leaveStageCountdown = reader.ReadInt32();
			this.resetSystemHour = reader.ReadInt32();
			this.longPressTimer = reader.ReadSingle();
			this.exchangeTimeout = reader.ReadSingle();
			this.exchangeRejectCDTime = reader.ReadSingle();
			this.waitPartnerTimeout = reader.ReadSingle();
			this.mapworkTeamAttack = reader.ReadSingle();
			this.mapworkTeamArmor = reader.ReadSingle();
			this.mapworkTeamHp = reader.ReadSingle();
			this.playerCullDistance = reader.ReadSingle();
			this.npcCullDistance = reader.ReadSingle();
			this.maxPowerRateXY = reader.ReadSingle();
			this.tridentFriendMaxDay = reader.ReadInt32();
			this.tridentFriendMaxNumber = reader.ReadInt32();
			// A false flag keeps the PlayerAIContainer from the initializer, with empty AF_AI and
			// MR_AI arrays and one default entry in each of the three Int32 lists.
			if (reader.ReadBoolean())
			{
				this.AIContainer = (MetaFactory.Create(10129) as ClientConfig.PlayerAIContainer);
				this.AIContainer.Load(reader);
			}
			// Colors have no per-element flag because Color is a value type. The count is followed
			// directly by that many ReadColor values.
			this.qualityColors = new Color[reader.ReadInt32()];
			for (int i = 0; i < this.qualityColors.Length; i++)
			{
				this.qualityColors[i] = reader.ReadColor();
			}
			this.weaponQualityGFX = new URI[reader.ReadInt32()];
			for (int i = 0; i < this.weaponQualityGFX.Length; i++)
			{
				// URIs are made through MetaFactory with code 10767. A false flag leaves this slot
				// null, not the string.Empty the default array used for index 0.
				if (reader.ReadBoolean())
				{
					this.weaponQualityGFX[i] = (MetaFactory.Create(10767) as URI);
					this.weaponQualityGFX[i].Load(reader);
				}
			}
			this.nonWeaponQualityGFX = new URI[reader.ReadInt32()];
			for (int i = 0; i < this.nonWeaponQualityGFX.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.nonWeaponQualityGFX[i] = (MetaFactory.Create(10767) as URI);
					this.nonWeaponQualityGFX[i].Load(reader);
				}
			}
			// Thirteen optional URIs follow, each with one flag. A false flag keeps the
			// initializer path, including the empty ones for skillDarkMask, mapItemQualityMask and
			// mapItemBack.
			if (reader.ReadBoolean())
			{
				this.petFragMask = (MetaFactory.Create(10767) as URI);
				this.petFragMask.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.petBorder = (MetaFactory.Create(10767) as URI);
				this.petBorder.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.petBorderMask = (MetaFactory.Create(10767) as URI);
				this.petBorderMask.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.borderMask = (MetaFactory.Create(10767) as URI);
				this.borderMask.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.normalMask = (MetaFactory.Create(10767) as URI);
				this.normalMask.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.skillMask = (MetaFactory.Create(10767) as URI);
				this.skillMask.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.skillDarkMask = (MetaFactory.Create(10767) as URI);
				this.skillDarkMask.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.qbMask = (MetaFactory.Create(10767) as URI);
				this.qbMask.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.mapItemQualityMask = (MetaFactory.Create(10767) as URI);
				this.mapItemQualityMask.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.mapItemBack = (MetaFactory.Create(10767) as URI);
				this.mapItemBack.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.mapChallengeLoot = (MetaFactory.Create(10767) as URI);
				this.mapChallengeLoot.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.equipPieceBorder = (MetaFactory.Create(10767) as URI);
				this.equipPieceBorder.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.equipPieceBorderMask = (MetaFactory.Create(10767) as URI);
				this.equipPieceBorderMask.Load(reader);
			}
			// qualityBorder and then mapQBorder use the same count-then-flag layout as the quality
			// effect arrays, so their lengths can differ from the six defaults.
			this.qualityBorder = new URI[reader.ReadInt32()];
			for (int i = 0; i < this.qualityBorder.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.qualityBorder[i] = (MetaFactory.Create(10767) as URI);
					this.qualityBorder[i].Load(reader);
				}
			}
			this.mapQBorder = new URI[reader.ReadInt32()];
			for (int i = 0; i < this.mapQBorder.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.mapQBorder[i] = (MetaFactory.Create(10767) as URI);
					this.mapQBorder[i].Load(reader);
				}
			}
			this.qualityChatPrefix = new LocaleText[reader.ReadInt32()];
			for (int i = 0; i < this.qualityChatPrefix.Length; i++)
			{
				this.qualityChatPrefix[i].text = reader.ReadString();
			}
			// loadingTexture has no default entries. Slots whose flag is false end up null.
			this.loadingTexture = new URI[reader.ReadInt32()];
			for (int i = 0; i < this.loadingTexture.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.loadingTexture[i] = (MetaFactory.Create(10767) as URI);
					this.loadingTexture[i].Load(reader);
				}
			}
			// Each present element is a LootModelOffset, whose own Load reads a path and then two
			// flagged Offsets from this same reader.
			this.lootModelOffsetConfigs = new ClientConfig.LootModelOffset[reader.ReadInt32()];
			for (int i = 0; i < this.lootModelOffsetConfigs.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.lootModelOffsetConfigs[i] = (MetaFactory.Create(10125) as ClientConfig.LootModelOffset);
					this.lootModelOffsetConfigs[i].Load(reader);
				}
			}
			// Three optional gold model URIs in fixed order. A false flag keeps the default path.
			if (reader.ReadBoolean())
			{
				this.goldModelStiver = (MetaFactory.Create(10767) as URI);
				this.goldModelStiver.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.goldModelMidding = (MetaFactory.Create(10767) as URI);
				this.goldModelMidding.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.goldModelLots = (MetaFactory.Create(10767) as URI);
				this.goldModelLots.Load(reader);
			}
			// No presence flag here: a string is read for goldText and then for lvText, and each
			// sets only the text member.
			this.goldText.text = reader.ReadString();

			this.lvText.text = reader.ReadString();

			// Each present GoldHeapConfig reads its own nested Ranges and weight list before the
			// next element's flag is read.
			this.goldheapConfig = new ClientConfig.GoldHeapConfig[reader.ReadInt32()];
			for (int i = 0; i < this.goldheapConfig.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.goldheapConfig[i] = (MetaFactory.Create(10123) as ClientConfig.GoldHeapConfig);
					this.goldheapConfig[i].Load(reader);
				}
			}
			// From here to the audio configs, every object is optional and read in declaration
			// order. A false flag keeps the initializer instance.
			if (reader.ReadBoolean())
			{
				this.healthGlobeModel = (MetaFactory.Create(10767) as URI);
				this.healthGlobeModel.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.droppedItemMotion = (MetaFactory.Create(10119) as ClientConfig.DroppedItemMotion);
				this.droppedItemMotion.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.VirtualController = (MetaFactory.Create(10136) as ClientConfig.VirtualControllerConfig);
				this.VirtualController.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.potion = (MetaFactory.Create(10131) as ClientConfig.PotionConfig);
				this.potion.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.actionPoint = (MetaFactory.Create(10115) as ClientConfig.ActionPointConfig);
				this.actionPoint.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.resurrection = (MetaFactory.Create(10133) as ClientConfig.ResurrectionConfig);
				this.resurrection.Load(reader);
			}
			// Seven IconConfig fields in a row, each behind its own flag. Two strings are read for
			// each one that is present.
			if (reader.ReadBoolean())
			{
				this.expIcon = (MetaFactory.Create(10124) as ClientConfig.IconConfig);
				this.expIcon.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.goldIcon = (MetaFactory.Create(10124) as ClientConfig.IconConfig);
				this.goldIcon.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.diamondIcon = (MetaFactory.Create(10124) as ClientConfig.IconConfig);
				this.diamondIcon.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.arenaBadgeIcon = (MetaFactory.Create(10124) as ClientConfig.IconConfig);
				this.arenaBadgeIcon.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.guildHonorIcon = (MetaFactory.Create(10124) as ClientConfig.IconConfig);
				this.guildHonorIcon.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.shelfPiecesIcon = (MetaFactory.Create(10124) as ClientConfig.IconConfig);
				this.shelfPiecesIcon.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.actionPointIcon = (MetaFactory.Create(10124) as ClientConfig.IconConfig);
				this.actionPointIcon.Load(reader);
			}
			// Counted array with a flag per element. Each present element reads two Int32 values.
			this.skillSubsidiaryServitor = new ClientConfig.SkillSubsidiaryServitor[reader.ReadInt32()];
			for (int i = 0; i < this.skillSubsidiaryServitor.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.skillSubsidiaryServitor[i] = (MetaFactory.Create(10135) as ClientConfig.SkillSubsidiaryServitor);
					this.skillSubsidiaryServitor[i].Load(reader);
				}
			}
			if (reader.ReadBoolean())
			{
				this.passiveSFXEvents = (MetaFactory.Create(10128) as ClientConfig.PassiveEffectSFXEventConfig);
				this.passiveSFXEvents.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.reviveSkill = (MetaFactory.Create(10130) as ClientConfig.PlayerReviveCastSkill);
				this.reviveSkill.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.overloadConfig = (MetaFactory.Create(10120) as ClientConfig.EngineerOverloadConfig);
				this.overloadConfig.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.gameAudioDistConfig = (MetaFactory.Create(10122) as ClientConfig.GameAudioDistConfig);
				this.gameAudioDistConfig.Load(reader);
			}
			// The two CareerAudioConfig fields are separate instances with separate flags, so
			// loading one does not change the other.
			if (reader.ReadBoolean())
			{
				this.stageSuccessAudioConfig = (MetaFactory.Create(10118) as ClientConfig.CareerAudioConfig);
				this.stageSuccessAudioConfig.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.stageLoadedAudioConfig = (MetaFactory.Create(10118) as ClientConfig.CareerAudioConfig);
				this.stageLoadedAudioConfig.Load(reader);
			}
			// Eight unflagged values: two Int32, one Single, then five strings for the drop
			// effects and bone name.
			this.slavePetCombineSkillID = reader.ReadInt32();
			this.wingsOfAngelSpellID = reader.ReadInt32();
			this.categorizedSelectCd = reader.ReadSingle();
			this.dropGoldGFX = reader.ReadString();
			this.dropAPStartGFX = reader.ReadString();
			this.dropAPFlyGFX = reader.ReadString();
			this.dropAPEndGFX = reader.ReadString();
			this.dropBoneName = reader.ReadString();
			if (reader.ReadBoolean())
			{
				this.wings = (MetaFactory.Create(10137) as ClientConfig.WingsModelConfig);
				this.wings.Load(reader);
			}
			// campIndicators starts empty. Present elements read campType and then their own
			// flagged ModelInfo.
			this.campIndicators = new ClientConfig.CampIndicatorModelConfig[reader.ReadInt32()];
			for (int i = 0; i < this.campIndicators.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.campIndicators[i] = (MetaFactory.Create(10117) as ClientConfig.CampIndicatorModelConfig);
					this.campIndicators[i].Load(reader);
				}
			}
			// The two format strings are read unconditionally, after campIndicators.
			this.cdkeyFormat1 = reader.ReadString();
			this.cdkeyFormat2 = reader.ReadString();
			// A value, not a presence flag: this boolean is stored directly, and no object body
			// follows it.
			this.cdkeyOpen = reader.ReadBoolean();
			this.autoFightSpeed = reader.ReadSingle();
			if (reader.ReadBoolean())
			{
				this.lineFriendDefaultIcon = (MetaFactory.Create(10767) as URI);
				this.lineFriendDefaultIcon.Load(reader);
			}
			// The optional Range uses type code 10132, the same as GoldHeapConfig's ranges. When
			// absent, the zero min and max from the initializer stay.
			if (reader.ReadBoolean())
			{
				this.cannotSkipGuideLevel = (MetaFactory.Create(10132) as ClientConfig.Range);
				this.cannotSkipGuideLevel.Load(reader);
			}
			// The last read of the record. A value appended to the stream needs its read placed
			// after this line.
			this.minSkillSubCasterPhysicsRadius = reader.ReadSingle();
		}
		/// <summary>
		/// The nested classes' codes are the same numbers their owners pass to MetaFactory.Create,
		/// and none of them equals this root code.
		/// </summary>
		public override ushort GetMetadataType()
		{
			return 10114;
		}
	}
}
