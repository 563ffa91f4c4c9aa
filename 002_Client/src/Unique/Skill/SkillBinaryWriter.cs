/*
 * Serializes a SkillDatabase into a flat, little-endian binary stream: a count of active skills
 * followed by each skill record, then a count of passive skills followed by each passive record.
 * Each skill or passive record ends with a count and a list of effect records written by
 * ExportEffectData. ExportEffectData writes a common header and then a payload chosen by the
 * effect type, calling itself again for effects that contain other effects. Nothing in the stream
 * names or sizes a field, so a reader has to consume values in exactly the order written here, and
 * adding, removing or reordering any Write call changes the format. Effect lists are sorted in
 * place before they are written.
 */
using System;
using System.IO; 

namespace Unique.Skill
{
	/// <summary>
	/// Holds no state of its own. The Export methods write straight to the writer they are given.
	/// ExportSkillDatabase is the only one that creates and disposes its own writer.
	/// </summary>
	public static class SkillBinaryWriter
	{
		/// <summary>
		/// Wraps the stream in a little-endian OctetsWriter and disposes that writer when done. The
		/// stream must be positioned where the database should start. Example: a database with 3
		/// skills and 1 passive skill produces the int 3, three skill records, the int 1 and one
		/// passive record. With both lists empty the output is just two zero counts.
		/// </summary>
		public static void ExportSkillDatabase(Stream stream, SkillDatabase database)
		{
			// The writer is passed below where a BinaryWriter is expected, so the same Export
			// methods serve this writer and any other BinaryWriter.
			using (Unique.IO.OctetsWriter writer = new Unique.IO.OctetsWriter(stream, Unique.IO.OctetsMode.LittleEndian))
			{
				// Each count comes before its records so a reader knows how many to read. Writing
				// skills first and passives second is part of the format.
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
		/// Writes one active skill: its scalar settings in a fixed order, then its effects. The
		/// blank-line groups only mirror the field groups in SkillData; the stream itself has no
		/// separators.
		/// </summary>
		public static void ExportSkillData(BinaryWriter writer, SkillData skill)
		{
			writer.Write(skill.ID);
			writer.Write(skill.Name);
			// Type is an enum property over a stored int. Casting back to int writes the raw
			// number, including values that are not defined members.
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

			// Sorting first makes the written order depend only on EffectData.Compare, not on how
			// the list was built, and it reorders the skill's own list as a side effect.
			// editorMode is false here, so effect records in the skill database never carry
			// EditorName.
			skill.SortEffectData();
			writer.Write(skill.EffectData.Count);
			foreach (EffectData data in skill.EffectData)
			{
				ExportEffectData(writer, data, false);
			}
		}

		/// <summary>
		/// Writes one passive skill in the same shape as ExportSkillData: fixed scalar fields, then
		/// sorted effects, again without editor names.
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
		/// Writes one effect record: the type as an int, EditorName only when editorMode is true,
		/// the fields every effect has, and then a payload whose layout depends on EffectType.
		/// Every nested call receives the same editorMode, so one effect tree uses a single layout.
		/// Nothing in the stream records which mode was used, so the reader must already know it.
		/// </summary>
		public static void ExportEffectData(BinaryWriter writer, EffectData data, bool editorMode = false)
		{
			// The type is written first because it decides which payload follows, and a reader
			// needs it before it can know the rest of the layout.
			writer.Write((int)data.EffectType);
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

			// Each case casts data to the subclass for its type, so the EffectType value has to
			// match the object's actual class.
			switch (data.EffectType)
			{
				case EffectType.Resistance:
					{
						ResistanceEffectData resistanceData = data as ResistanceEffectData;
						// A type-list payload is its count followed by each entry cast to int. An
						// empty list writes just 0.
						writer.Write(resistanceData.EffectTypes.Count);
						foreach (EffectType type in resistanceData.EffectTypes)
						{
							writer.Write((int)type);
						}
						break;
					}
				case EffectType.Disperse:
					{
						DisperseEffectData disperseData = data as DisperseEffectData;
						writer.Write(disperseData.EffectTypes.Count);
						foreach (EffectType type in disperseData.EffectTypes)
						{
							writer.Write((int)type);
						}
						break;
					}
				case EffectType.Damage:
					{
						DamageEffectData damageData = data as DamageEffectData;
						writer.Write(damageData.Rate);
						writer.Write(damageData.LevelRate);
						writer.Write(damageData.Additional);
						writer.Write(damageData.LevelAdditional);
						writer.Write(damageData.CriticalGFX);
						writer.Write(damageData.CriticalSFX);
						break;
					}
				case EffectType.ReduceHealthPoint:
					{
						ReduceHealthPointEffectData reduceHealthPointData = data as ReduceHealthPointEffectData;
						writer.Write(reduceHealthPointData.Absolute);
						writer.Write(reduceHealthPointData.Value);
						writer.Write(reduceHealthPointData.MinAbsolute);
						writer.Write(reduceHealthPointData.MinValue);
						break;
					}
				case EffectType.ChangeHealthPoint:
					{
						ChangeHealthPointEffectData changeHealthPointData = data as ChangeHealthPointEffectData;
						writer.Write(changeHealthPointData.Absolute);
						writer.Write(changeHealthPointData.RelativeCurrent);
						writer.Write(changeHealthPointData.Value);
						break;
					}
				case EffectType.ChangeMagicPoint:
					{
						ChangeMagicPointEffectData changeMagicPointData = data as ChangeMagicPointEffectData;
						writer.Write(changeMagicPointData.Absolute);
						writer.Write(changeMagicPointData.RelativeCurrent);
						writer.Write(changeMagicPointData.Value);
						break;
					}
				case EffectType.SetPose:
					{
						SetPoseEffectData setPoseData = data as SetPoseEffectData;
						writer.Write((int)setPoseData.Value);
						break;
					}
				case EffectType.ForceMove:
					{
						ForceMoveEffectData forceMoveData = data as ForceMoveEffectData;
						writer.Write(forceMoveData.Distance);
						break;
					}
				case EffectType.ForceAction:
					{
						ForceActionEffectData forceActionData = data as ForceActionEffectData;
						writer.Write(forceActionData.Action);
						break;
					}
				// Root has no payload, so its record ends with the common fields.
				case EffectType.Root:
					{
						break;
					}
				case EffectType.ForceStun:
					{
						ForceStunEffectData forceStunData = data as ForceStunEffectData;
						writer.Write(forceStunData.Action);
						break;
					}
				case EffectType.EnhancementAttribute:
					{
						EnhancementAttributeEffectData enhancementAttributeData = data as EnhancementAttributeEffectData;
						writer.Write(enhancementAttributeData.Key);
						writer.Write(enhancementAttributeData.Absolute);
						writer.Write(enhancementAttributeData.Value);
						writer.Write(enhancementAttributeData.LevelValue);
						break;
					}
				case EffectType.AilmentAttribute:
					{
						AilmentAttributeEffectData ailmentAttributeData = data as AilmentAttributeEffectData;
						writer.Write(ailmentAttributeData.Key);
						writer.Write(ailmentAttributeData.Absolute);
						writer.Write(ailmentAttributeData.Value);
						writer.Write(ailmentAttributeData.LevelValue);
						break;
					}
				case EffectType.DisperseEnhancement:
					{
						DisperseEnhancementEffectData disperseEnhancementData = data as DisperseEnhancementEffectData;
						writer.Write(disperseEnhancementData.Key);
						break;
					}
				case EffectType.DisperseAilment:
					{
						DisperseAilmentEffectData disperseAilmentData = data as DisperseAilmentEffectData;
						writer.Write(disperseAilmentData.Key);
						break;
					}
				case EffectType.Mark:
					{
						MarkEffectData markData = data as MarkEffectData;
						writer.Write(markData.Key);
						break;
					}
				case EffectType.ChangeMoveSpeed:
					{
						ChangeMoveSpeedEffectData changeMoveSpeedData = data as ChangeMoveSpeedEffectData;
						writer.Write(changeMoveSpeedData.Value);
						break;
					}
				case EffectType.Blood:
					{
						BloodEffectData bloodData = data as BloodEffectData;
						writer.Write(bloodData.Rate);
						writer.Write(bloodData.LevelRate);
						writer.Write(bloodData.Additional);
						writer.Write(bloodData.LevelAdditional);
						break;
					}
				case EffectType.ChargeDamage:
					{
						ChargeDamageEffectData chargeDamageData = data as ChargeDamageEffectData;
						writer.Write(chargeDamageData.Rate);
						writer.Write(chargeDamageData.LevelRate);
						writer.Write(chargeDamageData.Additional);
						writer.Write(chargeDamageData.LevelAdditional);
						writer.Write(chargeDamageData.CriticalGFX);
						writer.Write(chargeDamageData.CriticalSFX);
						break;
					}
				// SubCaster and BuffSubCaster share one layout, written after the switch at the
				// SubCaster label. Both have to be SubCasterEffectData objects.
				case EffectType.SubCaster: goto SubCaster;
				case EffectType.Passive:
					{
						PassiveEffectData passiveData = data as PassiveEffectData;
						writer.Write(passiveData.PassiveSkillID);
						writer.Write(passiveData.CanDisperse);
						break;
					}
				case EffectType.ChargeSubCaster:
					{
						// Writes the two charge arguments, then a complete nested effect record
						// for SubCasterData, header included, through a recursive call.
						ChargeSubCasterEffectData chargeSubCasterData = data as ChargeSubCasterEffectData;
						writer.Write(chargeSubCasterData.MinChargeArg);
						writer.Write(chargeSubCasterData.MaxChargeArg);
						ExportEffectData(writer, chargeSubCasterData.SubCasterData, editorMode);
						break;
					}
				case EffectType.Summon:
					{
						SummonEffectData summonData = data as SummonEffectData;
						writer.Write(summonData.NPCID);
						writer.Write(summonData.AbsoluteSpace);
						// Vectors are written component by component as x, y, z, with no marker
						// between them.
						writer.Write(summonData.Position.x);
						writer.Write(summonData.Position.y);
						writer.Write(summonData.Position.z);
						writer.Write(summonData.Direction.x);
						writer.Write(summonData.Direction.y);
						writer.Write(summonData.Direction.z);
						break;
					}
				case EffectType.Taunt:
					{
						// Taunt has no payload beyond the common fields.
						break;
					}
				case EffectType.SkillInvisible:
					{
						SkillInvisibleEffectData skillInvisibleData = data as SkillInvisibleEffectData;
						writer.Write(skillInvisibleData.Duration);
						break;
					}
				case EffectType.SelfTransformation:
					{
						SelfTransformationEffectData selfTransformationData = data as SelfTransformationEffectData;
						writer.Write(selfTransformationData.ModelPath);
						writer.Write(selfTransformationData.StopTransSkill);
						writer.Write(selfTransformationData.Attack1);
						writer.Write(selfTransformationData.Attack2);
						writer.Write(selfTransformationData.Attack3);
						writer.Write(selfTransformationData.Attack4);
						writer.Write(selfTransformationData.Skill1);
						writer.Write(selfTransformationData.Skill2);
						writer.Write(selfTransformationData.Skill3);
						writer.Write(selfTransformationData.PassiveSkill1);
						writer.Write(selfTransformationData.PassiveSkill2);
						writer.Write(selfTransformationData.PassiveSkill3);
						writer.Write(selfTransformationData.IgnoreOtherPassiveSkill);
						writer.Write(selfTransformationData.KeepWeapon);
						break;
					}
				case EffectType.TriggerHealthPoint:
					{
						TriggerHealthPointEffectData triggerHealthPointData = data as TriggerHealthPointEffectData;
						writer.Write(triggerHealthPointData.Value);
						break;
					}
				case EffectType.TriggerMagicPoint:
					{
						TriggerMagicPointEffectData triggerMagicPointData = data as TriggerMagicPointEffectData;
						writer.Write(triggerMagicPointData.Value);
						break;
					}
				case EffectType.BuffSubCaster: goto SubCaster;
				case EffectType.CameraDamping:
					{
						CameraDampingEffectData cameraDampingData = data as CameraDampingEffectData;
						writer.Write(cameraDampingData.Factor);
						writer.Write(cameraDampingData.Amplitude);
						writer.Write(cameraDampingData.Frequency);
						writer.Write(cameraDampingData.Direction.x);
						writer.Write(cameraDampingData.Direction.y);
						writer.Write(cameraDampingData.Direction.z);
						break;
					}
				case EffectType.PlayTouchSense:
					{
						PlayTouchSenseEffectData playTouchSenseData = data as PlayTouchSenseEffectData;
						writer.Write(playTouchSenseData.TouchSenseID);
						break;
					}
				case EffectType.LoopDamage:
					{
						// Writes the same six fields as Damage, in the same order, followed by the
						// loop count range.
						LoopDamageEffectData loopDamageData = data as LoopDamageEffectData;
						writer.Write(loopDamageData.Rate);
						writer.Write(loopDamageData.LevelRate);
						writer.Write(loopDamageData.Additional);
						writer.Write(loopDamageData.LevelAdditional);
						writer.Write(loopDamageData.CriticalGFX);
						writer.Write(loopDamageData.CriticalSFX);
						writer.Write(loopDamageData.MinLoopCount);
						writer.Write(loopDamageData.MaxLoopCount);
						break;
					}
				case EffectType.LoopSubCaster:
					{
						// Uses the same nesting scheme as ChargeSubCaster, with loop counts in
						// place of charge arguments.
						LoopSubCasterEffectData loopSubCasterData = data as LoopSubCasterEffectData;
						writer.Write(loopSubCasterData.MinLoopCount);
						writer.Write(loopSubCasterData.MaxLoopCount);
						ExportEffectData(writer, loopSubCasterData.SubCasterData, editorMode);
						break;
					}
				// Any other type jumps to Error. The common fields are already in the stream at
				// this point, and no payload follows them.
				default: goto Error;
			}
			// Returning here keeps the cases that break out of the switch from running into the
			// labelled blocks below.
			return;

		// Sub-caster payload: placement, spawn and flight settings, the tick and final area
		// shapes, then two effect lists. Each list is a count followed by full effect records
		// written recursively, so sub-casters can nest inside each other's lists.
		SubCaster:
			{
				SubCasterEffectData subCasterData = data as SubCasterEffectData;
				writer.Write(subCasterData.Position.x);
				writer.Write(subCasterData.Position.y);
				writer.Write(subCasterData.Position.z);
				writer.Write(subCasterData.Direction.x);
				writer.Write(subCasterData.Direction.y);
				writer.Write(subCasterData.Direction.z);
				writer.Write(subCasterData.Scale);
				writer.Write(subCasterData.AngleRange);
				writer.Write(subCasterData.RandomAngle);
				writer.Write(subCasterData.RandomEffectiveTime);
				writer.Write(subCasterData.Count);
				writer.Write(subCasterData.RequirePassiveSkill);
				writer.Write(subCasterData.ExceptRequire);
				writer.Write(subCasterData.RequireReceiverSkill);
				writer.Write(subCasterData.OnGround);
				writer.Write(subCasterData.CastWhenDisapper);
				writer.Write(subCasterData.DetectScene);
				writer.Write(subCasterData.DetectCollisions);
				writer.Write(subCasterData.PhysicsRadius);
				writer.Write((int)subCasterData.TrailType);
				writer.Write(subCasterData.FlySpeed);
				writer.Write(subCasterData.FlyRadius);
				writer.Write(subCasterData.FlyArgA);
				writer.Write(subCasterData.FlyArgB);
				writer.Write(subCasterData.NoAutoRotate);
				writer.Write((int)subCasterData.TickAreaType);
				writer.Write(subCasterData.TickAreaHeight);
				writer.Write(subCasterData.TickAreaRadius);
				writer.Write(subCasterData.TickAreaRange);
				writer.Write((int)subCasterData.FinalAreaType);
				writer.Write(subCasterData.FinalAreaHeight);
				writer.Write(subCasterData.FinalAreaRadius);
				writer.Write(subCasterData.FinalAreaRange);

				// Sorting before counting keeps the written order deterministic, as it does for
				// skills. The tick list is written before the final list, and a reader must follow
				// that order.
				subCasterData.SortEffectData();
				writer.Write(subCasterData.TickEffectData.Count);
				foreach (EffectData tickEffect in subCasterData.TickEffectData)
				{
					ExportEffectData(writer, tickEffect, editorMode);
				}
				writer.Write(subCasterData.FinalEffectData.Count);
				foreach (EffectData finalEffect in subCasterData.FinalEffectData)
				{
					ExportEffectData(writer, finalEffect, editorMode);
				}
			}
			// Without this return, control would fall into the Error label and log a message for a
			// sub-caster that was written normally.
			return;

		// Only logs to standard error and throws nothing, so the export continues with the next
		// record.
		Error:
			Console.Error.WriteLine("Unknow effect type {0}.", data.EffectType);
		}
	}
}
