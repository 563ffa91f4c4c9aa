/*
 * Exposes Client.CharacterBaseData to Lua scripts. Register builds one table of method bindings
 * and one of read-only field bindings, then passes both to LuaManager.RegisterLib under the name
 * "Client.CharacterBaseData". Each binding is a static callback that reads its arguments off the
 * Lua stack, calls the matching member on the C# object, pushes any result back and returns how
 * many values it pushed. Method callbacks compare lua_gettop against a fixed argument count and
 * raise a Lua error quoting that count on any mismatch. Field getters take the object at stack
 * index 1 and raise an error if it is nil. Register must run on a state before Lua code can use
 * any of these names.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap{
/// <summary>
/// Bridge class whose other members are all static callbacks, so an instance carries nothing that
/// the bindings use.
/// </summary>
public class CharacterBaseDataWrap{
	public CharacterBaseDataWrap(){
	}
    /// <summary>
    /// Receives the raw Lua state pointer. The strings in both arrays are the keys Lua code uses,
    /// so renaming a string here changes what scripts must call, even if the C# member keeps its
    /// old name.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Six entries, each mapping a Lua-visible name to a static callback below. New and
        // GetClassType take no object. The other four expect the instance at stack index 1, which
        // is what a colon call such as obj:AddStat(t, v) supplies.
        LuaMethod[] methods = new LuaMethod[] {
                new LuaMethod("New", New),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("AddStat", AddStat),
		new LuaMethod("GetCombatPower", GetCombatPower),
		new LuaMethod("GetFightStatValue", GetFightStatValue),
		new LuaMethod("GetStatValue", GetStatValue),
        };

        // All 41 entries pass null as the third argument, so only a getter is bound for each stat.
        // Adding a stat means writing a get_ method below and listing it here; one without the
        // other leaves the binding incomplete.
        LuaField[] fields = new LuaField[] {
                new LuaField("CriticalHitChance", get_CriticalHitChance, null),
		new LuaField("CriticalHitDamage", get_CriticalHitDamage, null),
		new LuaField("BlockChance", get_BlockChance, null),
		new LuaField("BlockDamage", get_BlockDamage, null),
		new LuaField("AttackSpeed", get_AttackSpeed, null),
		new LuaField("SkillCostRate", get_SkillCostRate, null),
		new LuaField("SkillCoolSpeed", get_SkillCoolSpeed, null),
		new LuaField("AttackPoint", get_AttackPoint, null),
		new LuaField("AttackRestoreHealthRate", get_AttackRestoreHealthRate, null),
		new LuaField("ArmorDamageReduction", get_ArmorDamageReduction, null),
		new LuaField("MaxHealthPoint", get_MaxHealthPoint, null),
		new LuaField("MaxMagicPoint", get_MaxMagicPoint, null),
		new LuaField("ArmorPoint", get_ArmorPoint, null),
		new LuaField("BaseMoveSpeed", get_BaseMoveSpeed, null),
		new LuaField("CurrentMoveSpeed", get_CurrentMoveSpeed, null),
		new LuaField("RestoreHealth", get_RestoreHealth, null),
		new LuaField("RestoreMagic", get_RestoreMagic, null),
		new LuaField("AttackRestoreHealth", get_AttackRestoreHealth, null),
		new LuaField("AttackRestoreMagic", get_AttackRestoreMagic, null),
		new LuaField("DamageBonus", get_DamageBonus, null),
		new LuaField("DamageReduction", get_DamageReduction, null),
		new LuaField("CriticalHitChanceRating", get_CriticalHitChanceRating, null),
		new LuaField("CriticalHitDamageRating", get_CriticalHitDamageRating, null),
		new LuaField("BlockChanceRating", get_BlockChanceRating, null),
		new LuaField("BlockDamageRating", get_BlockDamageRating, null),
		new LuaField("AttackSpeedRating", get_AttackSpeedRating, null),
		new LuaField("SkillCostRateRating", get_SkillCostRateRating, null),
		new LuaField("SkillCoolSpeedRating", get_SkillCoolSpeedRating, null),
		new LuaField("AttackPointRating", get_AttackPointRating, null),
		new LuaField("AttackRestoreHealthRating", get_AttackRestoreHealthRating, null),
		new LuaField("IceElement", get_IceElement, null),
		new LuaField("FireElement", get_FireElement, null),
		new LuaField("ThunderElement", get_ThunderElement, null),
		new LuaField("MaxHealthPointAddition", get_MaxHealthPointAddition, null),
		new LuaField("AttackPointAddition", get_AttackPointAddition, null),
		new LuaField("ArmorPointAddition", get_ArmorPointAddition, null),
		new LuaField("CriticalHitChanceRatingAddition", get_CriticalHitChanceRatingAddition, null),
		new LuaField("CriticalHitDamageRatingAddition", get_CriticalHitDamageRatingAddition, null),
		new LuaField("AttackSpeedRatingAddition", get_AttackSpeedRatingAddition, null),
		new LuaField("AttackPointRatingAddition", get_AttackPointRatingAddition, null),
        };

        // Hands over the Lua name, the C# type, both arrays, and System.Object as the base type.
        // Both arrays must be fully built before this call, since they are passed in as they
        // stand.
        LuaManager.RegisterLib(L, "Client.CharacterBaseData", typeof(Client.CharacterBaseData), methods, fields, typeof(System.Object));
    }
    /// <summary>
    /// The MonoPInvokeCallback attribute lets this static method be given to native Lua as a
    /// function pointer under ahead-of-time compilation. Every callback in this class carries it
    /// and must stay static with the LuaCSFunction signature.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int New(IntPtr L)
    {
        // lua_gettop gives the number of values on this call's stack, which is the number of
        // arguments Lua passed.
        int count = LuaDLL.lua_gettop(L);

        // Only the zero-argument constructor is bound. A script calling New(5), for example, gives
        // count 1 and falls through to the error below.
        if (count == 0)
        {
            Client.CharacterBaseData obj = new Client.CharacterBaseData();
            // The new instance is pushed as the only result, and returning 1 tells Lua to take
            // exactly that one value.
            LuaManager.Push(L, obj);
            return 1;
        }
		// luaL_error raises a Lua error carrying the count, so a script that passed two arguments
		// sees "count:2" at the end of the message. The return statement exists because C#
		// requires every path to return a value.
		LuaDLL.luaL_error(L, "Invalid arguments to method: Client.CharacterBaseData.New, count:" + count);
        return 0;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Ignores any arguments and pushes the Type object itself, so Lua code can get the C# type
        // without having an instance.
        LuaManager.Push(L, typeof(Client.CharacterBaseData));
        return 1;

    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddStat(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // Expects self plus two values: the object at index 1, the stat type at index 2 and the
        // amount at index 3. Forgetting the colon in obj:AddStat shifts these and changes the
        // count.
        if (count == 3)
        {
			Client.CharacterBaseData obj=(Client.CharacterBaseData)LuaManager.GetNetObject(L, 1);
			// The stat type arrives as a Lua number and is cast to the EquipStatType enum, so
			// scripts pass the enum's numeric value. A C# enum cast does not check that the number
			// matches a declared member.
			Client.EquipStatType arg0=(Client.EquipStatType)LuaManager.GetNumber(L, 2);
			// The amount is converted to System.Single before AddStat receives it, so it carries
			// float precision rather than Lua's number precision.
			System.Single arg1=(System.Single)LuaManager.GetNumber(L, 3);
			obj.AddStat(arg0,arg1);
            // Returning 0 means the Lua call yields no values; whatever AddStat does is visible
            // only through later reads of the stats.
            return 0;
        }
		LuaDLL.luaL_error(L, "Invalid arguments to method: Client.CharacterBaseData.AddStat, count:" + count);
        return 0;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetCombatPower(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // Only self is expected. Calling it with a dot and no object gives count 0, and any extra
        // argument gives count 2, both of which land on the error.
        if (count == 1)
        {
			Client.CharacterBaseData obj=(Client.CharacterBaseData)LuaManager.GetNetObject(L, 1);
			System.Int32 o=obj.GetCombatPower();
		// The Int32 combat power is pushed as a Lua number, so a power of 1520 reaches Lua as the
		// plain number 1520 with no integer type of its own.
		LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
		LuaDLL.luaL_error(L, "Invalid arguments to method: Client.CharacterBaseData.GetCombatPower, count:" + count);
        return 0;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetFightStatValue(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // Accepts exactly self plus one stat type, the same layout GetStatValue uses below.
        if (count == 2)
        {
			Client.CharacterBaseData obj=(Client.CharacterBaseData)LuaManager.GetNetObject(L, 1);
			Client.EquipStatType arg0=(Client.EquipStatType)LuaManager.GetNumber(L, 2);
			// The stat type is converted as in AddStat, and the Single result is pushed back as
			// the one return value.
			System.Single o=obj.GetFightStatValue(arg0);
		LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
		LuaDLL.luaL_error(L, "Invalid arguments to method: Client.CharacterBaseData.GetFightStatValue, count:" + count);
        return 0;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetStatValue(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // Same argument check and conversions as GetFightStatValue, but the call goes to
        // GetStatValue. The two are distinct bindings, so scripts must pick the one they mean.
        if (count == 2)
        {
			Client.CharacterBaseData obj=(Client.CharacterBaseData)LuaManager.GetNetObject(L, 1);
			Client.EquipStatType arg0=(Client.EquipStatType)LuaManager.GetNumber(L, 2);
			System.Single o=obj.GetStatValue(arg0);
		LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
		LuaDLL.luaL_error(L, "Invalid arguments to method: Client.CharacterBaseData.GetStatValue, count:" + count);
        return 0;
    }
	/// <summary>
	/// Pattern shared by every get_ method below. When Lua reads obj.CriticalHitChance, this runs
	/// with the object at index 1; it fetches the object through GetLuaObject, checks it for nil,
	/// casts it to CharacterBaseData and pushes the member's value as the single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CriticalHitChance(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            // The message names the field, so a script that reads a stat from a nil variable can
            // tell which access failed.
            LuaDLL.luaL_error(L, "attempt to index CriticalHitChance on a nil value");
        }
						// The cast assumes the object at index 1 is a CharacterBaseData; an object
						// of another C# type would make the cast throw InvalidCastException.
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        // Uses LuaManager.Push rather than lua_pushnumber, which leaves the conversion of the
        // member's type to LuaManager.
        LuaManager.Push(L, obj.CriticalHitChance);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CriticalHitDamage(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index CriticalHitDamage on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.CriticalHitDamage);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BlockChance(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index BlockChance on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.BlockChance);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BlockDamage(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index BlockDamage on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.BlockDamage);
        return 1;
    }
	/// <summary>
	/// Each getter reads the member at the moment Lua accesses it, so a value changed by AddStat
	/// shows up on the next read without re-registering.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackSpeed(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackSpeed on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackSpeed);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SkillCostRate(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index SkillCostRate on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.SkillCostRate);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SkillCoolSpeed(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index SkillCoolSpeed on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.SkillCoolSpeed);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackPoint(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackPoint on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackPoint);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackRestoreHealthRate(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackRestoreHealthRate on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackRestoreHealthRate);
        return 1;
    }
	/// <summary>
	/// Repeats the shared getter steps; the error string must keep naming this field to stay useful
	/// when debugging scripts.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ArmorDamageReduction(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index ArmorDamageReduction on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.ArmorDamageReduction);
        return 1;
    }
	/// <summary>
	/// Returning 1 after the push is what makes obj.MaxHealthPoint evaluate to this value in Lua;
	/// returning 0 would make the read produce nil.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MaxHealthPoint(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index MaxHealthPoint on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.MaxHealthPoint);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MaxMagicPoint(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index MaxMagicPoint on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.MaxMagicPoint);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ArmorPoint(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index ArmorPoint on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.ArmorPoint);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BaseMoveSpeed(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index BaseMoveSpeed on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.BaseMoveSpeed);
        return 1;
    }
	/// <summary>
	/// CurrentMoveSpeed is read separately from BaseMoveSpeed, so Lua can see both values, each
	/// taken at the time of its own access.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CurrentMoveSpeed(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index CurrentMoveSpeed on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.CurrentMoveSpeed);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_RestoreHealth(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index RestoreHealth on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.RestoreHealth);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_RestoreMagic(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index RestoreMagic on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.RestoreMagic);
        return 1;
    }
	/// <summary>
	/// Health and magic restore getters follow the shared pattern, each bound under its own key in
	/// the fields array of Register.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackRestoreHealth(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackRestoreHealth on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackRestoreHealth);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackRestoreMagic(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackRestoreMagic on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackRestoreMagic);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_DamageBonus(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index DamageBonus on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.DamageBonus);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_DamageReduction(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index DamageReduction on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.DamageReduction);
        return 1;
    }
	/// <summary>
	/// First of the rating getters. They follow the identical steps, and each needs its matching
	/// LuaField entry in Register to be reachable from Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CriticalHitChanceRating(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index CriticalHitChanceRating on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.CriticalHitChanceRating);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CriticalHitDamageRating(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index CriticalHitDamageRating on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.CriticalHitDamageRating);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BlockChanceRating(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index BlockChanceRating on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.BlockChanceRating);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BlockDamageRating(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index BlockDamageRating on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.BlockDamageRating);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackSpeedRating(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackSpeedRating on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackSpeedRating);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SkillCostRateRating(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index SkillCostRateRating on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.SkillCostRateRating);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SkillCoolSpeedRating(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index SkillCoolSpeedRating on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.SkillCoolSpeedRating);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackPointRating(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackPointRating on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackPointRating);
        return 1;
    }
	/// <summary>
	/// Last rating getter; it has a Rating entry in the fields array just like the others in this
	/// group.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackRestoreHealthRating(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackRestoreHealthRating on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackRestoreHealthRating);
        return 1;
    }
	/// <summary>
	/// Element getters start here. They have no special handling and push whatever value the member
	/// holds.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IceElement(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index IceElement on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.IceElement);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_FireElement(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index FireElement on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.FireElement);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ThunderElement(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index ThunderElement on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.ThunderElement);
        return 1;
    }
	/// <summary>
	/// Addition getters start here. They push the addition members as stored, separate from the
	/// base values read by the getters above.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_MaxHealthPointAddition(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index MaxHealthPointAddition on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.MaxHealthPointAddition);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackPointAddition(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackPointAddition on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackPointAddition);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ArmorPointAddition(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index ArmorPointAddition on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.ArmorPointAddition);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CriticalHitChanceRatingAddition(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index CriticalHitChanceRatingAddition on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.CriticalHitChanceRatingAddition);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CriticalHitDamageRatingAddition(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index CriticalHitDamageRatingAddition on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.CriticalHitDamageRatingAddition);
        return 1;
    }
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackSpeedRatingAddition(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackSpeedRatingAddition on a nil value");
        }
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackSpeedRatingAddition);
        return 1;
    }
	/// <summary>
	/// Final getter of the class, bound to the last entry in the fields array; it keeps the same
	/// nil check and single-result return as every other field getter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackPointRatingAddition(IntPtr L)
    {
        object o = LuaManager.GetLuaObject(L, 1);
        if (o == null)
        {
            LuaDLL.luaL_error(L, "attempt to index AttackPointRatingAddition on a nil value");
        }
						// The cast and the push are the only type-specific lines, so copying this
						// method for a new stat means changing the member name and the error
						// string.
						Client.CharacterBaseData obj=(Client.CharacterBaseData)o;
        LuaManager.Push(L, obj.AttackPointRatingAddition);
        return 1;
    }
}
}
