/*
 * Exposes Client.Character.Player to Lua. Register builds one table of method callbacks and one
 * table of field accessors and passes both to LuaManager.RegisterLib, with
 * Client.Character.Character as the parent type. Most instance wrappers follow one path: read the
 * argument count with lua_gettop, take the player from stack slot 1 and the other arguments from
 * later slots, call the matching Player member, push any results, and return how many values were
 * pushed. Wrappers that check the count raise luaL_error on a mismatch, with the received count
 * appended to the message. Members that take a ref Skill return two values: the result code, then
 * the skill as it stands after the call.
 */
using System;
using Lua;
using Unique;
using UnityEngine;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Every callback here is static. The two nested handler classes hold the only per-subscription
	/// state, one Lua function each. Register is the single entry point that makes the callbacks
	/// reachable from Lua.
	/// </summary>
	public class PlayerWrap
	{
		/// <summary>
		/// The constructor only calls ModuleGuard.Runtime.Initialize. Register and all callbacks
		/// are static, so no PlayerWrap instance is needed to use them.
		/// </summary>
		public PlayerWrap(): base()
	=> ModuleGuard.Runtime.Initialize();
		/// <summary>
		/// Must run against a Lua state before scripts touch the Player type. A callback below that
		/// has no entry in these tables cannot be reached from Lua, so a new wrapper needs both its
		/// method and its entry here.
		/// </summary>
		public static void Register (System.IntPtr L)
		{
			// Each LuaMethod pairs a name taken from StringTable.Decoder by numeric id with one
			// static callback. The Lua-visible name of an entry is whatever that id resolves to,
			// so keep each id with its callback when editing or reordering.
			Lua.LuaMethod[] methods = new Lua.LuaMethod[] {new Lua.LuaMethod(StringTable.Decoder.Get(157220), new LuaInterface.LuaCSFunction(New)), new Lua.LuaMethod(StringTable.Decoder.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)), new Lua.LuaMethod(StringTable.Decoder.Get(665262), new LuaInterface.LuaCSFunction(add_OnStopTransformation)), new Lua.LuaMethod(StringTable.Decoder.Get(665314), new LuaInterface.LuaCSFunction(add_OnTransformation)), new Lua.LuaMethod(StringTable.Decoder.Get(665358), new LuaInterface.LuaCSFunction(remove_OnStopTransformation)), new Lua.LuaMethod(StringTable.Decoder.Get(665416), new LuaInterface.LuaCSFunction(remove_OnTransformation)), new Lua.LuaMethod(StringTable.Decoder.Get(73634), new LuaInterface.LuaCSFunction(CastNormalAttack)), new Lua.LuaMethod(StringTable.Decoder.Get(665466), new LuaInterface.LuaCSFunction(CastProfessionalSkill)), new Lua.LuaMethod(StringTable.Decoder.Get(665512), new LuaInterface.LuaCSFunction(CastStopTransformSkill)), new Lua.LuaMethod(StringTable.Decoder.Get(665560), new LuaInterface.LuaCSFunction(CastTransformSkill)), new Lua.LuaMethod(StringTable.Decoder.Get(665600), new LuaInterface.LuaCSFunction(CastWeaponPower)), new Lua.LuaMethod(StringTable.Decoder.Get(117040), new LuaInterface.LuaCSFunction(Destroy)), new Lua.LuaMethod(StringTable.Decoder.Get(264880), new LuaInterface.LuaCSFunction(DoCastPassiveSkillEffecting)), new Lua.LuaMethod(StringTable.Decoder.Get(264938), new LuaInterface.LuaCSFunction(DoCastSkillEffecting)), new Lua.LuaMethod(StringTable.Decoder.Get(612800), new LuaInterface.LuaCSFunction(Exile)), new Lua.LuaMethod(StringTable.Decoder.Get(265512), new LuaInterface.LuaCSFunction(GetCommonActionName)), new Lua.LuaMethod(StringTable.Decoder.Get(665634), new LuaInterface.LuaCSFunction(GetNormalAttackSkills)), new Lua.LuaMethod(StringTable.Decoder.Get(631096), new LuaInterface.LuaCSFunction(GetPlayerInfo)), new Lua.LuaMethod(StringTable.Decoder.Get(665680), new LuaInterface.LuaCSFunction(GetProfessionalSkill)), new Lua.LuaMethod(StringTable.Decoder.Get(265808), new LuaInterface.LuaCSFunction(GetRelationship)), new Lua.LuaMethod(StringTable.Decoder.Get(665724), new LuaInterface.LuaCSFunction(GetSkillList)), new Lua.LuaMethod(StringTable.Decoder.Get(266356), new LuaInterface.LuaCSFunction(GetSkillParticipantType)), new Lua.LuaMethod(StringTable.Decoder.Get(665752), new LuaInterface.LuaCSFunction(GetStopTransformSkill)), new Lua.LuaMethod(StringTable.Decoder.Get(665798), new LuaInterface.LuaCSFunction(GetTransformSkill)), new Lua.LuaMethod(StringTable.Decoder.Get(266512), new LuaInterface.LuaCSFunction(GetVariableValue)), new Lua.LuaMethod(StringTable.Decoder.Get(665836), new LuaInterface.LuaCSFunction(GetWeaponActionPostfix)), new Lua.LuaMethod(StringTable.Decoder.Get(665884), new LuaInterface.LuaCSFunction(GetWeaponPower)), new Lua.LuaMethod(StringTable.Decoder.Get(266568), new LuaInterface.LuaCSFunction(HideModelOnDead)), new Lua.LuaMethod(StringTable.Decoder.Get(268106), new LuaInterface.LuaCSFunction(RebuildCharacterDefaultWeapon)), new Lua.LuaMethod(StringTable.Decoder.Get(612906), new LuaInterface.LuaCSFunction(ReloadSkill)), new Lua.LuaMethod(StringTable.Decoder.Get(665916), new LuaInterface.LuaCSFunction(SetDisappearable)), new Lua.LuaMethod(StringTable.Decoder.Get(665952), new LuaInterface.LuaCSFunction(SetHideModelOnDead)), new Lua.LuaMethod(StringTable.Decoder.Get(665992), new LuaInterface.LuaCSFunction(SetPlayerInfo)), new Lua.LuaMethod(StringTable.Decoder.Get(666022), new LuaInterface.LuaCSFunction(SetPositionForLua)), new Lua.LuaMethod(StringTable.Decoder.Get(268790), new LuaInterface.LuaCSFunction(ShouldDisappear)), new Lua.LuaMethod(StringTable.Decoder.Get(666060), new LuaInterface.LuaCSFunction(ShowEquipGfx)), new Lua.LuaMethod(StringTable.Decoder.Get(461254), new LuaInterface.LuaCSFunction(StartPassiveSkills)), new Lua.LuaMethod(StringTable.Decoder.Get(666088), new LuaInterface.LuaCSFunction(StopPassiveSkills)), new Lua.LuaMethod(StringTable.Decoder.Get(666126), new LuaInterface.LuaCSFunction(StopProfessionalSkill)), new Lua.LuaMethod(StringTable.Decoder.Get(666172), new LuaInterface.LuaCSFunction(StopTransformSkill)), new Lua.LuaMethod(StringTable.Decoder.Get(666212), new LuaInterface.LuaCSFunction(StopWeaponPower)), new Lua.LuaMethod(StringTable.Decoder.Get(38868), new LuaInterface.LuaCSFunction(Tick))};
			// Each LuaField has a getter slot and a setter slot. Only the wings model config entry
			// supplies a setter; every other entry passes null, which makes those fields read-only
			// from Lua.
			Lua.LuaField[] fields = new Lua.LuaField[] {new Lua.LuaField(StringTable.Decoder.Get(666246), new LuaInterface.LuaCSFunction(get__wingsModelConfig), new LuaInterface.LuaCSFunction(set__wingsModelConfig)), new Lua.LuaField(StringTable.Decoder.Get(270034), new LuaInterface.LuaCSFunction(get_GetSFXRTPCValue), null), new Lua.LuaField(StringTable.Decoder.Get(613078), new LuaInterface.LuaCSFunction(get_RoleID), null), new Lua.LuaField(StringTable.Decoder.Get(633912), new LuaInterface.LuaCSFunction(get_GSID), null), new Lua.LuaField(StringTable.Decoder.Get(633860), new LuaInterface.LuaCSFunction(get_Name), null), new Lua.LuaField(StringTable.Decoder.Get(553126), new LuaInterface.LuaCSFunction(get_Level), null), new Lua.LuaField(StringTable.Decoder.Get(7370), new LuaInterface.LuaCSFunction(get_Gender), null), new Lua.LuaField(StringTable.Decoder.Get(634050), new LuaInterface.LuaCSFunction(get_Career), null), new Lua.LuaField(StringTable.Decoder.Get(634066), new LuaInterface.LuaCSFunction(get_SkinStyle), null), new Lua.LuaField(StringTable.Decoder.Get(12048), new LuaInterface.LuaCSFunction(get_WeaponType), null)};
			// The last argument names Client.Character.Character as the parent type of the
			// registered Player type. Members of Character are not repeated in these tables.
			Lua.LuaManager.RegisterLib(L, "Client.Character.Player", typeof(Client.Character.Player), methods, fields, typeof(Client.Character.Character));
		}
		/// <summary>
		/// Lua-side constructor. lua_gettop must return 0, so no arguments at all are accepted. It
		/// builds a Player with the parameterless constructor and pushes it as the single result. A
		/// call with one stray value gives a count of 1 and raises the error instead.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Client.Character.Player player;
				player = new Client.Character.Player();
				Lua.LuaManager.Push(L, player);
				return 1;
			}
			else
			{
				// The decoded message is followed by the received count, so a call with two
				// arguments produces a message that ends in 2. Every count check in this class
				// builds its error the same way.
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(666284) + count);
				// A callback's return value tells Lua how many results it pushed. Nothing is
				// pushed on this path.
				return 0;
			}
		}
		/// <summary>
		/// Pushes the System.Type object for Player. It never calls lua_gettop, so any arguments on
		/// the stack are ignored.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType (System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(Client.Character.Player));
			return 1;
		}
		/// <summary>
		/// Subscribes a Lua function to OnStopTransformation, with the player in slot 1 and the
		/// function in slot 2. This wrapper does not check the argument count. The delegate
		/// wrapping the function is pushed back as the only result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnStopTransformation (System.IntPtr L)
		{
			Client.Character.Player player;
			System.Action<Client.Character.Player> handler;
			PlayerWrap.StopTransformationHandler closure = new PlayerWrap.StopTransformationHandler();
			player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
			// The LuaFunction is stored on a fresh closure object so the delegate has a target
			// that carries it. Each call builds a new closure, so subscribing the same Lua
			// function twice adds two distinct handlers, and both fire.
			closure.function = Lua.LuaManager.GetFunction(L, 2);
			// When slot 2 yields no function, handler is null. That null is both added to the
			// event and pushed back to Lua.
			handler = closure.function == null ? null : new System.Action<Client.Character.Player>(closure.Invoke);
			player.OnStopTransformation += handler;
			// Lua must keep this returned object to unsubscribe later. Removal matches delegates
			// by target and method, and a delegate built from a new closure around the same Lua
			// function would not be equal.
			Lua.LuaManager.Push(L, handler);
			return 1;
		}
		/// <summary>
		/// Same flow as add_OnStopTransformation, but for OnTransformation, using the
		/// TransformationHandler closure. The two events keep separate subscriber lists.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnTransformation (System.IntPtr L)
		{
			Client.Character.Player player;
			System.Action<Client.Character.Player> handler;
			PlayerWrap.TransformationHandler closure = new PlayerWrap.TransformationHandler();
			player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
			closure.function = Lua.LuaManager.GetFunction(L, 2);
			handler = closure.function == null ? null : new System.Action<Client.Character.Player>(closure.Invoke);
			player.OnTransformation += handler;
			Lua.LuaManager.Push(L, handler);
			return 1;
		}
		/// <summary>
		/// Removes the delegate in slot 2 from the player in slot 1, without checking the argument
		/// count. Slot 2 must hold the handler that add_OnStopTransformation returned, because only
		/// an equal delegate detaches the subscription. No results are pushed.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnStopTransformation (System.IntPtr L)
		{
			Client.Character.Player player;
			System.Action<Client.Character.Player> handler;
			player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
			handler = (System.Action<Client.Character.Player>) Lua.LuaManager.GetNetObject(L, 2);
			player.OnStopTransformation -= handler;
			return 0;
		}
		/// <summary>
		/// Counterpart of add_OnTransformation. It needs the exact handler object that call
		/// returned, for the same equality reason as remove_OnStopTransformation.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnTransformation (System.IntPtr L)
		{
			Client.Character.Player player;
			System.Action<Client.Character.Player> handler;
			player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
			handler = (System.Action<Client.Character.Player>) Lua.LuaManager.GetNetObject(L, 2);
			player.OnTransformation -= handler;
			return 0;
		}
		/// <summary>
		/// A count of 1 means only the player is on the stack, with no extra arguments. The call is
		/// forwarded to Player.CastNormalAttack and nothing is returned to Lua.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int CastNormalAttack (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				player.CastNormalAttack();
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(666382) + count);
				return 0;
			}
		}
		/// <summary>
		/// Takes the player, a skill index and a skill object, and returns two values to Lua: the
		/// CastSkillResult as a number, then the skill. The skill is passed by ref, so
		/// Player.CastProfessionalSkill may replace it, and Lua then receives the replacement
		/// rather than the object it passed in.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int CastProfessionalSkill (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Client.Character.Player player;
				int index;
				Unique.Skill.Skill skill;
				Client.Character.CastSkillResult result;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				// Lua numbers arrive as doubles, and this cast truncates toward zero: an index of
				// 2.9 becomes 2, and -0.5 becomes 0. Every index argument in this class is
				// converted the same way.
				index = (int) Lua.LuaManager.GetNumber(L, 2);
				skill = (Unique.Skill.Skill) Lua.LuaManager.GetNetObject(L, 3);
				result = player.CastProfessionalSkill(index, ref skill);
				// The enum is converted to its int value and then to a double, so Lua receives a
				// plain number, not an object.
				LuaInterface.LuaDLL.lua_pushnumber(L, (double) ((int) result));
				Lua.LuaManager.Push(L, skill);
				// Results reach Lua in push order. A call that passes player, index and skill gets
				// back the result first and the skill second.
				return 2;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(666506) + count);
				return 0;
			}
		}
		/// <summary>
		/// Like CastProfessionalSkill but with no index. A count of 2 covers the player and the
		/// skill, and the same two-result shape applies.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int CastStopTransformSkill (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				Unique.Skill.Skill skill;
				Client.Character.CastSkillResult result;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				skill = (Unique.Skill.Skill) Lua.LuaManager.GetNetObject(L, 2);
				result = player.CastStopTransformSkill(ref skill);
				LuaInterface.LuaDLL.lua_pushnumber(L, (double) ((int) result));
				Lua.LuaManager.Push(L, skill);
				return 2;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(666640) + count);
				return 0;
			}
		}
		/// <summary>
		/// Same three-argument, two-result shape as CastProfessionalSkill, forwarding to
		/// Player.CastTransformSkill. The index is truncated to int in the same way.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int CastTransformSkill (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Client.Character.Player player;
				int index;
				Unique.Skill.Skill skill;
				Client.Character.CastSkillResult result;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				index = (int) Lua.LuaManager.GetNumber(L, 2);
				skill = (Unique.Skill.Skill) Lua.LuaManager.GetNetObject(L, 3);
				result = player.CastTransformSkill(index, ref skill);
				LuaInterface.LuaDLL.lua_pushnumber(L, (double) ((int) result));
				Lua.LuaManager.Push(L, skill);
				return 2;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(666776) + count);
				return 0;
			}
		}
		/// <summary>
		/// Same three-argument, two-result shape, forwarding to Player.CastWeaponPower. The skill
		/// slot is read back after the call, so a replacement made by the player method reaches
		/// Lua.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int CastWeaponPower (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Client.Character.Player player;
				int index;
				Unique.Skill.Skill skill;
				Client.Character.CastSkillResult result;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				index = (int) Lua.LuaManager.GetNumber(L, 2);
				skill = (Unique.Skill.Skill) Lua.LuaManager.GetNetObject(L, 3);
				result = player.CastWeaponPower(index, ref skill);
				LuaInterface.LuaDLL.lua_pushnumber(L, (double) ((int) result));
				Lua.LuaManager.Push(L, skill);
				return 2;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(666904) + count);
				return 0;
			}
		}
		/// <summary>
		/// Accepts only the player argument, forwards to Player.Destroy, and pushes no results.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Destroy (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				player.Destroy();
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(667026) + count);
				return 0;
			}
		}
		/// <summary>
		/// Four arguments: the player, a PassiveSkill, a receiver and effect data. Each is fetched
		/// as an object and cast to its C# type. A non-null value of the wrong type in any slot
		/// makes its cast throw before Player.DoCastPassiveSkillEffecting is reached.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int DoCastPassiveSkillEffecting (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 4)
			{
				Client.Character.Player player;
				Unique.Skill.PassiveSkill skill;
				Unique.Skill.ISkillReceiver receiver;
				Unique.Skill.EffectData effect;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				skill = (Unique.Skill.PassiveSkill) Lua.LuaManager.GetNetObject(L, 2);
				receiver = (Unique.Skill.ISkillReceiver) Lua.LuaManager.GetNetObject(L, 3);
				effect = (Unique.Skill.EffectData) Lua.LuaManager.GetNetObject(L, 4);
				player.DoCastPassiveSkillEffecting(skill, receiver, effect);
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(667132) + count);
				return 0;
			}
		}
		/// <summary>
		/// Same shape as DoCastPassiveSkillEffecting, except that slot 2 is cast to the general
		/// Skill type rather than PassiveSkill.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int DoCastSkillEffecting (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 4)
			{
				Client.Character.Player player;
				Unique.Skill.Skill skill;
				Unique.Skill.ISkillReceiver receiver;
				Unique.Skill.EffectData effect;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				skill = (Unique.Skill.Skill) Lua.LuaManager.GetNetObject(L, 2);
				receiver = (Unique.Skill.ISkillReceiver) Lua.LuaManager.GetNetObject(L, 3);
				effect = (Unique.Skill.EffectData) Lua.LuaManager.GetNetObject(L, 4);
				player.DoCastSkillEffecting(skill, receiver, effect);
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(667278) + count);
				return 0;
			}
		}
		/// <summary>
		/// Accepts only the player argument, forwards to Player.Exile, and pushes no results.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Exile (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				player.Exile();
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(667410) + count);
				return 0;
			}
		}
		/// <summary>
		/// Accepts two forms. With a count of 2 (player and action name), the flag defaults to
		/// false. With a count of 3, the flag is read from slot 3. Any other count raises the
		/// error. Both forms push the resulting string as one result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetCommonActionName (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				string action;
				string actionName;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				action = Lua.LuaManager.GetString(L, 2);
				// The literal false is the default when the third argument is left out. A call
				// without it therefore behaves the same as one that passes false explicitly.
				actionName = player.GetCommonActionName(action, false);
				LuaInterface.LuaDLL.lua_pushstring(L, actionName);
				return 1;
			}
			else
			{
				// The three-argument form is tested only after the two-argument test fails. A
				// count of 4 or more falls through to the error.
				if (count == 3)
				{
					Client.Character.Player player;
					string action;
					bool flag;
					string actionName;
					player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
					action = Lua.LuaManager.GetString(L, 2);
					flag = Lua.LuaManager.GetBoolean(L, 3);
					actionName = player.GetCommonActionName(action, flag);
					LuaInterface.LuaDLL.lua_pushstring(L, actionName);
					return 1;
				}
				else
				{
					LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(667512) + count);
					return 0;
				}
			}
		}
		/// <summary>
		/// Pushes the single Skill that Player.GetNormalAttackSkills returns for the truncated
		/// index. One object is pushed per call.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetNormalAttackSkills (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				int index;
				Unique.Skill.Skill skill;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				index = (int) Lua.LuaManager.GetNumber(L, 2);
				skill = player.GetNormalAttackSkills(index);
				Lua.LuaManager.Push(L, skill);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(667642) + count);
				return 0;
			}
		}
		/// <summary>
		/// Pushes the player's PlayerInfo object. SetPlayerInfo takes an object of the same type in
		/// slot 2.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetPlayerInfo (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				Client.PlayerInfo info;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				info = player.GetPlayerInfo();
				Lua.LuaManager.Push(L, info);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(667776) + count);
				return 0;
			}
		}
		/// <summary>
		/// Pushes the Skill that Player.GetProfessionalSkill returns for the truncated index in
		/// slot 2.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetProfessionalSkill (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				int index;
				Unique.Skill.Skill skill;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				index = (int) Lua.LuaManager.GetNumber(L, 2);
				skill = player.GetProfessionalSkill(index);
				Lua.LuaManager.Push(L, skill);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(667894) + count);
				return 0;
			}
		}
		/// <summary>
		/// Takes only the player and returns one number.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetRelationship (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				Unique.Relationship relationship;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				relationship = player.GetRelationship();
				// The Relationship enum goes out as its numeric value, converted to int and then
				// to double.
				LuaInterface.LuaDLL.lua_pushnumber(L, (double) ((int) relationship));
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(668026) + count);
				return 0;
			}
		}
		/// <summary>
		/// Pushes the PlayerSkillList object as one result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetSkillList (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				Client.Character.PlayerSkillList skillList;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				skillList = player.GetSkillList();
				Lua.LuaManager.Push(L, skillList);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(668148) + count);
				return 0;
			}
		}
		/// <summary>
		/// The participant type is already an int, so it is pushed directly. The implicit widening
		/// from int to double is exact for every int value.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetSkillParticipantType (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				int participantType;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				participantType = player.GetSkillParticipantType();
				LuaInterface.LuaDLL.lua_pushnumber(L, participantType);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(668264) + count);
				return 0;
			}
		}
		/// <summary>
		/// Unlike GetTransformSkill, this getter takes no index, so the count must be 1.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetStopTransformSkill (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				Unique.Skill.Skill skill;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				skill = player.GetStopTransformSkill();
				Lua.LuaManager.Push(L, skill);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(668402) + count);
				return 0;
			}
		}
		/// <summary>
		/// Pushes the Skill that Player.GetTransformSkill returns for the truncated index in slot
		/// 2.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetTransformSkill (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				int index;
				Unique.Skill.Skill skill;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				index = (int) Lua.LuaManager.GetNumber(L, 2);
				skill = player.GetTransformSkill(index);
				Lua.LuaManager.Push(L, skill);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(668536) + count);
				return 0;
			}
		}
		/// <summary>
		/// Looks up a float value by the name in slot 2 and pushes it widened to double. The
		/// widening keeps the float's exact value, so 0.1f reaches Lua as about 0.10000000149.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetVariableValue (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				string variableName;
				float value;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				variableName = Lua.LuaManager.GetString(L, 2);
				value = player.GetVariableValue(variableName);
				LuaInterface.LuaDLL.lua_pushnumber(L, (double) value);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(668662) + count);
				return 0;
			}
		}
		/// <summary>
		/// This is a static member of Player, so there is no player argument: slot 1 holds the
		/// weapon type as a number, and the count must be 1. Calling it on a player instance would
		/// also pass the player, giving a count of 2 and raising the error.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetWeaponActionPostfix (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.WeaponType weaponType;
				string postfix;
				// The number is truncated to int and then cast to WeaponType, and C# does not
				// check that the int names a defined member. So 2.7 becomes 2, and any int value
				// passes through unchanged.
				weaponType = (Client.WeaponType) ((int) Lua.LuaManager.GetNumber(L, 1));
				postfix = Client.Character.Player.GetWeaponActionPostfix(weaponType);
				LuaInterface.LuaDLL.lua_pushstring(L, postfix);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(668786) + count);
				return 0;
			}
		}
		/// <summary>
		/// Pushes the Skill that Player.GetWeaponPower returns for the truncated index in slot 2.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetWeaponPower (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				int index;
				Unique.Skill.Skill skill;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				index = (int) Lua.LuaManager.GetNumber(L, 2);
				skill = player.GetWeaponPower(index);
				Lua.LuaManager.Push(L, skill);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(668922) + count);
				return 0;
			}
		}
		/// <summary>
		/// Query side of SetHideModelOnDead. It pushes the current bool as one result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int HideModelOnDead (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				bool hide;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				hide = player.HideModelOnDead();
				LuaInterface.LuaDLL.lua_pushboolean(L, hide);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(669042) + count);
				return 0;
			}
		}
		/// <summary>
		/// Accepts only the player argument, forwards to Player.RebuildCharacterDefaultWeapon, and
		/// pushes no results.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int RebuildCharacterDefaultWeapon (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				player.RebuildCharacterDefaultWeapon();
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(669164) + count);
				return 0;
			}
		}
		/// <summary>
		/// Accepts only the player argument, forwards to Player.ReloadSkill, and pushes no results.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int ReloadSkill (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				player.ReloadSkill();
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(669314) + count);
				return 0;
			}
		}
		/// <summary>
		/// Reads the bool in slot 2 with LuaManager.GetBoolean and forwards it. ShouldDisappear is
		/// the matching query.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int SetDisappearable (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				bool disappearable;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				disappearable = Lua.LuaManager.GetBoolean(L, 2);
				player.SetDisappearable(disappearable);
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(669428) + count);
				return 0;
			}
		}
		/// <summary>
		/// Setter paired with HideModelOnDead. The bool comes from slot 2.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int SetHideModelOnDead (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				bool hide;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				hide = Lua.LuaManager.GetBoolean(L, 2);
				player.SetHideModelOnDead(hide);
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(669552) + count);
				return 0;
			}
		}
		/// <summary>
		/// Slot 2 is cast to PlayerInfo. A non-null value of another type makes the cast throw
		/// before Player.SetPlayerInfo runs.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int SetPlayerInfo (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				Client.PlayerInfo info;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				info = (Client.PlayerInfo) Lua.LuaManager.GetNetObject(L, 2);
				player.SetPlayerInfo(info);
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(669680) + count);
				return 0;
			}
		}
		/// <summary>
		/// Slot 2 is read by LuaManager.GetVector3, so Lua passes whatever vector form that helper
		/// accepts. The result goes to Player.SetPositionForLua unchanged.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int SetPositionForLua (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				UnityEngine.Vector3 position;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				position = Lua.LuaManager.GetVector3(L, 2);
				player.SetPositionForLua(position);
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(669798) + count);
				return 0;
			}
		}
		/// <summary>
		/// Pushes Player.ShouldDisappear as a Lua boolean.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int ShouldDisappear (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				bool disappear;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				disappear = player.ShouldDisappear();
				LuaInterface.LuaDLL.lua_pushboolean(L, disappear);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(669924) + count);
				return 0;
			}
		}
		/// <summary>
		/// Forwards the bool in slot 2 to Player.ShowEquipGfx and pushes no results.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int ShowEquipGfx (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				bool show;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				show = Lua.LuaManager.GetBoolean(L, 2);
				player.ShowEquipGfx(show);
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(670046) + count);
				return 0;
			}
		}
		/// <summary>
		/// Accepts only the player argument. StopPassiveSkills is its counterpart.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int StartPassiveSkills (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				player.StartPassiveSkills();
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(670162) + count);
				return 0;
			}
		}
		/// <summary>
		/// Accepts only the player argument and forwards to Player.StopPassiveSkills.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int StopPassiveSkills (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.Character.Player player;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				player.StopPassiveSkills();
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(670290) + count);
				return 0;
			}
		}
		/// <summary>
		/// Takes the same arguments in the same order as CastProfessionalSkill and returns the same
		/// two results: the result code as a number, then the skill after the ref call.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int StopProfessionalSkill (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Client.Character.Player player;
				int index;
				Unique.Skill.Skill skill;
				Client.Character.CastSkillResult result;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				index = (int) Lua.LuaManager.GetNumber(L, 2);
				skill = (Unique.Skill.Skill) Lua.LuaManager.GetNetObject(L, 3);
				result = player.StopProfessionalSkill(index, ref skill);
				LuaInterface.LuaDLL.lua_pushnumber(L, (double) ((int) result));
				Lua.LuaManager.Push(L, skill);
				return 2;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(670416) + count);
				return 0;
			}
		}
		/// <summary>
		/// Three arguments and two results, forwarding to Player.StopTransformSkill. Unlike
		/// CastStopTransformSkill, this takes an index.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int StopTransformSkill (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Client.Character.Player player;
				int index;
				Unique.Skill.Skill skill;
				Client.Character.CastSkillResult result;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				index = (int) Lua.LuaManager.GetNumber(L, 2);
				skill = (Unique.Skill.Skill) Lua.LuaManager.GetNetObject(L, 3);
				result = player.StopTransformSkill(index, ref skill);
				LuaInterface.LuaDLL.lua_pushnumber(L, (double) ((int) result));
				Lua.LuaManager.Push(L, skill);
				return 2;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(670550) + count);
				return 0;
			}
		}
		/// <summary>
		/// Three arguments and two results, the stop counterpart of CastWeaponPower.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int StopWeaponPower (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Client.Character.Player player;
				int index;
				Unique.Skill.Skill skill;
				Client.Character.CastSkillResult result;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				index = (int) Lua.LuaManager.GetNumber(L, 2);
				skill = (Unique.Skill.Skill) Lua.LuaManager.GetNetObject(L, 3);
				result = player.StopWeaponPower(index, ref skill);
				LuaInterface.LuaDLL.lua_pushnumber(L, (double) ((int) result));
				Lua.LuaManager.Push(L, skill);
				return 2;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(670678) + count);
				return 0;
			}
		}
		/// <summary>
		/// Forwards the time delta in slot 2 to Player.Tick, with the player in slot 1.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Tick (System.IntPtr L)
		{
			int count;
			count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.Character.Player player;
				float deltaTime;
				player = (Client.Character.Player) Lua.LuaManager.GetNetObject(L, 1);
				// The delta is narrowed from double to float, so 1/60 (0.016666...) becomes the
				// nearest float, about 0.0166667.
				deltaTime = (float) Lua.LuaManager.GetNumber(L, 2);
				player.Tick(deltaTime);
				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(670800) + count);
				return 0;
			}
		}
		/// <summary>
		/// Reads the static Player._wingsModelConfig. The stack is not inspected, so every Player
		/// shares the same value.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get__wingsModelConfig (System.IntPtr L)
		{
			Lua.LuaManager.Push(L, Client.Character.Player._wingsModelConfig);
			return 1;
		}
		/// <summary>
		/// Assigns the static config from stack slot 3, skipping slots 1 and 2, which hold the
		/// object and the field key ahead of the new value. Because the field is static, a write
		/// through one player changes it for all players.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set__wingsModelConfig (System.IntPtr L)
		{
			Client.Character.Player._wingsModelConfig = (Metadata.ClientConfig.WingsModelConfig) Lua.LuaManager.GetNetObject(L, 3);
			return 0;
		}
		/// <summary>
		/// Instance field getters fetch the target with GetLuaObject and check it for null. On
		/// null, they raise a Lua error with a message specific to that field.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_GetSFXRTPCValue (System.IntPtr L)
		{
			object target = Lua.LuaManager.GetLuaObject(L, 1);
			if (target == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(292872));
			}
			// Only the null case is checked. A non-null target of another type makes this cast
			// throw instead of raising a Lua error.
			Client.Character.Player player = (Client.Character.Player) target;
			Lua.LuaManager.Push(L, player.GetSFXRTPCValue);
			return 1;
		}
		/// <summary>
		/// Read-only, with no setter registered. Pushes RoleID with LuaManager.Push.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_RoleID (System.IntPtr L)
		{
			object target = Lua.LuaManager.GetLuaObject(L, 1);
			if (target == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(615194));
			}
			Client.Character.Player player = (Client.Character.Player) target;
			Lua.LuaManager.Push(L, player.RoleID);
			return 1;
		}
		/// <summary>
		/// Read-only. Pushes GSID with the same null check and cast as the other instance getters.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_GSID (System.IntPtr L)
		{
			object target = Lua.LuaManager.GetLuaObject(L, 1);
			if (target == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(636058));
			}
			Client.Character.Player player = (Client.Character.Player) target;
			Lua.LuaManager.Push(L, player.GSID);
			return 1;
		}
		/// <summary>
		/// Read-only. Pushes the player's Name.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Name (System.IntPtr L)
		{
			object target = Lua.LuaManager.GetLuaObject(L, 1);
			if (target == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(635714));
			}
			Client.Character.Player player = (Client.Character.Player) target;
			Lua.LuaManager.Push(L, player.Name);
			return 1;
		}
		/// <summary>
		/// Read-only. Level is pushed as is, with no conversion.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Level (System.IntPtr L)
		{
			object target = Lua.LuaManager.GetLuaObject(L, 1);
			if (target == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(554482));
			}
			Client.Character.Player player = (Client.Character.Player) target;
			Lua.LuaManager.Push(L, player.Level);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Gender (System.IntPtr L)
		{
			object target = Lua.LuaManager.GetLuaObject(L, 1);
			if (target == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(637074));
			}
			Client.Character.Player player = (Client.Character.Player) target;
			// The enum is cast to int before Push, so Lua receives a number. Career and WeaponType
			// below follow the same rule.
			Lua.LuaManager.Push(L, (int) player.Gender);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Career (System.IntPtr L)
		{
			object target = Lua.LuaManager.GetLuaObject(L, 1);
			if (target == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(636922));
			}
			Client.Character.Player player = (Client.Character.Player) target;
			Lua.LuaManager.Push(L, (int) player.Career);
			return 1;
		}
		/// <summary>
		/// Read-only. SkinStyle is pushed without an int cast.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_SkinStyle (System.IntPtr L)
		{
			object target = Lua.LuaManager.GetLuaObject(L, 1);
			if (target == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(637226));
			}
			Client.Character.Player player = (Client.Character.Player) target;
			Lua.LuaManager.Push(L, player.SkinStyle);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_WeaponType (System.IntPtr L)
		{
			object target = Lua.LuaManager.GetLuaObject(L, 1);
			if (target == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Decoder.Get(670900));
			}
			Client.Character.Player player = (Client.Character.Player) target;
			Lua.LuaManager.Push(L, (int) player.WeaponType);
			return 1;
		}
		/// <summary>
		/// Holds a LuaFunction so it can serve as the target of an Action&lt;Player&gt;. While the
		/// delegate is subscribed, the event keeps this object, and with it the LuaFunction
		/// reference.
		/// </summary>
		private sealed class StopTransformationHandler
		{
			/// <summary>
			/// Set by add_OnStopTransformation right after construction. No delegate is created
			/// when it is null, so Invoke never runs with a null function.
			/// </summary>
			internal LuaInterface.LuaFunction function;
			public StopTransformationHandler (): base()
	=> ModuleGuard.Runtime.Initialize();
			/// <summary>
			/// Forwards the player that the event passes to the stored Lua function through
			/// CallAction.
			/// </summary>
			internal void Invoke (Client.Character.Player player)
			{
				this.function.CallAction(player);
			}
		}
		/// <summary>
		/// Same structure as StopTransformationHandler, used only for OnTransformation
		/// subscriptions.
		/// </summary>
		private sealed class TransformationHandler
		{
			internal LuaInterface.LuaFunction function;
			public TransformationHandler (): base()
	=> ModuleGuard.Runtime.Initialize();
			internal void Invoke (Client.Character.Player player)
			{
				this.function.CallAction(player);
			}
		}
	}
 }
