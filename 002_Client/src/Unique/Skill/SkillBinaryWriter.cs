using System;
using System.IO; 

namespace Unique.Skill
{
	/// <summary>
	/// Serializes skill databases into a positional binary layout with no field tags, so a reader
	/// must consume fields in exactly this order and any change here needs a matching change on the
	/// read side.
	/// </summary>
	public static class SkillBinaryWriter
	{
		/// <summary>
		/// Layout is a count of skills, each skill record, then a count of passive skills and each
		/// passive record; the writer is little-endian and disposed at the end, which may also
		/// close the stream.
		/// </summary>
		public static void ExportSkillDatabase(Stream stream, SkillDatabase database)
		{
			using (Unique.IO.OctetsWriter writer = new Unique.IO.OctetsWriter(stream, Unique.IO.OctetsMode.LittleEndian))
			{
				writer.Write(database.SkillData.Count);
				foreach (SkillData data in database.SkillData)
				{
					ExportSkillData(writer, data);
				}
				writer.Write(database.PassiveSkillData.Count);
				foreach (PassiveSkillData data in database.PassiveSkillData)
				{
					ExportPassiveSkillData(writer, data);
				}
			}
		}

		/// <summary>
		/// Field order here is the file format; inserting, removing or reordering a write shifts
		/// every later field for the reader.
		/// </summary>
		public static void ExportSkillData(BinaryWriter writer, SkillData skill)
		{
			writer.Write(skill.ID);
			writer.Write(skill.Name);
			// Enum-backed fields are stored as their int value, so renumbering an enum changes
			// what existing files decode to.
			writer.Write((int)skill.Type);
			writer.Write(skill.Cost);

			writer.Write(skill.ActionName);
			writer.Write(skill.HideModel);
			writer.Write(skill.HideModelStartTime);
			writer.Write(skill.HideModelTotalTime);
			writer.Write(skill.HideWeapon);

			writer.Write((int)skill.TargetType);
			writer.Write(skill.EffectiveTime);
			writer.Write(skill.InterruptTime);
			writer.Write(skill.CoolTime);
			writer.Write(skill.Loop);
			writer.Write(skill.NeedStopSFX);
			writer.Write(skill.UseAttackSpeed);

			writer.Write(skill.ChargeTime);
			writer.Write(skill.MinChargeTime);
			writer.Write(skill.ChargeMove);
			writer.Write(skill.ChargeMoveSpeed);
			writer.Write(skill.ChargeRotate);
			writer.Write(skill.ChargeRotateDelay);
			writer.Write(skill.PreCharge);
			writer.Write(skill.FullChargeAutoCast);
			writer.Write(skill.ChargeActionName);
			writer.Write(skill.ChargeGFXPath);
			writer.Write(skill.ChargeSFXEvent);
			writer.Write(skill.UseChargeRadius);
			writer.Write(skill.UseChargeAutoMoveSpeed);

			writer.Write((int)skill.AreaType);
			writer.Write(skill.AreaHeight);
			writer.Write(skill.AreaRadius);
			writer.Write(skill.AreaRange);
			writer.Write(skill.DetectCollisions);
			writer.Write(skill.AutoMove);
			writer.Write(skill.AutoMoveSpeed);
			writer.Write(skill.AutoMoveStartTime);
			writer.Write(skill.AutoMoveTotalTime);
			writer.Write(skill.AutoRotate);
			writer.Write(skill.SearchTargetRadius);
			writer.Write(skill.SearchTargetRange);
			writer.Write(skill.ManuallyMove);
			writer.Write(skill.ManuallyMoveUseSelfSpeed);
			writer.Write(skill.ManuallyMoveSpeed);
			writer.Write(skill.ManuallyRotate);
			writer.Write(skill.ManuallyRotateDelay);

			// Sorting before writing makes the effect order deterministic; this mutates the
			// caller's list as a side effect.
			skill.SortEffectData();
			writer.Write(skill.EffectData.Count);
			foreach (EffectData data in skill.EffectData)
			{
				// Editor-only names are never written for top-level effects here, so the output
				// matches the runtime layout.
				ExportEffectData(writer, data, false);
			}
		}

		/// <summary>
		/// Passive skill record: id, name, trigger timing, chance, cooldowns, target type and
		/// condition, then its sorted effects.
		/// </summary>
		public static void ExportPassiveSkillData(BinaryWriter writer, PassiveSkillData skill)
		{
			writer.Write(skill.ID);
			writer.Write(skill.Name);
			writer.Write((int)skill.TriggerTiming);
			writer.Write(skill.Chance);
			writer.Write(skill.CoolTime);
			writer.Write(skill.CrossFrameCD);
			writer.Write((int)skill.TargetType);
			writer.Write(skill.Condition);

			skill.SortEffectData();
			writer.Write(skill.EffectData.Count);
			foreach (EffectData data in skill.EffectData)
			{
				ExportEffectData(writer, data, false);
			}
		}

		/// <summary>
		/// Writes the common effect header and then a type-specific tail selected by EffectType;
		/// the reader must use the same type tag to know how many bytes follow.
		/// </summary>
		public static void ExportEffectData(BinaryWriter writer, EffectData data, bool editorMode = false)
		{
			writer.Write((int)data.EffectType);
			// The editor name is written only in editor mode, so editor and runtime files differ
			// in layout and must be read with the matching mode.
			if (editorMode)
			{
				writer.Write(data.EditorName);
			}
			writer.Write(data.Chance);
			writer.Write(data.StartTime);
			writer.Write(data.EffectiveTime);
			writer.Write(data.IntervalTime);
			writer.Write((int)data.TargetType);
			writer.Write(data.GFXPath);
			writer.Write(data.GFXTime);
			writer.Write(data.GFXTimeToDisapper);
			writer.Write(data.GFXAttachBone);
			writer.Write(data.SFXEvent);

			// Each case casts to the subclass matching the tag; if the object's class does not
			// match its EffectType, the cast yields null and the write throws.
			switch (data.EffectType)
			{
				case EffectType.Resistance:
					{
						ResistanceEffectData data2 = data as ResistanceEffectData;
						writer.Write(data2.EffectTypes.Count);
						foreach (EffectType type in data2.EffectTypes)
						{
							writer.Write((int)type);
						}
						break;
					}
				case EffectType.Disperse:
					{
						DisperseEffectData data2 = data as DisperseEffectData;
						writer.Write(data2.EffectTypes.Count);
						foreach (EffectType type in data2.EffectTypes)
						{
							writer.Write((int)type);
						}
						break;
					}
				case EffectType.Damage:
					{
						DamageEffectData data2 = data as DamageEffectData;
						writer.Write(data2.Rate);
						writer.Write(data2.LevelRate);
						writer.Write(data2.Additional);
						writer.Write(data2.LevelAdditional);
						writer.Write(data2.CriticalGFX);
						writer.Write(data2.CriticalSFX);
						break;
					}
				case EffectType.ReduceHealthPoint:
					{
						ReduceHealthPointEffectData data2 = data as ReduceHealthPointEffectData;
						writer.Write(data2.Absolute);
						writer.Write(data2.Value);
						writer.Write(data2.MinAbsolute);
						writer.Write(data2.MinValue);
						break;
					}
				case EffectType.ChangeHealthPoint:
					{
						ChangeHealthPointEffectData data2 = data as ChangeHealthPointEffectData;
						writer.Write(data2.Absolute);
						writer.Write(data2.RelativeCurrent);
						writer.Write(data2.Value);
						break;
					}
				case EffectType.ChangeMagicPoint:
					{
						ChangeMagicPointEffectData data2 = data as ChangeMagicPointEffectData;
						writer.Write(data2.Absolute);
						writer.Write(data2.RelativeCurrent);
						writer.Write(data2.Value);
						break;
					}
				case EffectType.SetPose:
					{
						SetPoseEffectData data2 = data as SetPoseEffectData;
						writer.Write((int)data2.Value);
						break;
					}
				case EffectType.ForceMove:
					{
						ForceMoveEffectData data2 = data as ForceMoveEffectData;
						writer.Write(data2.Distance);
						break;
					}
				case EffectType.ForceAction:
					{
						ForceActionEffectData data2 = data as ForceActionEffectData;
						writer.Write(data2.Action);
						break;
					}
				// Root carries no extra fields beyond the common header.
				case EffectType.Root:
					{
						break;
					}
				case EffectType.ForceStun:
					{
						ForceStunEffectData data2 = data as ForceStunEffectData;
						writer.Write(data2.Action);
						break;
					}
				case EffectType.EnhancementAttribute:
					{
						EnhancementAttributeEffectData data2 = data as EnhancementAttributeEffectData;
						writer.Write(data2.Key);
						writer.Write(data2.Absolute);
						writer.Write(data2.Value);
						writer.Write(data2.LevelValue);
						break;
					}
				case EffectType.AilmentAttribute:
					{
						AilmentAttributeEffectData data2 = data as AilmentAttributeEffectData;
						writer.Write(data2.Key);
						writer.Write(data2.Absolute);
						writer.Write(data2.Value);
						writer.Write(data2.LevelValue);
						break;
					}
				case EffectType.DisperseEnhancement:
					{
						DisperseEnhancementEffectData data2 = data as DisperseEnhancementEffectData;
						writer.Write(data2.Key);
						break;
					}
				case EffectType.DisperseAilment:
					{
						DisperseAilmentEffectData data2 = data as DisperseAilmentEffectData;
						writer.Write(data2.Key);
						break;
					}
				case EffectType.Mark:
					{
						MarkEffectData data2 = data as MarkEffectData;
						writer.Write(data2.Key);
						break;
					}
				case EffectType.ChangeMoveSpeed:
					{
						ChangeMoveSpeedEffectData data2 = data as ChangeMoveSpeedEffectData;
						writer.Write(data2.Value);
						break;
					}
				case EffectType.Blood:
					{
						BloodEffectData data2 = data as BloodEffectData;
						writer.Write(data2.Rate);
						writer.Write(data2.LevelRate);
						writer.Write(data2.Additional);
						writer.Write(data2.LevelAdditional);
						break;
					}
				case EffectType.ChargeDamage:
					{
						ChargeDamageEffectData data2 = data as ChargeDamageEffectData;
						writer.Write(data2.Rate);
						writer.Write(data2.LevelRate);
						writer.Write(data2.Additional);
						writer.Write(data2.LevelAdditional);
						writer.Write(data2.CriticalGFX);
						writer.Write(data2.CriticalSFX);
						break;
					}
				// SubCaster shares its layout with BuffSubCaster through the SubCaster label
				// below.
				case EffectType.SubCaster: goto SubCaster;
				case EffectType.Passive:
					{
						PassiveEffectData data2 = data as PassiveEffectData;
						writer.Write(data2.PassiveSkillID);
						writer.Write(data2.CanDisperse);
						break;
					}
				case EffectType.ChargeSubCaster:
					{
						ChargeSubCasterEffectData data2 = data as ChargeSubCasterEffectData;
						writer.Write(data2.MinChargeArg);
						writer.Write(data2.MaxChargeArg);
						// Nested sub-caster data is written recursively with the same editor mode,
						// so nesting depth is bounded only by the data.
						ExportEffectData(writer, data2.SubCasterData, editorMode);
						break;
					}
				case EffectType.Summon:
					{
						SummonEffectData data2 = data as SummonEffectData;
						writer.Write(data2.NPCID);
						writer.Write(data2.AbsoluteSpace);
						writer.Write(data2.Position.x);
						writer.Write(data2.Position.y);
						writer.Write(data2.Position.z);
						writer.Write(data2.Direction.x);
						writer.Write(data2.Direction.y);
						writer.Write(data2.Direction.z);
						break;
					}
				// Taunt carries no extra fields beyond the common header.
				case EffectType.Taunt:
					{
						break;
					}
				case EffectType.SkillInvisible:
					{
						SkillInvisibleEffectData data2 = data as SkillInvisibleEffectData;
						writer.Write(data2.Duration);
						break;
					}
				case EffectType.SelfTransformation:
					{
						SelfTransformationEffectData data2 = data as SelfTransformationEffectData;
						writer.Write(data2.ModelPath);
						writer.Write(data2.StopTransSkill);
						writer.Write(data2.Attack1);
						writer.Write(data2.Attack2);
						writer.Write(data2.Attack3);
						writer.Write(data2.Attack4);
						writer.Write(data2.Skill1);
						writer.Write(data2.Skill2);
						writer.Write(data2.Skill3);
						writer.Write(data2.PassiveSkill1);
						writer.Write(data2.PassiveSkill2);
						writer.Write(data2.PassiveSkill3);
						writer.Write(data2.IgnoreOtherPassiveSkill);
						writer.Write(data2.KeepWeapon);
						break;
					}
				case EffectType.TriggerHealthPoint:
					{
						TriggerHealthPointEffectData data2 = data as TriggerHealthPointEffectData;
						writer.Write(data2.Value);
						break;
					}
				case EffectType.TriggerMagicPoint:
					{
						TriggerMagicPointEffectData data2 = data as TriggerMagicPointEffectData;
						writer.Write(data2.Value);
						break;
					}
				// BuffSubCaster is written with the plain SubCaster layout.
				case EffectType.BuffSubCaster: goto SubCaster;
				case EffectType.CameraDamping:
					{
						CameraDampingEffectData data2 = data as CameraDampingEffectData;
						writer.Write(data2.Factor);
						writer.Write(data2.Amplitude);
						writer.Write(data2.Frequency);
						writer.Write(data2.Direction.x);
						writer.Write(data2.Direction.y);
						writer.Write(data2.Direction.z);
						break;
					}
				case EffectType.PlayTouchSense:
					{
						PlayTouchSenseEffectData data2 = data as PlayTouchSenseEffectData;
						writer.Write(data2.TouchSenseID);
						break;
					}
				case EffectType.LoopDamage:
					{
						LoopDamageEffectData data2 = data as LoopDamageEffectData;
						writer.Write(data2.Rate);
						writer.Write(data2.LevelRate);
						writer.Write(data2.Additional);
						writer.Write(data2.LevelAdditional);
						writer.Write(data2.CriticalGFX);
						writer.Write(data2.CriticalSFX);
						writer.Write(data2.MinLoopCount);
						writer.Write(data2.MaxLoopCount);
						break;
					}
				case EffectType.LoopSubCaster:
					{
						LoopSubCasterEffectData data2 = data as LoopSubCasterEffectData;
						writer.Write(data2.MinLoopCount);
						writer.Write(data2.MaxLoopCount);
						ExportEffectData(writer, data2.SubCasterData, editorMode);
						break;
					}
				// Unknown types are only logged; the header has already been written with no tail,
				// so the output will be misaligned for any reader.
				default: goto Error;
			}
			return;

		// Shared tail for SubCaster and BuffSubCaster: placement, flight and area settings, then
		// tick effects and final effects, each with a count prefix.
		SubCaster:
			{
				SubCasterEffectData data2 = data as SubCasterEffectData;
				writer.Write(data2.Position.x);
				writer.Write(data2.Position.y);
				writer.Write(data2.Position.z);
				writer.Write(data2.Direction.x);
				writer.Write(data2.Direction.y);
				writer.Write(data2.Direction.z);
				writer.Write(data2.Scale);
				writer.Write(data2.AngleRange);
				writer.Write(data2.RandomAngle);
				writer.Write(data2.RandomEffectiveTime);
				writer.Write(data2.Count);
				writer.Write(data2.RequirePassiveSkill);
				writer.Write(data2.ExceptRequire);
				writer.Write(data2.RequireReceiverSkill);
				writer.Write(data2.OnGround);
				writer.Write(data2.CastWhenDisapper);
				writer.Write(data2.DetectScene);
				writer.Write(data2.DetectCollisions);
				writer.Write(data2.PhysicsRadius);
				writer.Write((int)data2.TrailType);
				writer.Write(data2.FlySpeed);
				writer.Write(data2.FlyRadius);
				writer.Write(data2.FlyArgA);
				writer.Write(data2.FlyArgB);
				writer.Write(data2.NoAutoRotate);
				writer.Write((int)data2.TickAreaType);
				writer.Write(data2.TickAreaHeight);
				writer.Write(data2.TickAreaRadius);
				writer.Write(data2.TickAreaRange);
				writer.Write((int)data2.FinalAreaType);
				writer.Write(data2.FinalAreaHeight);
				writer.Write(data2.FinalAreaRadius);
				writer.Write(data2.FinalAreaRange);

				// Sorting keeps tick and final effect order deterministic and changes the stored
				// lists in place.
				data2.SortEffectData();
				writer.Write(data2.TickEffectData.Count);
				foreach (EffectData data3 in data2.TickEffectData)
				{
					ExportEffectData(writer, data3, editorMode);
				}
				writer.Write(data2.FinalEffectData.Count);
				foreach (EffectData data3 in data2.FinalEffectData)
				{
					ExportEffectData(writer, data3, editorMode);
				}
			}
			return;

		// Reached only from the default case.
		Error:
			Console.Error.WriteLine("Unknow effect type {0}.", data.EffectType);
		}
	}
}
