/*
 * Exposes Metadata.ClientStageTemplate stage records to Lua scripts through the LuaManager binding
 * layer. Register gathers seven callable methods and 59 read-only fields into two arrays and hands
 * both to LuaManager.RegisterLib under the name Metadata.ClientStageTemplate, with
 * Metadata.Template passed as the base type. Every callback follows the Lua C-function convention:
 * it reads its arguments from the stack of state L, pushes its results, and returns how many it
 * pushed. Method wrappers check the argument count before forwarding to the C# object, while field
 * getters read the object at stack index 1 and push one member. Register has to run on a state
 * before scripts can reach any of these names.
 */
namespace Lua.AutoWrap
{
	using System;
	using UnityEngine;
	using LuaInterface;

	/// <summary>
	/// Holds no state of its own: each callback works only on the Lua state passed into that call
	/// and casts its target at run time, so one registration serves every template object pushed to
	/// Lua.
	/// </summary>
	public class ClientStageTemplateWrap
	{
		/// <summary>
		/// Nothing in this class reads instance state; Register and every callback are static, so
		/// this constructor has no work to do.
		/// </summary>
		public ClientStageTemplateWrap()
		{
		}

		/// <summary>
		/// Builds both tables afresh on each call and passes them on without keeping them, so
		/// registering a second Lua state repeats exactly the same work; what happens when a name
		/// is already registered is up to RegisterLib.
		/// </summary>
		public static void Register (System.IntPtr L)
		{
			// Each entry pairs the exact name Lua scripts call with the static callback that
			// handles it, so the string and the callback must change together. "__tostring" is the
			// key Lua uses for its tostring metamethod, which is why it is spelled with the two
			// leading underscores.
			Lua.LuaMethod[] m =
			{
				new LuaMethod ("New", New),
				new LuaMethod ("GetClassType", GetClassType),
				new LuaMethod ("__tostring", __tostring),
				new LuaMethod ("GetDisplayInfo", GetDisplayInfo),
				new LuaMethod ("IsActiviteLevel", IsActiviteLevel),
				new LuaMethod ("IsChallegeLevel", IsChallegeLevel),
				new LuaMethod ("IsNormalLevel", IsNormalLevel)
			};
        
			// Every entry passes null as the setter, so this registration gives Lua code a way to
			// read these members but none to assign them. The Lua keys match the C# member names
			// exactly, including underscored ones such as require_level and award_id, and the
			// order here matches the order of the getters below.
			Lua.LuaField[] f =
			{
				new Lua.LuaField("sectionId", get_sectionId, null),
				new Lua.LuaField("stageID", get_stageID, null),
				new Lua.LuaField("difficulty", get_difficulty, null),
				new Lua.LuaField("type", get_type, null),
				new Lua.LuaField("require_level", get_require_level, null),
				new Lua.LuaField("level", get_level, null),
				new Lua.LuaField("main_element", get_main_element, null),
				new Lua.LuaField("fire", get_fire, null),
				new Lua.LuaField("ice", get_ice, null),
				new Lua.LuaField("lightning", get_lightning, null),
				new Lua.LuaField("preStages", get_preStages, null),
				new Lua.LuaField("recommendedLevel", get_recommendedLevel, null),
				new Lua.LuaField("sweep_requirepower", get_sweep_requirepower, null),
				new Lua.LuaField("name", get_name, null),
				new Lua.LuaField("description", get_description, null),
				new Lua.LuaField("descriptionEx", get_descriptionEx, null),
				new Lua.LuaField("activityStageRule", get_activityStageRule, null),
				new Lua.LuaField("bossName", get_bossName, null),
				new Lua.LuaField("bossDescription", get_bossDescription, null),
				new Lua.LuaField("challengeDescription", get_challengeDescription, null),
				new Lua.LuaField("beastDescription", get_beastDescription, null),
				new Lua.LuaField("customTimeLeft", get_customTimeLeft, null),
				new Lua.LuaField("disablePet", get_disablePet, null),
				new Lua.LuaField("disableServitors", get_disableServitors, null),
				new Lua.LuaField("disableAutoFight", get_disableAutoFight, null),
				new Lua.LuaField("hideAutoFight", get_hideAutoFight, null),
				new Lua.LuaField("disableAutoFightSpeedUp", get_disableAutoFightSpeedUp, null),
				new Lua.LuaField("bossIconAtlas", get_bossIconAtlas, null),
				new Lua.LuaField("bossIconSprite", get_bossIconSprite, null),
				new Lua.LuaField("clientSayAchievements", get_clientSayAchievements, null),
				new Lua.LuaField("clockGears", get_clockGears, null),
				new Lua.LuaField("actionCost", get_actionCost, null),
				new Lua.LuaField("dailyNum", get_dailyNum, null),
				new Lua.LuaField("resurrectionCount", get_resurrectionCount, null),
				new Lua.LuaField("bestTime", get_bestTime, null),
				new Lua.LuaField("remainMonsterCount", get_remainMonsterCount, null),
				new Lua.LuaField("remainMonsterTypeMask", get_remainMonsterTypeMask, null),
				new Lua.LuaField("remainMonsterName", get_remainMonsterName, null),
				new Lua.LuaField("timeLimit", get_timeLimit, null),
				new Lua.LuaField("completedConditionAchievements", get_completedConditionAchievements, null),
				new Lua.LuaField("faildConditionAchievements", get_faildConditionAchievements, null),
				new Lua.LuaField("starAchievements", get_starAchievements, null),
				new Lua.LuaField("achievementTexts", get_achievementTexts, null),
				new Lua.LuaField("difficultyData", get_difficultyData, null),
				new Lua.LuaField("lootItems", get_lootItems, null),
				new Lua.LuaField("award_id", get_award_id, null),
				new Lua.LuaField("firstCompletedLootStageUnitMetadateID", get_firstCompletedLootStageUnitMetadateID, null),
				new Lua.LuaField("healthGlobeIDs", get_healthGlobeIDs, null),
				new Lua.LuaField("completedAnimationID", get_completedAnimationID, null),
				new Lua.LuaField("animTime", get_animTime, null),
				new Lua.LuaField("completedAnimationPosition", get_completedAnimationPosition, null),
				new Lua.LuaField("completedAnimationRotation", get_completedAnimationRotation, null),
				new Lua.LuaField("animPlayType", get_animPlayType, null),
				new Lua.LuaField("chaseTargets", get_chaseTargets, null),
				new Lua.LuaField("loadTipsFilter", get_loadTipsFilter, null),
				new Lua.LuaField("firstLootDisIDs", get_firstLootDisIDs, null),
				new Lua.LuaField("combatPowerLowerLimit", get_combatPowerLowerLimit, null),
				new Lua.LuaField("disablePassiveCreateSourceMask", get_disablePassiveCreateSourceMask, null),
				new Lua.LuaField("enableSecretRoom", get_enableSecretRoom, null)
			};

			// Changing the name string changes the global path scripts must use. A new field needs
			// both a LuaField entry in f and a matching getter below; a getter that is not listed
			// in f cannot be reached from Lua through this registration.
			LuaManager.RegisterLib(L, "Metadata.ClientStageTemplate", typeof(global::Metadata.ClientStageTemplate), m, f, typeof(global::Metadata.Template));
		}

		/// <summary>
		/// MonoPInvokeCallback marks a static method that native code calls through a delegate,
		/// which ahead-of-time compiled Mono and IL2CPP builds need in order to emit a native entry
		/// point; every callback here carries it. New is the Lua-side constructor.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			// At entry lua_gettop equals the number of arguments.
			// Metadata.ClientStageTemplate.New() with a dot gives 0; the colon form passes the
			// receiver as an extra first argument and gives 1, which falls through to the error
			// below.
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument form is accepted, because the parameterless constructor is
			// the only one this wrapper calls.
			if (count == 0)
			{
				global::Metadata.ClientStageTemplate obj = new global::Metadata.ClientStageTemplate();

				// Push places the new object on the stack, and returning 1 tells Lua that this
				// single value is the call's result.
				LuaManager.Push(L, obj);
                
				return 1;
			}

			// In the standard Lua C API luaL_error raises an error instead of returning. The count
			// is appended to the method name with no separator, so a call with 2 arguments reports
			// a message ending in "ClientStageTemplate.New2".
			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ClientStageTemplate.New" + count);

			// Only reached if luaL_error returns; it satisfies the C# compiler and reports zero
			// results.
			return 0;
		}

		/// <summary>
		/// Never inspects its arguments: whatever the caller passes, it pushes the System.Type of
		/// ClientStageTemplate and returns one result, so Lua code can obtain the type without
		/// holding an instance.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(global::Metadata.ClientStageTemplate));
			return 1;
		}

		/// <summary>
		/// Accepts exactly one argument, the object being converted, which is how Lua calls a
		/// tostring metamethod.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int __tostring(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The direct cast turns the value at index 1 into a ClientStageTemplate; a value
				// of another type stops here with an InvalidCastException on the C# side.
				global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)Lua.LuaManager.GetNetObject(L, 1);
				// The text comes from the template's own ToString, so Lua sees whatever that
				// override, or object.ToString if none exists, returns.
				string s = obj.ToString();
				LuaDLL.lua_pushstring(L, s);
				return 1;
			} 

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ClientStageTemplate.__tostring" + count);

			return 0;
		}

		/// <summary>
		/// Like the three level checks after it, this accepts only the self argument that a colon
		/// call supplies: template:GetDisplayInfo() gives a count of 1, while
		/// template.GetDisplayInfo() with a dot gives 0 and raises the error below.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetDisplayInfo(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)Lua.LuaManager.GetNetObject(L, 1);
				// The string is produced entirely by the C# method and handed to lua_pushstring
				// unchanged.
				System.String ret = obj.GetDisplayInfo();
				LuaDLL.lua_pushstring(L, ret);
				return 1;
			} 

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ClientStageTemplate.GetDisplayInfo" + count);

			return 0;
		}

		/// <summary>
		/// The Boolean result goes through lua_pushboolean, so Lua receives a native true or false
		/// that works directly in if tests.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int IsActiviteLevel(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)Lua.LuaManager.GetNetObject(L, 1);
				System.Boolean ret = obj.IsActiviteLevel();
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			} 

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ClientStageTemplate.IsActiviteLevel" + count);

			return 0;
		}

		/// <summary>
		/// Same shape as IsActiviteLevel but forwards to IsChallegeLevel. The Lua name, the
		/// method-table entry and the C# method all share this spelling, so renaming one side means
		/// updating all three.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int IsChallegeLevel(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)Lua.LuaManager.GetNetObject(L, 1);
				System.Boolean ret = obj.IsChallegeLevel();
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			} 

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ClientStageTemplate.IsChallegeLevel" + count);

			return 0;
		}

		/// <summary>
		/// Forwards to IsNormalLevel. The three level checks are separate calls; this wrapper
		/// neither compares their results nor requires that only one of them be true.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int IsNormalLevel(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)Lua.LuaManager.GetNetObject(L, 1);
				System.Boolean ret = obj.IsNormalLevel();
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			} 

			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ClientStageTemplate.IsNormalLevel" + count);

			return 0;
		}

		/// <summary>
		/// Each getter follows one pattern: take the object at index 1, raise a Lua error naming
		/// the field if it is null, cast it and push one member. Reading template.sectionId in Lua
		/// reaches this method through the "sectionId" entry in f; that entry, not the method name,
		/// decides which key maps here.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_sectionId(System.IntPtr L)
		{
			// Where the method wrappers use GetNetObject, the getters use GetLuaObject; the check
			// below treats a null result as an attempt to index nil.
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				// The message follows Lua's own wording for indexing nil, so a script reading
				// sectionId from a nil template gets a familiar error. Because luaL_error does not
				// return in the standard C API, the cast below only runs when o is not null.
				LuaDLL.luaL_error(L, "attempt to index sectionId on a nil value");
			}
				
			// The cast comes after the nil check, so a nil receiver stops with a Lua error before
			// any member access; an object of another type still fails the cast with
			// InvalidCastException.
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.sectionId);
			// One value, the member, is pushed, so the getter returns 1; the receiver that sits
			// below it on the stack is dropped when Lua collects the results.
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_stageID(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index stageID on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// Pushed as it is stored; no range or existence check on the stage ID happens here.
			Lua.LuaManager.Push(L, obj.stageID);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_difficulty(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index difficulty on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.difficulty);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_type(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// The Lua key is type, which is also the name of Lua's global type function;
			// template.type goes through this getter, while calling type(x) in a script is
			// unaffected.
			Lua.LuaManager.Push(L, obj.type);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_require_level(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index require_level on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// require_level and level have separate getters, and neither one reads or adjusts the
			// other member.
			Lua.LuaManager.Push(L, obj.require_level);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_level(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.level);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_main_element(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index main_element on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.main_element);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_fire(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index fire on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// fire, ice and lightning each have their own getter and are pushed independently;
			// nothing here relates them to main_element.
			Lua.LuaManager.Push(L, obj.fire);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_ice(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ice on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.ice);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_lightning(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index lightning on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.lightning);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_preStages(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index preStages on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// The explicit type argument StageIdentifier selects the generic Push overload for
			// this member instead of the plain call used for scalar members; achievementTexts and
			// chaseTargets use the same form with their own types.
			Lua.LuaManager.Push<global::Metadata.StageIdentifier>(L, obj.preStages);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_recommendedLevel(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index recommendedLevel on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.recommendedLevel);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_sweep_requirepower(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index sweep_requirepower on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.sweep_requirepower);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_name(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// The explicit cast converts the member to string before pushing (a no-op if it
			// already is one), so the string form, not the member's own object, reaches Lua. The
			// other text members from description through beastDescription use the same cast.
			Lua.LuaManager.Push(L, (string)obj.name);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_description(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index description on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, (string)obj.description);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_descriptionEx(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index descriptionEx on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, (string)obj.descriptionEx);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_activityStageRule(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index activityStageRule on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, (string)obj.activityStageRule);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_bossName(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index bossName on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, (string)obj.bossName);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_bossDescription(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index bossDescription on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, (string)obj.bossDescription);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_challengeDescription(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index challengeDescription on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, (string)obj.challengeDescription);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_beastDescription(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index beastDescription on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, (string)obj.beastDescription);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_customTimeLeft(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index customTimeLeft on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// customTimeLeft also goes through the string cast, so Lua receives text, not a
			// number, and scripts must treat it as a string.
			Lua.LuaManager.Push(L, (string)obj.customTimeLeft);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_disablePet(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index disablePet on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// This flag and the others up to disableAutoFightSpeedUp are pushed unchanged; this
			// wrapper reports them to Lua and enforces none of them.
			Lua.LuaManager.Push(L, obj.disablePet);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_disableServitors(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index disableServitors on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.disableServitors);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_disableAutoFight(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index disableAutoFight on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.disableAutoFight);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_hideAutoFight(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hideAutoFight on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// hideAutoFight is a separate member from disableAutoFight, and each is read only by
			// its own getter.
			Lua.LuaManager.Push(L, obj.hideAutoFight);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_disableAutoFightSpeedUp(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index disableAutoFightSpeedUp on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.disableAutoFightSpeedUp);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_bossIconAtlas(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index bossIconAtlas on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// Unlike the text members above, bossIconAtlas and bossIconSprite get no string cast,
			// so Lua receives whatever Push produces for their declared type.
			Lua.LuaManager.Push(L, obj.bossIconAtlas);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_bossIconSprite(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index bossIconSprite on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.bossIconSprite);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_clientSayAchievements(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clientSayAchievements on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// Pushed through the plain Push call, without the explicit element type used for
			// preStages.
			Lua.LuaManager.Push(L, obj.clientSayAchievements);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_clockGears(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clockGears on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.clockGears);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_actionCost(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index actionCost on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// actionCost and dailyNum are only reported here; no cost is deducted and no count is
			// checked by this getter.
			Lua.LuaManager.Push(L, obj.actionCost);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_dailyNum(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index dailyNum on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.dailyNum);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_resurrectionCount(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index resurrectionCount on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.resurrectionCount);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_bestTime(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index bestTime on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// Each read pushes the member's value at the moment of the call, so a later change on
			// the C# object shows up on the next read from Lua.
			Lua.LuaManager.Push(L, obj.bestTime);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_remainMonsterCount(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index remainMonsterCount on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.remainMonsterCount);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_remainMonsterTypeMask(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index remainMonsterTypeMask on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// The mask is pushed whole; this getter tests no bits.
			Lua.LuaManager.Push(L, obj.remainMonsterTypeMask);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_remainMonsterName(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index remainMonsterName on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// Unlike remainMonsterCount and the mask beside it, this name gets the string cast, so
			// Lua receives its string form.
			Lua.LuaManager.Push(L, (string)obj.remainMonsterName);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_timeLimit(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index timeLimit on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.timeLimit);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_completedConditionAchievements(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index completedConditionAchievements on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// completedConditionAchievements and faildConditionAchievements have separate getters,
			// and the Lua keys keep the spelling of the C# members.
			Lua.LuaManager.Push(L, obj.completedConditionAchievements);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_faildConditionAchievements(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index faildConditionAchievements on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.faildConditionAchievements);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_starAchievements(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index starAchievements on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.starAchievements);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_achievementTexts(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index achievementTexts on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// achievementTexts is pushed through Push<LocaleText> rather than a string cast, so
			// Lua receives the LocaleText-typed value and has to obtain text from it itself.
			Lua.LuaManager.Push<global::Metadata.LocaleText>(L, obj.achievementTexts);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_difficultyData(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index difficultyData on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.difficultyData);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_lootItems(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index lootItems on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// Pushed through the plain Push call; the Lua side gets whatever form LuaManager.Push
			// gives for the member's type.
			Lua.LuaManager.Push(L, obj.lootItems);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_award_id(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index award_id on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.award_id);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_firstCompletedLootStageUnitMetadateID(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index firstCompletedLootStageUnitMetadateID on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// The Lua key repeats the C# member name letter for letter, so scripts must use this
			// exact spelling.
			Lua.LuaManager.Push(L, obj.firstCompletedLootStageUnitMetadateID);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_healthGlobeIDs(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index healthGlobeIDs on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.healthGlobeIDs);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_completedAnimationID(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index completedAnimationID on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.completedAnimationID);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_animTime(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index animTime on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// animTime is read separately from completedAnimationID; pushing one does not check
			// that the other is set.
			Lua.LuaManager.Push(L, obj.animTime);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_completedAnimationPosition(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index completedAnimationPosition on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// completedAnimationPosition and completedAnimationRotation are pushed by two separate
			// getters, so a script needing both makes two reads.
			Lua.LuaManager.Push(L, obj.completedAnimationPosition);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_completedAnimationRotation(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index completedAnimationRotation on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.completedAnimationRotation);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_animPlayType(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index animPlayType on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// The cast to int means Lua receives a number; for example, a member whose underlying
			// value is 2 reaches Lua as 2, so scripts compare it against numeric values rather
			// than names.
			Lua.LuaManager.Push(L, (int)obj.animPlayType);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_chaseTargets(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index chaseTargets on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// Uses the generic Push with StageChaseTarget as its explicit type argument, the same
			// form as preStages.
			Lua.LuaManager.Push<global::Metadata.StageChaseTarget>(L, obj.chaseTargets);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_loadTipsFilter(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index loadTipsFilter on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			Lua.LuaManager.Push(L, obj.loadTipsFilter);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_firstLootDisIDs(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index firstLootDisIDs on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// Pushed as stored; nothing here links these IDs to lootItems or award_id.
			Lua.LuaManager.Push(L, obj.firstLootDisIDs);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_combatPowerLowerLimit(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index combatPowerLowerLimit on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// The limit is handed to Lua as read; this getter compares it with nothing.
			Lua.LuaManager.Push(L, obj.combatPowerLowerLimit);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_disablePassiveCreateSourceMask(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index disablePassiveCreateSourceMask on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// Like remainMonsterTypeMask, the mask is pushed whole with no bits tested.
			Lua.LuaManager.Push(L, obj.disablePassiveCreateSourceMask);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_enableSecretRoom(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index enableSecretRoom on a nil value");
			}
				
			global::Metadata.ClientStageTemplate obj = (global::Metadata.ClientStageTemplate)o;
			// enableSecretRoom is the last entry in f, and its getter is the last here; keeping
			// both lists in the same order makes it easy to check that every field has a getter
			// when members are added.
			Lua.LuaManager.Push(L, obj.enableSecretRoom);
			return 1;
		}
	}
}
