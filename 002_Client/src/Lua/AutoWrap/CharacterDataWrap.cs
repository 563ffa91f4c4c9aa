/*
 * Exposes Client.Character.CharacterData to Lua by binding three callable methods and 83 named
 * fields to static callbacks that work directly on the Lua stack. Register builds a method table
 * and a field table of name-to-callback pairs and passes both to LuaManager.RegisterLib under the
 * full class name. Each callback receives the raw Lua state pointer, reads its inputs from
 * numbered stack slots through LuaManager, and returns how many values it pushed back for Lua to
 * collect. Field getters take the instance from slot 1 and push one value. Setters take the
 * instance from slot 1 and the new value from slot 3, convert that value to the property's C# type
 * and assign it. The callbacks share no state beyond the Lua stack and the wrapped object, and Lua
 * reaches them only through the tables Register hands over.
 */
using System;
using Client.Character;
using Client;
using Lua;
using LuaInterface;
//混编warp类
using System.Collections.Generic;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Holds no per-instance state: every member Lua uses is static, and the callbacks become
	/// reachable only after Register has handed them to LuaManager.
	/// </summary>
	public class CharacterDataWrap
	{
		/// <summary>
		/// Empty constructor; nothing in the binding depends on an instance of this class, so
		/// creating one changes nothing.
		/// </summary>
		public CharacterDataWrap()
		{
		}
		
		/// <summary>
		/// Must run with the Lua state pointer before any script touches
		/// Client.Character.CharacterData. It pairs each Lua-visible name with the static callback
		/// that serves it. It then passes both tables, the CLR type and typeof(object) to
		/// RegisterLib in one call. Renaming a string here changes what Lua code must write.
		/// Renaming a callback only changes the C# side, as long as the entry here is updated with
		/// it.
		/// </summary>
		public static void Register(System.IntPtr L)
		{ 
			// The declared length 3 must equal the number of initialisers or C# will not compile
			// the array, so adding a method means raising it. The strings are the names Lua code
			// calls, for example CharacterData.New().
			LuaMethod[] lua_method = new LuaMethod[3]
			{
				new LuaMethod(/*New*/"New", New),
				new LuaMethod(/*GetClassType*/"GetClassType", GetClassType),
				new LuaMethod("SetInheiratePassiveSkillList", SetInheiratePassiveSkillList)
			};
			
			// Each LuaField pairs a Lua-visible name with a getter and a setter; the size 83 must
			// track the entry count exactly. The last five entries register null as their setter,
			// so only a getter is supplied for those names.
			LuaField[] lua_field = new LuaField[83]
			{
				new LuaField("ID", get_ID, set_ID),
				new LuaField("Camp", get_Camp, set_Camp),
				new LuaField("ModelScale", get_ModelScale, set_ModelScale),
				new LuaField(/*HealthPoint*/"HealthPoint", get_HealthPoint, set_HealthPoint),
				new LuaField(/*MagicPoint*/"MagicPoint", get_MagicPoint, set_MagicPoint),
				new LuaField(/*AttackPoint*/"AttackPoint", get_AttackPoint, set_AttackPoint),
				new LuaField(/*ArmorPoint*/"ArmorPoint", get_ArmorPoint, set_ArmorPoint),
				new LuaField(/*CriticalHitChance*/"CriticalHitChance", get_CriticalHitChance, set_CriticalHitChance),
				new LuaField(/*CriticalHitDamage*/"CriticalHitDamage", get_CriticalHitDamage, set_CriticalHitDamage),
				new LuaField(/*BlockChance*/"BlockChance", get_BlockChance, set_BlockChance),
				new LuaField(/*BlockDamage*/"BlockDamage", get_BlockDamage, set_BlockDamage),
				new LuaField("ModelMoveSpeed", get_ModelMoveSpeed, set_ModelMoveSpeed),
				new LuaField("RealMoveSpeed", get_RealMoveSpeed, set_RealMoveSpeed),
				new LuaField("EscapeSpeedRate", get_EscapeSpeedRate, set_EscapeSpeedRate),
				new LuaField(/*AttackSpeed*/"AttackSpeed", get_AttackSpeed, set_AttackSpeed),
				new LuaField(/*SkillCostRate*/"SkillCostRate", get_SkillCostRate, set_SkillCostRate),
				new LuaField(/*SkillCoolSpeed*/"SkillCoolSpeed", get_SkillCoolSpeed, set_SkillCoolSpeed),
				new LuaField(/*RestoreHealth*/"RestoreHealth", get_RestoreHealth, set_RestoreHealth),
				new LuaField(/*RestoreMagic*/"RestoreMagic", get_RestoreMagic, set_RestoreMagic),
				new LuaField(/*AttackRestoreHealth*/"AttackRestoreHealth", get_AttackRestoreHealth, set_AttackRestoreHealth),
				new LuaField(/*AttackRestoreMagic*/"AttackRestoreMagic", get_AttackRestoreMagic, set_AttackRestoreMagic),
				new LuaField(/*AttackRestoreHealthRate*/"AttackRestoreHealthRate", get_AttackRestoreHealthRate, set_AttackRestoreHealthRate),
				new LuaField(/*DamageBonus*/"DamageBonus", get_DamageBonus, set_DamageBonus),
				new LuaField(/*DamageReduction*/"DamageReduction", get_DamageReduction, set_DamageReduction),
				new LuaField(/*TotalDamageBonus*/"TotalDamageBonus", get_TotalDamageBonus, set_TotalDamageBonus),
				new LuaField(/*TotalDamageReduction*/"TotalDamageReduction", get_TotalDamageReduction, set_TotalDamageReduction),
				new LuaField(/*ArmorDamageReduction*/"ArmorDamageReduction", get_ArmorDamageReduction, set_ArmorDamageReduction),
				new LuaField("AttackPointPercent", get_AttackPointPercent, set_AttackPointPercent),
				new LuaField("MaxHealthPointPercent", get_MaxHealthPointPercent, set_MaxHealthPointPercent),
				new LuaField("ArmorPointPercent", get_ArmorPointPercent, set_ArmorPointPercent),
				new LuaField(/*CriticalHitChanceRatingPercent*/"CriticalHitChanceRatingPercent", get_CriticalHitChanceRatingPercent, set_CriticalHitChanceRatingPercent),
				new LuaField(/*CriticalHitDamageRatingPercent*/"CriticalHitDamageRatingPercent", get_CriticalHitDamageRatingPercent, set_CriticalHitDamageRatingPercent),
				new LuaField(/*AttackSpeedRatingPercent*/"AttackSpeedRatingPercent", get_AttackSpeedRatingPercent, set_AttackSpeedRatingPercent),
				new LuaField(/*AttackPointRatingPercent*/"AttackPointRatingPercent", get_AttackPointRatingPercent, set_AttackPointRatingPercent),
				new LuaField(/*CriticalHitChanceRating*/"CriticalHitChanceRating", get_CriticalHitChanceRating, set_CriticalHitChanceRating),
				new LuaField(/*CriticalHitDamageRating*/"CriticalHitDamageRating", get_CriticalHitDamageRating, set_CriticalHitDamageRating),
				new LuaField(/*BlockChanceRating*/"BlockChanceRating", get_BlockChanceRating, set_BlockChanceRating),
				new LuaField(/*BlockDamageRating*/"BlockDamageRating", get_BlockDamageRating, set_BlockDamageRating),
				new LuaField(/*AttackSpeedRating*/"AttackSpeedRating", get_AttackSpeedRating, set_AttackSpeedRating),
				new LuaField(/*SkillCostRateRating*/"SkillCostRateRating", get_SkillCostRateRating, set_SkillCostRateRating),
				new LuaField(/*SkillCoolSpeedRating*/"SkillCoolSpeedRating", get_SkillCoolSpeedRating, set_SkillCoolSpeedRating),
				new LuaField(/*AttackPointRating*/"AttackPointRating", get_AttackPointRating, set_AttackPointRating),
				new LuaField(/*AttackRestoreHealthRating*/"AttackRestoreHealthRating", get_AttackRestoreHealthRating, set_AttackRestoreHealthRating),
				new LuaField("ViewFieldRadius", get_ViewFieldRadius, set_ViewFieldRadius),
				new LuaField("ViewFieldDegree", get_ViewFieldDegree, set_ViewFieldDegree),
				new LuaField("ChaseFiledRadius", get_ChaseFiledRadius, set_ChaseFiledRadius),
				new LuaField("PhysicsRadius", get_PhysicsRadius, set_PhysicsRadius),
				new LuaField(/*MainElement*/"MainElement", get_MainElement, set_MainElement),
				new LuaField(/*IceElement*/"IceElement", get_IceElement, set_IceElement),
				new LuaField(/*FireElement*/"FireElement", get_FireElement, set_FireElement),
				new LuaField(/*ThunderElement*/"ThunderElement", get_ThunderElement, set_ThunderElement),
				new LuaField(/*WeaponAttackPoint*/"WeaponAttackPoint", get_WeaponAttackPoint, set_WeaponAttackPoint),
				new LuaField("PoseIndex", get_PoseIndex, set_PoseIndex),
				new LuaField("StatusEffect", get_StatusEffect, set_StatusEffect),
				new LuaField(/*EffectResistances*/"EffectResistances", get_EffectResistances, set_EffectResistances),
				new LuaField("MarkStatus", get_MarkStatus, set_MarkStatus),
				new LuaField(/*IdleTime*/"IdleTime", get_IdleTime, set_IdleTime),
				new LuaField("PetCombineSkillId", get_PetCombineSkillId, set_PetCombineSkillId),
				new LuaField("PetCombineSkillLevel", get_PetCombineSkillLevel, set_PetCombineSkillLevel),
				new LuaField(/*SpecialSkillList*/"SpecialSkillList", get_SpecialSkillList, set_SpecialSkillList),
				new LuaField(/*InheritSkillList*/"InheritSkillList", get_InheritSkillList, set_InheritSkillList),
				new LuaField(/*InheritSkillLevelList*/"InheritSkillLevelList", get_InheritSkillLevelList, set_InheritSkillLevelList),
				new LuaField(/*AttackSections*/"AttackSections", get_AttackSections, set_AttackSections),
				new LuaField("AttackSectionLevel", get_AttackSectionLevel, set_AttackSectionLevel),
				new LuaField(/*BornAction*/"BornAction", get_BornAction, set_BornAction),
				new LuaField(/*StandAction*/"StandAction", get_StandAction, set_StandAction),
				new LuaField(/*MoveAction*/"MoveAction", get_MoveAction, set_MoveAction),
				new LuaField(/*DeadAction*/"DeadAction", get_DeadAction, set_DeadAction),
				new LuaField(/*ReviveAction*/"ReviveAction", get_ReviveAction, set_ReviveAction),
				new LuaField(/*DamageAction*/"DamageAction", get_DamageAction, set_DamageAction),
				new LuaField(/*FishingStartAction*/"FishingStartAction", get_FishingStartAction, set_FishingStartAction),
				new LuaField(/*FishingStandAction*/"FishingStandAction", get_FishingStandAction, set_FishingStandAction),
				new LuaField(/*FishingEndAction*/"FishingEndAction", get_FishingEndAction, set_FishingEndAction),
				new LuaField(/*CastBombAction*/"CastBombAction", get_CastBombAction, set_CastBombAction),
				new LuaField(/*DeadTime*/"DeadTime", get_DeadTime, set_DeadTime),
				new LuaField(/*ReviveTime*/"ReviveTime", get_ReviveTime, set_ReviveTime),
				new LuaField(/*Invincible*/"Invincible", get_Invincible, set_Invincible),
				new LuaField(/*CastSkillFreely*/"CastSkillFreely", get_CastSkillFreely, set_CastSkillFreely),
				new LuaField(/*IsInheritedPassivSkills*/"IsInheritedPassivSkills", get_IsInheritedPassivSkills, null),
				new LuaField(/*InheritPassiveSkills*/"InheritPassiveSkills", get_InheritPassiveSkills, null),
				new LuaField(/*InheritEquipmentPassiveSkills*/"InheritEquipmentPassiveSkills", get_InheritEquipmentPassiveSkills, null),
				new LuaField(/*InheritSpellPassiveSkills*/"InheritSpellPassiveSkills", get_InheritSpellPassiveSkills, null),
				new LuaField(/*InheritTransPassiveSkills*/"InheritTransPassiveSkills", get_InheritTransPassiveSkills, null)
			};
			
			// The string and typeof both name the same class: the string is the name handed to the
			// Lua side, and typeof supplies the CLR type. If the class is moved or renamed, both
			// must change together.
			LuaManager.RegisterLib(L, /*Client.Character.CharacterData*/"Client.Character.CharacterData", typeof(Client.Character.CharacterData), lua_method, lua_field, typeof(object));
		}
		
		/// <summary>
		/// Creates a new CharacterData only when Lua passes no arguments; lua_gettop reports how
		/// many values sit on this call's stack. CharacterData.New() gives a count of 0, pushes the
		/// new object and returns 1. A colon call such as CharacterData:New() passes the table as a
		/// hidden first argument, making the count 1 and reaching the error branch.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(System.IntPtr L)
		{
			// The count is read before anything is pushed, so it reflects only what the caller
			// supplied.
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{
				Client.Character.CharacterData obj = new Client.Character.CharacterData();
				// The object is pushed onto the stack, and returning 1 tells Lua that the single
				// value now on top is the call's result.
				LuaManager.Push(L, obj);
				return 1;
			}
			
			// Any nonzero count lands here. The message ends with the count, so New(5) produces
			// "..., count:1", and that value helps spot the colon-call mistake. luaL_error raises
			// a Lua error instead of returning a result to the script.
			LuaDLL.luaL_error(L, /*"invalid arguments to method: CharacterData.New"*/"invalid"+" "+"arguments"+" "+"to"+" "+"method:"+" "+"CharacterData"+"."+"New" + ", count:" + count);
			// This return only completes the C# method; luaL_error hands control to Lua's error
			// handling, so the script never sees a normal result on this path.
			return 0;
		}
		
		/// <summary>
		/// Ignores whatever arguments are on the stack and always pushes the CLR Type object for
		/// CharacterData. It returns 1 for that single result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.Character.CharacterData));
			return 1;
		}
		
		/// <summary>
		/// Forwards four int arrays from Lua to the instance method of the same name. Exactly five
		/// stack values are required: the instance in slot 1 and the arrays in slots 2 to 5, passed
		/// on in that same order. obj:SetInheiratePassiveSkillList(a, b, c, d) supplies the
		/// instance through colon syntax, giving a count of 5. Passing only three arrays gives a
		/// count of 4 and raises the error.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetInheiratePassiveSkillList(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 5)
			{
				// Unlike the field accessors, this method reads the instance with GetNetObject and
				// casts it straight to CharacterData.
				Client.Character.CharacterData obj = (Client.Character.CharacterData)LuaManager.GetNetObject(L, 1);
				// Each slot must hold a CLR int[]; a non-null object of another type makes its
				// cast throw InvalidCastException. Because all four reads happen before the call,
				// a bad argument stops the method before the instance is touched.
				int[] arg0 = (int[])LuaManager.GetNetObject(L, 2);
				int[] arg1 = (int[])LuaManager.GetNetObject(L, 3);
				int[] arg2 = (int[])LuaManager.GetNetObject(L, 4);
				int[] arg3 = (int[])LuaManager.GetNetObject(L, 5);
				// Returns 0 because the wrapped method gives Lua nothing back.
				obj.SetInheiratePassiveSkillList(arg0,arg1,arg2,arg3);
				return 0;
			}
			
			// Reached for any count other than 5; for example, four arguments yield "..., count:4"
			// at the end of the message.
			LuaDLL.luaL_error(L, /*"invalid arguments to method: CharacterData.SetInheiratePassiveSkillList"*/"invalid"+" "+"arguments"+" "+"to"+" "+"method:"+" "+"CharacterData"+"."+"SetInheiratePassiveSkillList" + ", count:" + count);
			return 0;
		}
		
		/// <summary>
		/// Getter for ID; every field getter below follows this same shape. The indexed object is
		/// in slot 1, one value is pushed, and the method returns 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ID(IntPtr L)
		{
			// GetLuaObject converts the Lua value in slot 1 to the CLR instance; a null result
			// goes to the error branch below.
			object obj = LuaManager.GetLuaObject(L, 1);
			
			// The check comes before the cast so that a nil receiver becomes a Lua error naming
			// the field, rather than a .NET NullReferenceException on o.ID.
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ID on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ID"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			// The cast assumes slot 1 holds a CharacterData; any other non-null object throws
			// InvalidCastException here.
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// Push picks its overload from the static type of o.ID, here int, so Lua receives a
			// plain number.
			LuaManager.Push(L, o.ID);
			return 1;
		}
		
		/// <summary>
		/// Setter for ID, and the template for every setter below. The value comes from slot 3 and
		/// slot 2 is never read, which matches the object, key, value order in which Lua's
		/// __newindex metamethod passes its arguments.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ID(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				// The text is identical to the getter's, so the message alone does not show
				// whether the failing access was a read or a write.
				LuaDLL.luaL_error(L, "attempt to index ID on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// The cast truncates the Lua number toward zero: 7.9 stores 7 and -2.5 stores -2. A
			// number beyond the Int32 range gives an unspecified result in the default unchecked
			// context.
			o.ID = (System.Int32)LuaManager.GetNumber(L, 3);
			// Returns 0 because an assignment yields no values back to Lua.
			return 0;
		}
		
		/// <summary>
		/// Getter for Camp. The enum is cast to int before Push, so Lua sees a plain number, and
		/// set_Camp reverses the conversion.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Camp(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Camp on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// For example, a Camp whose underlying value is 2 reaches Lua as the number 2.
			LuaManager.Push(L, (int)o.Camp);
			return 1;
		}
		
		/// <summary>
		/// Setter for Camp: converts the Lua number to int and then to Unique.Skill.EffectCampType.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_Camp(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Camp on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// The conversion runs number to int to enum, so 2.0 and 2.9 both become 2. C# does not
			// check enum ranges, so a number with no matching member, such as 99, is stored
			// unchanged.
			o.Camp = (Unique.Skill.EffectCampType)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ModelScale. The Unique.AttributeVariable value goes to Push as is, with no
		/// conversion to a number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ModelScale(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelScale on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ModelScale);
			return 1;
		}
		
		/// <summary>
		/// Setter for ModelScale. Unlike the number-based setters, this one reads slot 3 with
		/// GetNetObject, so slot 3 must already hold a CLR object of the right type.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ModelScale(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelScale on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// A non-null object of any other type makes this cast throw InvalidCastException. The
			// assignment replaces the whole property; nothing merges with the previous value.
			o.ModelScale = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for HealthPoint, which is typed Unique.RangeAttributeVariable rather than the
		/// AttributeVariable most stat fields use.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_HealthPoint(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index HealthPoint on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.HealthPoint);
			return 1;
		}
		
		/// <summary>
		/// Setter for HealthPoint; slot 3 must hold an object the cast accepts as a
		/// RangeAttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_HealthPoint(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index HealthPoint on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"HealthPoint"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// The cast target differs from most setters, so copying a neighbouring setter's
			// AttributeVariable cast onto this property would not compile.
			o.HealthPoint = (Unique.RangeAttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for MagicPoint; like HealthPoint, it is typed Unique.RangeAttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_MagicPoint(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index MagicPoint on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"MagicPoint"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.MagicPoint);
			return 1;
		}
		
		/// <summary>
		/// Setter for MagicPoint; the value in slot 3 is cast to RangeAttributeVariable, and any
		/// other non-null type throws InvalidCastException.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_MagicPoint(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index MagicPoint on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"MagicPoint"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.MagicPoint = (Unique.RangeAttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackPoint: pushes the attribute object held in the property.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackPoint(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackPoint on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackPoint"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackPoint);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackPoint: takes the CLR object in slot 3 and assigns it after casting to
		/// Unique.AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackPoint(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackPoint on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackPoint"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackPoint = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ArmorPoint; same shape as the AttackPoint getter.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ArmorPoint(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ArmorPoint on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ArmorPoint"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ArmorPoint);
			return 1;
		}
		
		/// <summary>
		/// Setter for ArmorPoint; slot 3 must hold a Unique.AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ArmorPoint(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ArmorPoint on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ArmorPoint"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.ArmorPoint = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for CriticalHitChance: the attribute object goes to Push without being reduced to
		/// a number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CriticalHitChance(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitChance on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitChance"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.CriticalHitChance);
			return 1;
		}
		
		/// <summary>
		/// Setter for CriticalHitChance; a value of the wrong type fails the cast before any
		/// assignment happens.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_CriticalHitChance(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitChance on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitChance"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.CriticalHitChance = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for CriticalHitDamage.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CriticalHitDamage(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitDamage on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitDamage"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.CriticalHitDamage);
			return 1;
		}
		
		/// <summary>
		/// Setter for CriticalHitDamage; the value is read from slot 3 with GetNetObject and cast
		/// to AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_CriticalHitDamage(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitDamage on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitDamage"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.CriticalHitDamage = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for BlockChance.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_BlockChance(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index BlockChance on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"BlockChance"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.BlockChance);
			return 1;
		}
		
		/// <summary>
		/// Setter for BlockChance; replaces the attribute object on the instance with the one from
		/// slot 3.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_BlockChance(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index BlockChance on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"BlockChance"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.BlockChance = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for BlockDamage.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_BlockDamage(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index BlockDamage on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"BlockDamage"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.BlockDamage);
			return 1;
		}
		
		/// <summary>
		/// Setter for BlockDamage; same GetNetObject-and-cast path as the other AttributeVariable
		/// setters.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_BlockDamage(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index BlockDamage on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"BlockDamage"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.BlockDamage = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ModelMoveSpeed, which is a float, so Lua receives a plain number rather than
		/// an attribute object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ModelMoveSpeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelMoveSpeed on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ModelMoveSpeed);
			return 1;
		}
		
		/// <summary>
		/// Setter for ModelMoveSpeed; unlike RealMoveSpeed just below, it takes a Lua number rather
		/// than a CLR object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ModelMoveSpeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ModelMoveSpeed on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// The cast to Single rounds to the nearest float: 0.1 is stored as the float closest
			// to it, and 16777217 becomes 16777216 because a float cannot hold every integer above
			// 2^24.
			o.ModelMoveSpeed = (System.Single)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for RealMoveSpeed, an attribute object, unlike the float ModelMoveSpeed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_RealMoveSpeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index RealMoveSpeed on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"RealMoveSpeed"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.RealMoveSpeed);
			return 1;
		}
		
		/// <summary>
		/// Setter for RealMoveSpeed; slot 3 must hold a Unique.AttributeVariable, so a plain Lua
		/// number fails here even though ModelMoveSpeed accepts one.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_RealMoveSpeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index RealMoveSpeed on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"RealMoveSpeed"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.RealMoveSpeed = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for EscapeSpeedRate.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_EscapeSpeedRate(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index EscapeSpeedRate on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"EscapeSpeedRate"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.EscapeSpeedRate);
			return 1;
		}
		
		/// <summary>
		/// Setter for EscapeSpeedRate; the slot 3 object is cast to AttributeVariable and assigned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_EscapeSpeedRate(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index EscapeSpeedRate on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"EscapeSpeedRate"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.EscapeSpeedRate = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackSpeed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackSpeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackSpeed on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackSpeed"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackSpeed);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackSpeed; a non-null value of another type throws InvalidCastException at
		/// the cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackSpeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackSpeed on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackSpeed"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackSpeed = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for SkillCostRate.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_SkillCostRate(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index SkillCostRate on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"SkillCostRate"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.SkillCostRate);
			return 1;
		}
		
		/// <summary>
		/// Setter for SkillCostRate; reads slot 3 with GetNetObject.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_SkillCostRate(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index SkillCostRate on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"SkillCostRate"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.SkillCostRate = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for SkillCoolSpeed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_SkillCoolSpeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index SkillCoolSpeed on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"SkillCoolSpeed"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.SkillCoolSpeed);
			return 1;
		}
		
		/// <summary>
		/// Setter for SkillCoolSpeed; replaces the attribute object as a whole.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_SkillCoolSpeed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index SkillCoolSpeed on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"SkillCoolSpeed"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.SkillCoolSpeed = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for RestoreHealth.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_RestoreHealth(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index RestoreHealth on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"RestoreHealth"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.RestoreHealth);
			return 1;
		}
		
		/// <summary>
		/// Setter for RestoreHealth; slot 3 must hold a Unique.AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_RestoreHealth(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index RestoreHealth on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"RestoreHealth"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.RestoreHealth = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for RestoreMagic.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_RestoreMagic(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index RestoreMagic on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"RestoreMagic"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.RestoreMagic);
			return 1;
		}
		
		/// <summary>
		/// Setter for RestoreMagic; same path as RestoreHealth.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_RestoreMagic(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index RestoreMagic on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"RestoreMagic"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.RestoreMagic = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackRestoreHealth.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackRestoreHealth(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackRestoreHealth on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackRestoreHealth"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackRestoreHealth);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackRestoreHealth; the value is cast from the object GetNetObject returns
		/// for slot 3.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackRestoreHealth(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackRestoreHealth on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackRestoreHealth"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackRestoreHealth = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackRestoreMagic.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackRestoreMagic(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackRestoreMagic on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackRestoreMagic"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackRestoreMagic);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackRestoreMagic; a wrong-typed value stops at the cast and leaves the old
		/// attribute in place.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackRestoreMagic(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackRestoreMagic on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackRestoreMagic"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackRestoreMagic = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackRestoreHealthRate, a field separate from AttackRestoreHealth; each has
		/// its own property and accessor pair.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackRestoreHealthRate(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackRestoreHealthRate on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackRestoreHealthRate"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackRestoreHealthRate);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackRestoreHealthRate; writes only this property, not AttackRestoreHealth.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackRestoreHealthRate(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackRestoreHealthRate on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackRestoreHealthRate"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackRestoreHealthRate = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for DamageBonus.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_DamageBonus(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index DamageBonus on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"DamageBonus"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.DamageBonus);
			return 1;
		}
		
		/// <summary>
		/// Setter for DamageBonus; reads slot 3 with GetNetObject and casts to AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_DamageBonus(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index DamageBonus on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"DamageBonus"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.DamageBonus = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for DamageReduction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_DamageReduction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index DamageReduction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"DamageReduction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.DamageReduction);
			return 1;
		}
		
		/// <summary>
		/// Setter for DamageReduction; same conversion as DamageBonus.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_DamageReduction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index DamageReduction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"DamageReduction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.DamageReduction = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for TotalDamageBonus, a property separate from DamageBonus; setting one through
		/// Lua does not touch the other in this code.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_TotalDamageBonus(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index TotalDamageBonus on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"TotalDamageBonus"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.TotalDamageBonus);
			return 1;
		}
		
		/// <summary>
		/// Setter for TotalDamageBonus; slot 3 must hold an AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_TotalDamageBonus(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index TotalDamageBonus on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"TotalDamageBonus"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.TotalDamageBonus = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for TotalDamageReduction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_TotalDamageReduction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index TotalDamageReduction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"TotalDamageReduction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.TotalDamageReduction);
			return 1;
		}
		
		/// <summary>
		/// Setter for TotalDamageReduction; independent of DamageReduction on the C# side of this
		/// binding.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_TotalDamageReduction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index TotalDamageReduction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"TotalDamageReduction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.TotalDamageReduction = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ArmorDamageReduction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ArmorDamageReduction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ArmorDamageReduction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ArmorDamageReduction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ArmorDamageReduction);
			return 1;
		}
		
		/// <summary>
		/// Setter for ArmorDamageReduction; the slot 3 object is cast and assigned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ArmorDamageReduction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ArmorDamageReduction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ArmorDamageReduction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.ArmorDamageReduction = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackPointPercent, a property separate from AttackPoint.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackPointPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index AttackPointPercent on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackPointPercent);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackPointPercent; despite the name, it takes an AttributeVariable object,
		/// not a Lua number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackPointPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index AttackPointPercent on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackPointPercent = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for MaxHealthPointPercent; typed AttributeVariable even though HealthPoint itself
		/// is a RangeAttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_MaxHealthPointPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MaxHealthPointPercent on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.MaxHealthPointPercent);
			return 1;
		}
		
		/// <summary>
		/// Setter for MaxHealthPointPercent; cast to AttributeVariable, not to the range type used
		/// for HealthPoint.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_MaxHealthPointPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MaxHealthPointPercent on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.MaxHealthPointPercent = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ArmorPointPercent.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ArmorPointPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ArmorPointPercent on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ArmorPointPercent);
			return 1;
		}
		
		/// <summary>
		/// Setter for ArmorPointPercent; reads slot 3 with GetNetObject.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ArmorPointPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ArmorPointPercent on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.ArmorPointPercent = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for CriticalHitChanceRatingPercent.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CriticalHitChanceRatingPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitChanceRatingPercent on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitChanceRatingPercent"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.CriticalHitChanceRatingPercent);
			return 1;
		}
		
		/// <summary>
		/// Setter for CriticalHitChanceRatingPercent; the value in slot 3 is cast to
		/// AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_CriticalHitChanceRatingPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitChanceRatingPercent on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitChanceRatingPercent"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.CriticalHitChanceRatingPercent = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for CriticalHitDamageRatingPercent.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CriticalHitDamageRatingPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitDamageRatingPercent on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitDamageRatingPercent"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.CriticalHitDamageRatingPercent);
			return 1;
		}
		
		/// <summary>
		/// Setter for CriticalHitDamageRatingPercent; a wrong type throws InvalidCastException
		/// before the assignment.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_CriticalHitDamageRatingPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitDamageRatingPercent on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitDamageRatingPercent"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.CriticalHitDamageRatingPercent = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackSpeedRatingPercent.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackSpeedRatingPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackSpeedRatingPercent on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackSpeedRatingPercent"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackSpeedRatingPercent);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackSpeedRatingPercent; replaces the attribute object as a whole.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackSpeedRatingPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackSpeedRatingPercent on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackSpeedRatingPercent"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackSpeedRatingPercent = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackPointRatingPercent.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackPointRatingPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackPointRatingPercent on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackPointRatingPercent"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackPointRatingPercent);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackPointRatingPercent; same path as the other rating-percent setters.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackPointRatingPercent(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackPointRatingPercent on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackPointRatingPercent"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackPointRatingPercent = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for CriticalHitChanceRating, a property separate from
		/// CriticalHitChanceRatingPercent and from CriticalHitChance.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CriticalHitChanceRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitChanceRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitChanceRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.CriticalHitChanceRating);
			return 1;
		}
		
		/// <summary>
		/// Setter for CriticalHitChanceRating; slot 3 must hold an AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_CriticalHitChanceRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitChanceRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitChanceRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.CriticalHitChanceRating = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for CriticalHitDamageRating.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CriticalHitDamageRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitDamageRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitDamageRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.CriticalHitDamageRating);
			return 1;
		}
		
		/// <summary>
		/// Setter for CriticalHitDamageRating; reads slot 3 with GetNetObject.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_CriticalHitDamageRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CriticalHitDamageRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CriticalHitDamageRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.CriticalHitDamageRating = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for BlockChanceRating.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_BlockChanceRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index BlockChanceRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"BlockChanceRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.BlockChanceRating);
			return 1;
		}
		
		/// <summary>
		/// Setter for BlockChanceRating; the cast rejects non-null values of other types.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_BlockChanceRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index BlockChanceRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"BlockChanceRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.BlockChanceRating = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for BlockDamageRating.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_BlockDamageRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index BlockDamageRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"BlockDamageRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.BlockDamageRating);
			return 1;
		}
		
		/// <summary>
		/// Setter for BlockDamageRating; assigns the slot 3 object after the cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_BlockDamageRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index BlockDamageRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"BlockDamageRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.BlockDamageRating = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackSpeedRating.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackSpeedRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackSpeedRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackSpeedRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackSpeedRating);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackSpeedRating; same conversion as AttackSpeed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackSpeedRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackSpeedRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackSpeedRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackSpeedRating = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for SkillCostRateRating.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_SkillCostRateRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index SkillCostRateRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"SkillCostRateRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.SkillCostRateRating);
			return 1;
		}
		
		/// <summary>
		/// Setter for SkillCostRateRating; slot 3 must hold an AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_SkillCostRateRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index SkillCostRateRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"SkillCostRateRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.SkillCostRateRating = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for SkillCoolSpeedRating.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_SkillCoolSpeedRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index SkillCoolSpeedRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"SkillCoolSpeedRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.SkillCoolSpeedRating);
			return 1;
		}
		
		/// <summary>
		/// Setter for SkillCoolSpeedRating; replaces the property's object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_SkillCoolSpeedRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index SkillCoolSpeedRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"SkillCoolSpeedRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.SkillCoolSpeedRating = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackPointRating.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackPointRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackPointRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackPointRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackPointRating);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackPointRating; reads slot 3 with GetNetObject and casts.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackPointRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackPointRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackPointRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackPointRating = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackRestoreHealthRating, the last rating field in the registration table.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackRestoreHealthRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackRestoreHealthRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackRestoreHealthRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackRestoreHealthRating);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackRestoreHealthRating; same path as the other rating setters.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackRestoreHealthRating(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackRestoreHealthRating on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackRestoreHealthRating"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackRestoreHealthRating = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ViewFieldRadius; an AttributeVariable object, not a plain number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ViewFieldRadius(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ViewFieldRadius on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ViewFieldRadius);
			return 1;
		}
		
		/// <summary>
		/// Setter for ViewFieldRadius; a bare Lua number in slot 3 does not satisfy the cast,
		/// because the value must already be an AttributeVariable object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ViewFieldRadius(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ViewFieldRadius on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.ViewFieldRadius = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ViewFieldDegree.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ViewFieldDegree(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ViewFieldDegree on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ViewFieldDegree);
			return 1;
		}
		
		/// <summary>
		/// Setter for ViewFieldDegree; slot 3 must hold an AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ViewFieldDegree(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ViewFieldDegree on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.ViewFieldDegree = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ChaseFiledRadius; the Lua name and the C# property share this exact spelling,
		/// so scripts must use it too.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ChaseFiledRadius(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ChaseFiledRadius on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ChaseFiledRadius);
			return 1;
		}
		
		/// <summary>
		/// Setter for ChaseFiledRadius; the Lua-side name must match the string in Register letter
		/// for letter.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ChaseFiledRadius(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ChaseFiledRadius on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.ChaseFiledRadius = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for PhysicsRadius.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PhysicsRadius(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsRadius on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.PhysicsRadius);
			return 1;
		}
		
		/// <summary>
		/// Setter for PhysicsRadius; the slot 3 object is cast to AttributeVariable and assigned.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PhysicsRadius(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PhysicsRadius on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.PhysicsRadius = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for MainElement. Like Camp, the enum is cast to int so Lua receives a plain
		/// number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_MainElement(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MainElement on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// For example, an element whose underlying value is 3 reaches Lua as 3.
			// set_MainElement accepts the same number to restore it.
			LuaManager.Push(L, (int)o.MainElement);
			return 1;
		}
		
		/// <summary>
		/// Setter for MainElement: converts the Lua number to int and then to Client.ElementType.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_MainElement(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MainElement on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// Fractions are truncated before the enum cast, so 1.8 selects value 1. A number with
			// no named member is stored without complaint, because C# enum casts do not validate.
			o.MainElement = (Client.ElementType)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for IceElement, an AttributeVariable, unlike the enum-typed MainElement.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_IceElement(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index IceElement on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"IceElement"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.IceElement);
			return 1;
		}
		
		/// <summary>
		/// Setter for IceElement; takes a CLR object, not the number MainElement takes.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_IceElement(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index IceElement on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"IceElement"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.IceElement = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for FireElement.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_FireElement(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index FireElement on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"FireElement"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.FireElement);
			return 1;
		}
		
		/// <summary>
		/// Setter for FireElement; slot 3 must hold an AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_FireElement(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index FireElement on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"FireElement"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.FireElement = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ThunderElement.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ThunderElement(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ThunderElement on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ThunderElement"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ThunderElement);
			return 1;
		}
		
		/// <summary>
		/// Setter for ThunderElement; same path as IceElement and FireElement.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ThunderElement(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ThunderElement on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ThunderElement"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.ThunderElement = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for WeaponAttackPoint, typed Unique.RandomAttributeVariable rather than
		/// AttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_WeaponAttackPoint(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index WeaponAttackPoint on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"WeaponAttackPoint"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.WeaponAttackPoint);
			return 1;
		}
		
		/// <summary>
		/// Setter for WeaponAttackPoint; the slot 3 object must pass a cast to
		/// RandomAttributeVariable.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_WeaponAttackPoint(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index WeaponAttackPoint on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"WeaponAttackPoint"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// This is the only setter that casts to RandomAttributeVariable; an object of a
			// different type throws InvalidCastException here.
			o.WeaponAttackPoint = (Unique.RandomAttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for PoseIndex; pushes an int, so Lua sees a number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PoseIndex(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index PoseIndex on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"PoseIndex"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.PoseIndex);
			return 1;
		}
		
		/// <summary>
		/// Setter for PoseIndex; the Lua number is truncated to Int32, so 2.6 stores 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PoseIndex(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index PoseIndex on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"PoseIndex"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.PoseIndex = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for StatusEffect; pushes the Dictionary&lt;int,int&gt; reference held by the
		/// instance.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_StatusEffect(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index StatusEffect on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"StatusEffect"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.StatusEffect);
			return 1;
		}
		
		/// <summary>
		/// Setter for StatusEffect; slot 3 must hold a CLR Dictionary&lt;int,int&gt;.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_StatusEffect(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index StatusEffect on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"StatusEffect"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// Assigns the dictionary reference itself. The old dictionary's entries are not merged
			// in, and later changes to the passed dictionary are visible through the property.
			o.StatusEffect = (Dictionary<System.Int32,System.Int32>)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for EffectResistances; also a Dictionary&lt;int,int&gt;.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_EffectResistances(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index EffectResistances on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"EffectResistances"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.EffectResistances);
			return 1;
		}
		
		/// <summary>
		/// Setter for EffectResistances; same reference replacement as StatusEffect.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_EffectResistances(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index EffectResistances on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"EffectResistances"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// A dictionary with different key or value types, such as Dictionary<string,int>,
			// fails this cast with InvalidCastException.
			o.EffectResistances = (Dictionary<System.Int32,System.Int32>)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for MarkStatus; unlike the two dictionaries above, it is keyed by string.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_MarkStatus(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MarkStatus on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.MarkStatus);
			return 1;
		}
		
		/// <summary>
		/// Setter for MarkStatus; slot 3 must hold a Dictionary&lt;string,int&gt;.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_MarkStatus(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index MarkStatus on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// The cast type must match exactly; a Dictionary<int,int> passed here throws
			// InvalidCastException.
			o.MarkStatus = (Dictionary<string,System.Int32>)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for IdleTime; an AttributeVariable, unlike the float DeadTime and ReviveTime.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_IdleTime(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index IdleTime on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"IdleTime"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.IdleTime);
			return 1;
		}
		
		/// <summary>
		/// Setter for IdleTime; takes a CLR object, so a Lua number does not pass the cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_IdleTime(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index IdleTime on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"IdleTime"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.IdleTime = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for PetCombineSkillId; pushes an int.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PetCombineSkillId(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PetCombineSkillId on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.PetCombineSkillId);
			return 1;
		}
		
		/// <summary>
		/// Setter for PetCombineSkillId; the Lua number is truncated toward zero, so 1001.9 stores
		/// 1001.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PetCombineSkillId(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PetCombineSkillId on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.PetCombineSkillId = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for PetCombineSkillLevel.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_PetCombineSkillLevel(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PetCombineSkillLevel on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.PetCombineSkillLevel);
			return 1;
		}
		
		/// <summary>
		/// Setter for PetCombineSkillLevel; truncates like the other Int32 setters, so -0.5 stores
		/// 0.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_PetCombineSkillLevel(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index PetCombineSkillLevel on a nil value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.PetCombineSkillLevel = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for SpecialSkillList; pushes the int[] reference held by the instance.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_SpecialSkillList(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index SpecialSkillList on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"SpecialSkillList"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.SpecialSkillList);
			return 1;
		}
		
		/// <summary>
		/// Setter for SpecialSkillList; slot 3 must hold a CLR int[].
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_SpecialSkillList(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index SpecialSkillList on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"SpecialSkillList"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// The array reference is stored directly, so the instance and the Lua-side holder
			// share one array. A null from GetNetObject leaves the property null.
			o.SpecialSkillList = (System.Int32[])LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for InheritSkillList.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_InheritSkillList(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index InheritSkillList on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"InheritSkillList"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.InheritSkillList);
			return 1;
		}
		
		/// <summary>
		/// Setter for InheritSkillList; assigns the int[] from slot 3 on its own, and nothing here
		/// checks it against any other array.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_InheritSkillList(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index InheritSkillList on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"InheritSkillList"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.InheritSkillList = (System.Int32[])LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for InheritSkillLevelList.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_InheritSkillLevelList(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index InheritSkillLevelList on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"InheritSkillLevelList"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.InheritSkillLevelList);
			return 1;
		}
		
		/// <summary>
		/// Setter for InheritSkillLevelList; updated independently of InheritSkillList, so each
		/// must be set separately.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_InheritSkillLevelList(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index InheritSkillLevelList on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"InheritSkillLevelList"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.InheritSkillLevelList = (System.Int32[])LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackSections; an int[] reference.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackSections(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackSections on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackSections"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackSections);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackSections; an array of any element type other than int fails the cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackSections(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackSections on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackSections"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackSections = (System.Int32[])LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for AttackSectionLevel; a single int, separate from the AttackSections array.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AttackSectionLevel(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackSectionLevel on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackSectionLevel"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.AttackSectionLevel);
			return 1;
		}
		
		/// <summary>
		/// Setter for AttackSectionLevel; the Lua number is truncated to Int32.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_AttackSectionLevel(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index AttackSectionLevel on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"AttackSectionLevel"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.AttackSectionLevel = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for BornAction, a string, the first of ten string fields that share this accessor
		/// shape.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_BornAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index BornAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"BornAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.BornAction);
			return 1;
		}
		
		/// <summary>
		/// Setter for BornAction; reads slot 3 with GetString rather than GetNetObject.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_BornAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index BornAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"BornAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.BornAction = LuaManager.GetString(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for StandAction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_StandAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index StandAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"StandAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.StandAction);
			return 1;
		}
		
		/// <summary>
		/// Setter for StandAction; the string from slot 3 replaces the stored one.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_StandAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index StandAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"StandAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.StandAction = LuaManager.GetString(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for MoveAction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_MoveAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index MoveAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"MoveAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.MoveAction);
			return 1;
		}
		
		/// <summary>
		/// Setter for MoveAction; read with GetString.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_MoveAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index MoveAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"MoveAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.MoveAction = LuaManager.GetString(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for DeadAction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_DeadAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index DeadAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"DeadAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.DeadAction);
			return 1;
		}
		
		/// <summary>
		/// Setter for DeadAction; assigns whatever GetString returns for slot 3.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_DeadAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index DeadAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"DeadAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.DeadAction = LuaManager.GetString(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ReviveAction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ReviveAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ReviveAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ReviveAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ReviveAction);
			return 1;
		}
		
		/// <summary>
		/// Setter for ReviveAction; same GetString path as the other action names.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ReviveAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ReviveAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ReviveAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.ReviveAction = LuaManager.GetString(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for DamageAction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_DamageAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index DamageAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"DamageAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.DamageAction);
			return 1;
		}
		
		/// <summary>
		/// Setter for DamageAction; the value comes from slot 3.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_DamageAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index DamageAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"DamageAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.DamageAction = LuaManager.GetString(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for FishingStartAction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_FishingStartAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index FishingStartAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"FishingStartAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.FishingStartAction);
			return 1;
		}
		
		/// <summary>
		/// Setter for FishingStartAction; read with GetString.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_FishingStartAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index FishingStartAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"FishingStartAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.FishingStartAction = LuaManager.GetString(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for FishingStandAction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_FishingStandAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index FishingStandAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"FishingStandAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.FishingStandAction);
			return 1;
		}
		
		/// <summary>
		/// Setter for FishingStandAction; replaces the stored string.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_FishingStandAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index FishingStandAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"FishingStandAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.FishingStandAction = LuaManager.GetString(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for FishingEndAction.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_FishingEndAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index FishingEndAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"FishingEndAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.FishingEndAction);
			return 1;
		}
		
		/// <summary>
		/// Setter for FishingEndAction; same path as the other string setters.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_FishingEndAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index FishingEndAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"FishingEndAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.FishingEndAction = LuaManager.GetString(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for CastBombAction, the last string field in the table.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CastBombAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CastBombAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CastBombAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.CastBombAction);
			return 1;
		}
		
		/// <summary>
		/// Setter for CastBombAction; assigns the string read from slot 3.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_CastBombAction(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CastBombAction on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CastBombAction"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.CastBombAction = LuaManager.GetString(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for DeadTime; a float, so Lua receives a plain number.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_DeadTime(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index DeadTime on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"DeadTime"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.DeadTime);
			return 1;
		}
		
		/// <summary>
		/// Setter for DeadTime; converts the Lua number to Single.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_DeadTime(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index DeadTime on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"DeadTime"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			// Narrowing to float can change the value slightly; 1.1 is stored as the nearest
			// float, not the exact double.
			o.DeadTime = (System.Single)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for ReviveTime.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ReviveTime(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ReviveTime on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ReviveTime"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.ReviveTime);
			return 1;
		}
		
		/// <summary>
		/// Setter for ReviveTime; same Single conversion as DeadTime.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ReviveTime(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index ReviveTime on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"ReviveTime"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.ReviveTime = (System.Single)LuaManager.GetNumber(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for Invincible; pushes a bool.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Invincible(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index Invincible on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"Invincible"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.Invincible);
			return 1;
		}
		
		/// <summary>
		/// Setter for Invincible; reads slot 3 with GetBoolean, so the Lua-to-bool conversion rules
		/// are those of LuaManager.GetBoolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_Invincible(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index Invincible on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"Invincible"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.Invincible = LuaManager.GetBoolean(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter for CastSkillFreely.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_CastSkillFreely(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CastSkillFreely on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CastSkillFreely"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.CastSkillFreely);
			return 1;
		}
		
		/// <summary>
		/// Setter for CastSkillFreely; same GetBoolean path as Invincible.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_CastSkillFreely(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index CastSkillFreely on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"CastSkillFreely"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			o.CastSkillFreely = LuaManager.GetBoolean(L, 3);
			return 0;
		}
		
		/// <summary>
		/// Getter only: Register passes null as the setter for IsInheritedPassivSkills, so there is
		/// no set_ method for it. The property's spelling must match the Lua name given in
		/// Register.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_IsInheritedPassivSkills(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index IsInheritedPassivSkills on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"IsInheritedPassivSkills"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.IsInheritedPassivSkills);
			return 1;
		}
		
		/// <summary>
		/// Getter only, for InheritPassiveSkills; the other four read-only names below follow the
		/// same pattern.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_InheritPassiveSkills(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index InheritPassiveSkills on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"InheritPassiveSkills"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.InheritPassiveSkills);
			return 1;
		}
		
		/// <summary>
		/// Getter only, for InheritEquipmentPassiveSkills; it pushes whatever the property holds,
		/// with no conversion here.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_InheritEquipmentPassiveSkills(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index InheritEquipmentPassiveSkills on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"InheritEquipmentPassiveSkills"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.InheritEquipmentPassiveSkills);
			return 1;
		}
		
		/// <summary>
		/// Getter only, for InheritSpellPassiveSkills; it has a null setter in Register.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_InheritSpellPassiveSkills(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index InheritSpellPassiveSkills on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"InheritSpellPassiveSkills"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.InheritSpellPassiveSkills);
			return 1;
		}
		
		/// <summary>
		/// Getter only, for InheritTransPassiveSkills, the last field in the table. Adding a setter
		/// means writing a set_ method and putting it in place of the null in Register.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_InheritTransPassiveSkills(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			
			if (obj == null)
			{
				LuaDLL.luaL_error(L, /*"attempt to index InheritTransPassiveSkills on a nil value"*/"attempt"+" "+"to"+" "+"index"+" "+"InheritTransPassiveSkills"+" "+"on"+" "+"a"+" "+"nil"+" "+"value");
			}
			
			Client.Character.CharacterData o = (Client.Character.CharacterData)obj;
			LuaManager.Push(L, o.InheritTransPassiveSkills);
			return 1;
		}
	}
}
