/*
 * Exposes Metadata.PetStat to Lua under that name as a record that scripts read. Register pairs
 * New, GetClassType and a __tostring callback with 27 named fields whose setter slot is null, so
 * this binding gives scripts no way to assign them. Every field getter takes the same steps: fetch
 * the object from stack slot 1, raise a Lua error if none resolves, cast it to PetStat, push one
 * field value and return 1. New only constructs a default instance, and no member here writes to a
 * PetStat.
 */
namespace Lua.AutoWrap
{
	using System;
		using LuaInterface;
		
	public class PetStatWrap
	{
			public PetStatWrap()
			{
			}
			
			public static void Register(IntPtr L)
			{
				// __tostring is the standard Lua metamethod name that tostring looks for, so the
				// spelling must stay exact.
				LuaMethod[] staticMethods = new LuaMethod[]{
						new LuaMethod("New", New),
						new LuaMethod("GetClassType", GetClassType),
						new LuaMethod("__tostring", __tostring),
				};

				// Each entry maps a Lua field name to its getter with a null setter; the order of
				// this list matches the order of the getters below, which makes a missing pair
				// easy to spot when a field is added.
				LuaField[] fileds = new LuaField[]{
					new LuaField("max_health_point", get_max_health_point, null),
					new LuaField("max_magic_point", get_max_magic_point, null),
					new LuaField("attack_point", get_attack_point, null),
					new LuaField("armor_point", get_armor_point, null),
					new LuaField("critical_hit_chance", get_critical_hit_chance, null),
					new LuaField("critical_hit_damage", get_critical_hit_damage, null),
					new LuaField("block_chance", get_block_chance, null),
					new LuaField("block_damage", get_block_damage, null),
					new LuaField("base_move_speed", get_base_move_speed, null),
					new LuaField("current_move_speed", get_current_move_speed, null),
					new LuaField("attack_speed", get_attack_speed, null),
					new LuaField("skill_cost_rate", get_skill_cost_rate, null),
					new LuaField("skill_cool_speed", get_skill_cool_speed, null),
					new LuaField("restore_health", get_restore_health, null),
					new LuaField("restore_magic", get_restore_magic, null),
					new LuaField("attack_restore_health", get_attack_restore_health, null),
					new LuaField("attack_restore_magic", get_attack_restore_magic, null),
					new LuaField("damage_bonus", get_damage_bonus, null),
					new LuaField("damage_reduction", get_damage_reduction, null),
					new LuaField("attack_restore_health_rate", get_attack_restore_health_rate, null),
					new LuaField("critical_hit_chance_rating", get_critical_hit_chance_rating, null),
					new LuaField("critical_hit_damage_rating", get_critical_hit_damage_rating, null),
					new LuaField("block_chance_rating", get_block_chance_rating, null),
					new LuaField("block_damage_rating", get_block_damage_rating, null),
					new LuaField("attack_speed_rating", get_attack_speed_rating, null),
					new LuaField("attack_point_rating", get_attack_point_rating, null),
					new LuaField("attack_restore_health_rating", get_attack_restore_health_rating, null),
					
				};
				
				// A getter defined below but left out of the list above is never registered, so it
				// cannot be reached from Lua.
				LuaManager.RegisterLib(L, "Metadata.PetStat", typeof(Metadata.PetStat), staticMethods, fileds, typeof(System.Object));
			}
		
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int New(IntPtr L)
			{
				int count = LuaDLL.lua_gettop(L);
		
				// Only a call with no arguments constructs; PetStat.New(5) has a count of 1 and
				// falls through to the error.
				if (count == 0)
				{
					Metadata.PetStat obj = new Metadata.PetStat();
					LuaManager.Push(L, obj);
					return 1;
				}
		
				// The count follows the method name directly, so one stray argument produces a
				// message ending in New1.
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.PetStat.New" + count);
				return 0;
			}
		
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int GetClassType(IntPtr L)
			{
				// Does not read the stack, so extra arguments are ignored.
				LuaManager.Push(L, typeof(Metadata.PetStat));
				return 1;
			}

			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int __tostring(IntPtr L)
			{
				int count = LuaDLL.lua_gettop(L);
				
				// Exactly one value, the PetStat itself, is expected; the text comes from
				// PetStat's own ToString, so its format is defined there.
				if (count == 1)
				{
					Metadata.PetStat obj = (Metadata.PetStat)LuaManager.GetNetObject(L, 1);
					System.String ret = obj.ToString();
					LuaDLL.lua_pushstring(L, ret);
					return 1;
				}
		
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.PetStat.__tostring" + count);
				return 0;
			}
			
			/// <summary>
			/// Template for every getter below: slot 1 holds the PetStat being read, and the
			/// function leaves exactly one value, the field, on the Lua stack.
			/// </summary>
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_max_health_point(IntPtr L)
			{
				// The getters read slot 1 with GetLuaObject, while __tostring uses GetNetObject;
				// both take the object from the same slot.
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					// The message names the class but not the field, so it reads the same for all
					// 27 getters.
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				// If slot 1 holds an object of some other C# type, this cast throws
				// InvalidCastException instead of raising a Lua error.
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Which Push overload runs is decided by the declared type of max_health_point, so
				// changing that field's type changes what Lua receives.
				LuaManager.Push(L, obj.max_health_point);
				// Lua takes this count as the number of results pushed, here the single field
				// value.
				return 1;
			}
			
			/// <summary>
			/// Same steps for max_magic_point; its setter slot in Register is null, so this binding
			/// offers no way to assign it from Lua.
			/// </summary>
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_max_magic_point(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				LuaManager.Push(L, obj.max_magic_point);
				return 1;
			}
			
			/// <summary>
			/// attack_point and attack_point_rating are separate fields with separate getters;
			/// reading one never touches the other.
			/// </summary>
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_attack_point(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				LuaManager.Push(L, obj.attack_point);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_armor_point(IntPtr L)
			{
				// There is no lua_gettop check in the getters, so any values beyond slot 1 are
				// left unread.
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				LuaManager.Push(L, obj.armor_point);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_critical_hit_chance(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Pushes critical_hit_chance as stored; nothing here derives it from
				// critical_hit_chance_rating or the reverse.
				LuaManager.Push(L, obj.critical_hit_chance);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_critical_hit_damage(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// The value is read at call time, so each access from Lua sees the field as it is
				// then.
				LuaManager.Push(L, obj.critical_hit_damage);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_block_chance(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// block_chance_rating is pushed by its own getter near the end of the file.
				LuaManager.Push(L, obj.block_chance);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_block_damage(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				LuaManager.Push(L, obj.block_damage);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_base_move_speed(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// base_move_speed and current_move_speed are read independently, and neither
				// getter computes one from the other.
				LuaManager.Push(L, obj.base_move_speed);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_current_move_speed(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// To rename the Lua-side name, change the string in the Register list; the C#
				// getter name can stay as it is.
				LuaManager.Push(L, obj.current_move_speed);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_attack_speed(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// attack_speed_rating comes from a different field through its own getter.
				LuaManager.Push(L, obj.attack_speed);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_skill_cost_rate(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Like every getter here, it returns 1 even though the value may be any type Push
				// accepts.
				LuaManager.Push(L, obj.skill_cost_rate);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_skill_cool_speed(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Adding a new stat means writing a getter like this one and adding a matching
				// LuaField entry in Register.
				LuaManager.Push(L, obj.skill_cool_speed);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_restore_health(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// restore_health and attack_restore_health are distinct fields, each with its own
				// getter.
				LuaManager.Push(L, obj.restore_health);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_restore_magic(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Pushes restore_magic; attack_restore_magic is a separate field.
				LuaManager.Push(L, obj.restore_magic);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_attack_restore_health(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// attack_restore_health has three related fields here, the plain value, a rate and
				// a rating, each pushed separately.
				LuaManager.Push(L, obj.attack_restore_health);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_attack_restore_magic(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Only the cast to PetStat checks the type, so this getter cannot tell one PetStat
				// apart from another.
				LuaManager.Push(L, obj.attack_restore_magic);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_damage_bonus(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// damage_bonus and damage_reduction are two independent fields; this getter reads
				// only the first.
				LuaManager.Push(L, obj.damage_bonus);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_damage_reduction(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Pushes damage_reduction unchanged; any clamping or combining happens outside
				// this wrapper.
				LuaManager.Push(L, obj.damage_reduction);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_attack_restore_health_rate(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Reads the _rate field, not the _rating field; the two differ only in their last
				// letters, so check the suffix when editing.
				LuaManager.Push(L, obj.attack_restore_health_rate);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_critical_hit_chance_rating(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// The *_rating fields start here and run to the end of the file, one getter per
				// field.
				LuaManager.Push(L, obj.critical_hit_chance_rating);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_critical_hit_damage_rating(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// A nil or missing self has already been turned away by the null check above this
				// cast.
				LuaManager.Push(L, obj.critical_hit_damage_rating);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_block_chance_rating(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Pairs with get_block_chance; both read the same object but different fields.
				LuaManager.Push(L, obj.block_chance_rating);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_block_damage_rating(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Pushes block_damage_rating; block_damage has its own getter.
				LuaManager.Push(L, obj.block_damage_rating);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_attack_speed_rating(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Reads attack_speed_rating rather than attack_speed.
				LuaManager.Push(L, obj.attack_speed_rating);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_attack_point_rating(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// Reads attack_point_rating rather than attack_point.
				LuaManager.Push(L, obj.attack_point_rating);
				return 1;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int get_attack_restore_health_rating(IntPtr L)
			{
				object o = LuaManager.GetLuaObject(L, 1);
				
				if(o == null)
				{
					LuaDLL.luaL_error(L, "invalid arguments to 'Metadata.PetStat'");
				}
				
				Metadata.PetStat obj = (Metadata.PetStat)o;
				// The last registered field; it matches the final entry in the Register list.
				LuaManager.Push(L, obj.attack_restore_health_rating);
				return 1;
			}
	}
}
