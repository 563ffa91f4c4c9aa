/*
 * Lets Lua scripts query stage units and drive the off-screen indicator. The public CheckIndicate
 * loads the host player, camera and argument tables into one shared UpValue object, then hands a
 * single cached delegate to the unit manager's iteration, so UpValue.CheckIndicate tests each
 * unit. When a unit needs an indicator, its horizontal angle and display style are written into
 * Lua tables keyed by character ID through raw Lua stack calls. A monster found on screen within
 * the scan radius sets the visible-target flag that is returned. The other static methods forward
 * queries to the stage unit manager, and IntArray carries an int list from Lua.
 */
using UnityEngine;

using Lua;
using LuaInterface;

using Metadata;

using Unique;

using Unique.Cameras;
using Unique.Skill;
using Unique.Scene;
using Client.UI.Controller;

using Unique.StageUnits;
using Client.StageUnits;

namespace Client {
    /// <summary>
    /// Static entry points exposed to Lua; the indicator state lives in the nested Closure and
    /// UpValue types and is overwritten on every CheckIndicate call.
    /// </summary>
    [Wrappable]
    public static class GameStageUnitManagerInstance
    {
        /// <summary>
        /// Holds everything the per-unit test needs during one scan. The public CheckIndicate fills
        /// it before iteration begins, so the cached delegate can read it without capturing new
        /// locals.
        /// </summary>
        private class UpValue
        {
            public HostPlayerUnit _hostPlayer;
            public Camera _camera;
            public Transform _cameraTrans;
            /// <summary>
            /// Starts false each scan and turns true once an on-screen unit within the scan radius
            /// passes the filter; after that, non-player units are skipped.
            /// </summary>
            public bool _hasVisibleTarget;
            public Vector3 _hostPlayerPos;
            public float _hostPlayerRadius;
            public Vector3 _horizonalForward;
            /// <summary>
            /// Both are gap thresholds measured between collision surfaces. Within _scanRadius and
            /// on screen counts as visible, and monster-table entries are written only while the
            /// gap is below _scanRadiusMax.
            /// </summary>
            public float _scanRadius;
            public float _scanRadiusMax;
            public LuaTable tableAngle;
            public LuaTable tableStyle;
            public LuaTable tableAngle_player;
            public LuaTable tableStyle_player;
            /// <summary>
            /// Raw Lua state pointer used by the stack calls that write the result tables.
            /// </summary>
            public System.IntPtr L;

            /// <summary>
            /// Classifies one unit and returns true on every path. Players get an entry in the
            /// player tables whenever they are off screen or beyond the scan radius. Other units
            /// are ignored once a visible target exists. An on-screen unit inside the scan radius
            /// only updates the visible flag, and any other unit inside the wide radius that passes
            /// the filter gets an entry in the monster tables.
            /// </summary>
            public static bool CheckIndicate (UpValue self, ITransformObject obj)
            {
                // Objects that are not a TransformableStageUnit are passed over without any table
                // write.
                var monster = obj as TransformableStageUnit;
                if (monster == null)
                    return true;
                bool isPlayer = (monster.type == StageUnit.MASK_PLAYER);
                if (self._hasVisibleTarget && !isPlayer)
                    return true;

                Vector3 pos = self._hostPlayerPos;
                Vector3 monsterPos = monster.GetPosition(Space.World);
                Vector3 offset = monsterPos - pos;
                // Subtracting both physics radii turns the centre distance into the gap between
                // the two bodies: centres 10 apart with radii 0.5 and 1 give 8.5.
                float distance = offset.magnitude - self._hostPlayerRadius - AIHelper.GetPhysicRadiusEx(monster);

                // Viewport coordinates run from 0 to 1 across the screen, and the strict
                // comparisons below treat a point lying exactly on an edge as off screen.
                Vector3 viewportPos = self._camera.WorldToViewportPoint(monsterPos);
                bool inScanRadius = (distance < self._scanRadius);
                bool inViewport = (viewportPos.x > 0.0f && viewportPos.x < 1.0f && viewportPos.y > 0.0f && viewportPos.y < 1.0f);
                // Players bypass _IndicatorFilter and never change the visible-target flag.
                if (isPlayer)
                {
                    if (!inScanRadius || !inViewport)
                    {
                        _SetLuaTable(self.L, self.tableAngle_player, self.tableStyle_player, offset, monster, self);
                    }
                    return true;
                }

                bool hitTestDone = false;
                bool filterPassed = true;
                if (inScanRadius)
                {
                    // A visible unit gets no indicator entry. Instead the filter result becomes
                    // the scan's flag, so a non-enemy on screen leaves it false and a later unit
                    // can still set it.
                    if (inViewport)
                    {
                        if (!hitTestDone)
                        {
                            filterPassed = _IndicatorFilter(monster);
                            self._hasVisibleTarget = filterPassed;
                            hitTestDone = true;
                        }
                        return true;
                    }
                }

                {
                    // Reached by units that are off screen or outside the scan radius. For
                    // example, a gap of 3 with a scan radius of 5 and a maximum of 20, but off
                    // screen, still gets an indicator if the filter passes.
                    bool inWideRadius = (distance < self._scanRadiusMax);
                    if (inWideRadius)
                    {
                        if (!hitTestDone)
                            filterPassed = _IndicatorFilter(monster);
                        if (filterPassed)
                            _SetLuaTable(self.L, self.tableAngle, self.tableStyle, offset, monster, self);
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// The static constructor creates the UpValue and the delegate once, so repeated scans
        /// reuse the same delegate instead of allocating a lambda per call; every caller shares
        /// this single UpValue.
        /// </summary>
        private static class Closure
        {
            public static UpValue upvalue;
            public static System.Func<ITransformObject, bool> fn;
            private static System.Func<ITransformObject, bool> _cachedFn;

            static Closure()
            {
                upvalue = new UpValue();
                fn = _Create();
            }

            private static System.Func<ITransformObject, bool> _Create()
            {
                // The lambda reads the static upvalue field each time it runs, so field updates
                // made before each iteration are seen through the same delegate.
                return _cachedFn ?? (_cachedFn = obj => UpValue.CheckIndicate(upvalue, obj));
            }
        }

        /// <summary>
        /// Writes one unit's indicator angle and style into the given pair of tables, both under
        /// the unit's character ID.
        /// </summary>
        private static void _SetLuaTable(System.IntPtr L, LuaTable tableAngle, LuaTable tableStyle, Vector3 offset, TransformableStageUnit transformableStageUnit, UpValue self)
        {
            // The vertical component is dropped after normalizing, so the vector is shorter than
            // unit length; Vector3.Angle depends only on direction, so the result is unchanged.
            Vector3 dir = offset.normalized;
            dir.y = 0.0f;

            // Vector3.Angle gives 0 to 180 degrees, and the sign of the cross product makes it
            // signed. With forward (0,0,1), a unit to the right, dir (1,0,0), gives a cross y of
            // -1 and stays +90, while one to the left gives -90.
            float angle = Vector3.Angle(dir, self._horizonalForward);
            if (Vector3.Cross(dir, self._horizonalForward).y > 0.0f)
                angle = -angle;

            int id = ClientStageUnitManager.GetCharacterID(transformableStageUnit.ObjectData);
            _SetLuaTable(L, tableAngle, id, angle);

            // Style is picked by unit type. Type 8, and any type that matches no branch, stays
            // NONE and so clears the style entry.
            int stageUnitType = transformableStageUnit.type;
            IndicatorShowStyle style = IndicatorShowStyle.NONE;
            if (stageUnitType == StageUnit.MASK_MONSTER)
            {
                Monster monster = transformableStageUnit as Monster;
                // Boss or affix monsters take precedence over the chest check.
                if (monster.IsBoss || monster.IsAffixMonster)
                    style = IndicatorShowStyle.BOSS;
                else if (monster.IsCheast)
                    style = IndicatorShowStyle.CHEAST;
                else
                    style = IndicatorShowStyle.MONSTER;
            }
            else if (stageUnitType == StageUnit.MASK_PLAYER)
                style = IndicatorShowStyle.PLAYER;
            else if (stageUnitType == 8)
                style = IndicatorShowStyle.NONE;
            else if (stageUnitType == 12)    // 跑图点
                style = IndicatorShowStyle.WAY_POINT;
            _SetLuaTable(L, tableStyle, id, style);
        }

        /// <summary>
        /// Sets table[key] = value through the Lua stack and leaves the stack as it found it.
        /// </summary>
        private static void _SetLuaTable(System.IntPtr L, LuaTable table, int key, IndicatorShowStyle value)
        {
            // After the pushes the stack holds table, key, value. lua_settable at index -3 assigns
            // and pops key and value, and the final pop removes the table.
            table.push(L);
            LuaDLL.lua_pushnumber(L, key);
            // NONE is written as nil, which removes the key from the Lua table instead of storing
            // a number.
            if (value == IndicatorShowStyle.NONE)
            {
                LuaDLL.lua_pushnil(L);
            }
            else
            {
                LuaDLL.lua_pushnumber(L, (int)value);
            }
            LuaDLL.lua_settable(L, -3);
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Decides whether a unit may count as a visible target or receive a monster indicator;
        /// units that are not Monster pass.
        /// </summary>
        private static bool _IndicatorFilter(TransformableStageUnit transformableStageUnit)
        {
            if (transformableStageUnit is Monster)
            {
                Monster monster = transformableStageUnit as Monster;
                if (monster.IsBreakable)
                    return false;
                if (monster.IsKurogo)
                    return false;
                // The enemy test is made against the Blue camp.
                if (!EffectDataUtility.IsEnemy(EffectCampType.Blue, monster.Camp))
                    return false;   //非敌对阵营不显示
            }

            return true;
        }

        /// <summary>
        /// Numeric counterpart of the style writer: stores the signed angle under the character ID
        /// with the same balanced stack sequence.
        /// </summary>
        private static void _SetLuaTable(System.IntPtr L, LuaTable table, int key, float value)
        {
            table.push(L);
            LuaDLL.lua_pushnumber(L, key);
            LuaDLL.lua_pushnumber(L, value);
            LuaDLL.lua_settable(L, -3);
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// 获取場景中的角色信息，判斷是否有滿足畫面指示器範圍內的角色，並且將角色的角度給回lua table。
        /// </summary>
        /// <param name="tableAngle">角度的回傳Table</param>
        /// <param name="tableStyle">怪物狀態信息回傳table</param>
        public static bool CheckIndicate(
                IntArray objectTypes, float scanRadius, float scanRadiusMax,
                LuaInterface.LuaTable tableAngle, LuaInterface.LuaTable tableStyle, 
                LuaInterface.LuaTable tableAngle_player, LuaInterface.LuaTable tableStyle_player)
        {
            // Every field of the shared UpValue is reassigned here before iteration, because the
            // cached delegate reads only this object.
            Closure.upvalue.L = LuaManager.Instance.GetLuaState().L;
            Closure.upvalue._hasVisibleTarget = false;
            Closure.upvalue._hostPlayer = GameStageUnitManager.Instance.HostPlayer;
            Closure.upvalue._hostPlayerPos = Closure.upvalue._hostPlayer.GetPosition(Space.World);
            Closure.upvalue._hostPlayerRadius = AIHelper.GetPhysicRadiusEx(Closure.upvalue._hostPlayer);
            Closure.upvalue._camera = SmartCamera.Instance.GetCamera();
            Closure.upvalue._cameraTrans = Closure.upvalue._camera.transform;
            // The camera forward is flattened to the horizontal plane and renormalized, so
            // indicator angles measure only yaw, matching the flattened direction in _SetLuaTable.
            Closure.upvalue._horizonalForward = Closure.upvalue._cameraTrans.forward;
            Closure.upvalue._horizonalForward.y = 0.0f;
            Closure.upvalue._horizonalForward.Normalize();

            Closure.upvalue._scanRadiusMax = scanRadiusMax;
            Closure.upvalue._scanRadius = scanRadius;

            // arguments
            Closure.upvalue.tableAngle = tableAngle;
            Closure.upvalue.tableStyle = tableStyle;
            Closure.upvalue.tableAngle_player = tableAngle_player;
            Closure.upvalue.tableStyle_player = tableStyle_player;

            // Writes only entries for units visited in this pass; other keys already in the tables
            // are left untouched.
            GameStageUnitManager.Instance.IterateTransformObjects(objectTypes.array, Closure.fn);

            // True when at least one non-player unit inside the scan radius and on screen passed
            // _IndicatorFilter.
            return Closure.upvalue._hasVisibleTarget;
        }

        public static HostPlayerUnit        GetHostPlayerUnit()
        {
            return GameStageUnitManager.Instance.HostPlayer;
        }

        public static StageUnit             GetStageUnit(int type, int id)
        {
            return GameStageUnitManager.Instance.GetStageUnit(type, id);
        }

        public static StageUnit             GetStageUnit(Metadata.ObjectData objectData)
        {
            return GameStageUnitManager.Instance.GetStageUnit(objectData);
        }

        // 服务器和lua都是以characterID查找阵营信息
        public static StageUnit             GetStageUnitByCharacterID(int id)
        {
            return GameStageUnitManager.Instance.GetStageUnitByCharacterID(id);
        }

        /// <summary>
        /// The role ID and gsID together form the SyncRoleID key used to resolve the player unit.
        /// </summary>
        public static PlayerUnit            GetPlayerUnitByRoleID(long roleID, int gsID)
        {
            return BattleSync.BattleSyncManager._RoleIDToPlayerUnit(new BattleSync.SyncRoleID(roleID, gsID));
        }

        /// <summary>
        /// IntArray lets Lua pass the type list that the manager's iteration takes as a
        /// List&lt;int&gt;.
        /// </summary>
        public static void                  IterateTransformObjects(IntArray objectTypes, System.Func<ITransformObject, bool> action)
        {
            GameStageUnitManager.Instance.IterateTransformObjects(objectTypes.array, action);
        }

        public static void InteractWithCurrentObject()
        {
            GameStageUnitManager.Instance.InteractWithCurrentObject();
        }

        /// <summary>
        /// Returns the IDs of live monsters whose ID matches an entry in the group's stage
        /// metadata; two live monsters with the same ID add that ID twice.
        /// </summary>
        public static System.Collections.Generic.List<int> GetMonsterIDByGroup(int group)
        {
            var metadataList = GameStageManager.Instance.CurrentStage.template.GetStageUnitMetadataList(group);
            System.Collections.Generic.List<int> objectTypes = new System.Collections.Generic.List<int>();
            objectTypes.Add(Unique.StageUnits.StageUnit.MASK_MONSTER);
            var result = new System.Collections.Generic.List<int>();
            GameStageUnitManager.Instance.IterateTransformObjects(objectTypes, tr =>
            {
                var monster = tr as Monster;
                if (monster == null)
                    return true;
                // FindIndex scans the whole metadata list for each monster, so the cost grows with
                // monsters times entries.
                if (metadataList.FindIndex(metadata => metadata.id == monster.ID) >= 0)
                {
                    result.Add(monster.ID);
                }
                return true;
            });
            return result;
        }
    }

    /// <summary>
    /// Lua-facing wrapper around a List&lt;int&gt;, built one value at a time with Add and read
    /// through the public array field by the methods above.
    /// </summary>
    [Wrappable]
	public class IntArray
	{
		public System.Collections.Generic.List<int> array;
		public IntArray()
		{
			array = new System.Collections.Generic.List<int>();
		}

		public void Add(int value)
		{
			array.Add(value);
		}
	}
}
