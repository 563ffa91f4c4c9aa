/*
 * Exposes Metadata.WeaponItemTemplate to Lua. Register builds one array of callable methods and
 * one array of properties, then passes both to LuaManager.RegisterLib with the wrapped type and
 * Metadata.EquipItemTemplate as the base type. Each callback below receives only the Lua state
 * pointer, reads its arguments from the Lua stack and returns the number of results it pushed.
 * Most method callbacks check the argument count and then take the object from stack slot 1
 * through GetNetObject. Property callbacks instead fetch the object through GetLuaObject and test
 * it for null. Only min_random_damage and max_random_damage can be written from Lua.
 */
using System;
using Lua;

namespace Lua.AutoWrap {
    public class WeaponItemTemplateWrap {
        public WeaponItemTemplateWrap() {
        }
        /// <summary>
        /// 라이브러리를 Lua로 등록한다.
        /// </summary>
        /// <param name="L"></param>
        public static void Register(IntPtr L) {
            // Each entry pairs a Lua-side name, looked up by number through
            // MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL, with its callback. The keys for New,
            // GetClassType and __tostring are the same numbers the other wrappers use.
            var methods = new[]{
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(157220), new LuaInterface.LuaCSFunction(New)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(157230), new LuaInterface.LuaCSFunction(GetClassType)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(54038), new LuaInterface.LuaCSFunction(__tostring)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(915866), new LuaInterface.LuaCSFunction(GetFemaleLeftHandModel)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(915914), new LuaInterface.LuaCSFunction(GetFemaleRightHandModel)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(915964), new LuaInterface.LuaCSFunction(GetMaleLeftHandModel)),
				new Lua.LuaMethod(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916008), new LuaInterface.LuaCSFunction(GetMaleRightHandModel)),
			};

            // Each LuaField takes a name, a getter and a setter. The first five pass null as the
            // setter, so Lua gets no setter for weapon_type, normal_attack_skills,
            // weapon_power_skill, weapon_power_skill_level or weapon_model_template.
            var fields = new[] {
                new Lua.LuaField(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916054), new LuaInterface.LuaCSFunction(get_weapon_type), null),
                new Lua.LuaField(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916080), new LuaInterface.LuaCSFunction(get_normal_attack_skills), null),
                new Lua.LuaField(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916124), new LuaInterface.LuaCSFunction(get_weapon_power_skill), null),
                new Lua.LuaField(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(432432), new LuaInterface.LuaCSFunction(get_weapon_power_skill_level), null),
                new Lua.LuaField(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916164), new LuaInterface.LuaCSFunction(get_weapon_model_template), null),
                new Lua.LuaField(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916210), new LuaInterface.LuaCSFunction(get_min_random_damage), new LuaInterface.LuaCSFunction(set_min_random_damage)),
                new Lua.LuaField(MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916248), new LuaInterface.LuaCSFunction(get_max_random_damage), new LuaInterface.LuaCSFunction(set_max_random_damage)),
            };
            // Both arrays must be complete before this call, because RegisterLib receives them as
            // built. The last argument gives EquipItemTemplate as the base type.
            Lua.LuaManager.RegisterLib(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916286), typeof(Metadata.WeaponItemTemplate), methods, fields, typeof(Metadata.EquipItemTemplate));
        }
        #region Lua에서 호출하는 Lua에 등록한 함수 선언

        /// <summary>
        /// Constructor reachable from Lua. Only a call with no arguments is accepted, and it pushes
        /// a fresh WeaponItemTemplate as the single result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            
static int New(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 0)
				{
				    Metadata.WeaponItemTemplate val_instance = new Metadata.WeaponItemTemplate();
				    Lua.LuaManager.Push(L, val_instance);
				    return 1;
				}
				// Any other argument count raises an error whose message is the looked-up text
				// followed by the count, so New(x, y) reports 2. C# still needs the return below
				// after luaL_error.
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916344) + count);
				return 0;

}

/// <summary>
/// Pushes the System.Type of WeaponItemTemplate without inspecting the stack, so any arguments
/// passed are ignored.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetClassType(IntPtr L){
				Lua.LuaManager.Push(L, typeof(Metadata.WeaponItemTemplate));
				return 1;

}

/// <summary>
/// Backs Lua's string conversion. Exactly one argument, the object itself, is expected, and its
/// ToString result is pushed as a Lua string.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int __tostring(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Metadata.WeaponItemTemplate obj = (Metadata.WeaponItemTemplate)Lua.LuaManager.GetNetObject(L, 1);
					string o = obj.ToString();
					LuaInterface.LuaDLL.lua_pushstring(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916466) + count);
				return 0;

}

/// <summary>
/// The four hand-model callbacks share one shape: one argument (the object in slot 1), one call to
/// the matching getter, and the resulting ModelInfo pushed through LuaManager.Push. A call such as
/// obj:GetFemaleLeftHandModel(1) has count 2 and raises an error.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetFemaleLeftHandModel(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Metadata.WeaponItemTemplate obj = (Metadata.WeaponItemTemplate)Lua.LuaManager.GetNetObject(L, 1);
					Metadata.WeaponItemTemplate.ModelInfo o = obj.GetFemaleLeftHandModel();
					Lua.LuaManager.Push(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916602) + count);
				return 0;

}

/// <summary>
/// Same shape as the female left-hand case, calling GetFemaleRightHandModel and using its own error
/// key.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetFemaleRightHandModel(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Metadata.WeaponItemTemplate obj = (Metadata.WeaponItemTemplate)Lua.LuaManager.GetNetObject(L, 1);
					Metadata.WeaponItemTemplate.ModelInfo o = obj.GetFemaleRightHandModel();
					Lua.LuaManager.Push(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916762) + count);
				return 0;

}

/// <summary>
/// Same shape again, for the male left hand.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetMaleLeftHandModel(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Metadata.WeaponItemTemplate obj = (Metadata.WeaponItemTemplate)Lua.LuaManager.GetNetObject(L, 1);
					Metadata.WeaponItemTemplate.ModelInfo o = obj.GetMaleLeftHandModel();
					Lua.LuaManager.Push(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(916924) + count);
				return 0;

}

/// <summary>
/// Last of the four model getters; it differs from the others only in the method called and the
/// error key.
/// </summary>
[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
static int GetMaleRightHandModel(IntPtr L){
				int count = LuaInterface.LuaDLL.lua_gettop(L);
				if (count == 1)
				{
					Metadata.WeaponItemTemplate obj = (Metadata.WeaponItemTemplate)Lua.LuaManager.GetNetObject(L, 1);
					Metadata.WeaponItemTemplate.ModelInfo o = obj.GetMaleRightHandModel();
					Lua.LuaManager.Push(L, o);
				    return 1;
				}
				LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(917080) + count);
				return 0;

}


        /// <summary>
        /// Property getter: slot 1 holds the object. A null result from GetLuaObject raises a Lua
        /// error before the cast, and otherwise the field value is pushed as the single result. The
        /// other read-only getters below repeat this pattern, each with its own field.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int get_weapon_type(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(917238));
}
Metadata.WeaponItemTemplate self = (Metadata.WeaponItemTemplate)o;
Lua.LuaManager.Push(L, self.weapon_type);
return 1;

}


        /// <summary>
        /// The skills field goes through LuaManager.Push as whatever type it has, so its form on
        /// the Lua side is decided by Push.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int get_normal_attack_skills(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(917324));
}
Metadata.WeaponItemTemplate self = (Metadata.WeaponItemTemplate)o;
Lua.LuaManager.Push(L, self.normal_attack_skills);
return 1;

}


        /// <summary>
        /// Same pattern as get_weapon_type, reading weapon_power_skill.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int get_weapon_power_skill(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(917428));
}
Metadata.WeaponItemTemplate self = (Metadata.WeaponItemTemplate)o;
Lua.LuaManager.Push(L, self.weapon_power_skill);
return 1;

}


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int get_weapon_power_skill_level(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(434052));
}
Metadata.WeaponItemTemplate self = (Metadata.WeaponItemTemplate)o;
Lua.LuaManager.Push(L, self.weapon_power_skill_level);
return 1;

}


        /// <summary>
        /// Pushes the weapon_model_template field through LuaManager.Push, after the same null test
        /// on slot 1.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int get_weapon_model_template(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(917528));
}
Metadata.WeaponItemTemplate self = (Metadata.WeaponItemTemplate)o;
Lua.LuaManager.Push(L, self.weapon_model_template);
return 1;

}


        /// <summary>
        /// Getter half of one of the two writable properties. It pairs with set_min_random_damage
        /// under a single field name.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int get_min_random_damage(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(917634));
}
Metadata.WeaponItemTemplate self = (Metadata.WeaponItemTemplate)o;
Lua.LuaManager.Push(L, self.min_random_damage);
return 1;

}


        /// <summary>
        /// Setter: the object is in slot 1 and the new value is read from slot 3. Slot 2 is not
        /// read.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int set_min_random_damage(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(917732));
}
Metadata.WeaponItemTemplate self = (Metadata.WeaponItemTemplate)o;
// The value is cast to System.Single, so precision beyond a float is dropped; 0.1 is kept as about
// 0.100000001. The method returns 0 because an assignment pushes no results.
self.min_random_damage = (System.Single) Lua.LuaManager.GetNumber(L, 3);
return 0;

}


        /// <summary>
        /// Getter for the second writable property, built the same way as get_min_random_damage.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int get_max_random_damage(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(917830));
}
Metadata.WeaponItemTemplate self = (Metadata.WeaponItemTemplate)o;
Lua.LuaManager.Push(L, self.max_random_damage);
return 1;

}


        /// <summary>
        /// Mirrors set_min_random_damage. The two setters are independent, and each writes only its
        /// own field.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
            

static int set_max_random_damage(IntPtr L){object o = null;
o = Lua.LuaManager.GetLuaObject(L, 1);
if (o == null) {
LuaInterface.LuaDLL.luaL_error(L, MT5dCngMO4EINVED0J.LnV4J84zDGs2g3r5GL(917928));
}
Metadata.WeaponItemTemplate self = (Metadata.WeaponItemTemplate)o;
// Same slot-3 read and float narrowing as the minimum setter.
self.max_random_damage = (System.Single) Lua.LuaManager.GetNumber(L, 3);
return 0;

}

        #endregion
    }
}
