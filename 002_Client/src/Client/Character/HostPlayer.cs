/*
 * Extends Player for the locally controlled character, overriding the stat hooks so that bonuses
 * from titles, god stones, guild tech, the arsenal, elements, smithy enhancement and fashion are
 * turned into EquipStat values and passed to _AddPlayerStat. Most of these bonuses come from Lua
 * controller tables returned by the "FunctionTable.lua" function, while god stones and guild tech
 * come from manager classes. Each hook skips its own work unless Game.IsWinmainMode() is true, and
 * several also require the Lua manager to be initialised. Passive skill creation and start call
 * into the same Lua controllers after the base behaviour. Status effect start and finish are
 * passed on to two public events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Client;
using Client.LuaDelegate;
using Client.Stock;

namespace Client.Character
{
    //主角
	[Lua.Wrappable]
	public class HostPlayer : Player
	{
		/// <summary>
		/// Raised after the base class has handled a newly started status effect; subscribers get
		/// this player and the effect.
		/// </summary>
		public event System.Action<HostPlayer, Unique.Skill.StatusEffect> OnStatusEffectStarted;
		/// <summary>
		/// Raised after the base class has handled a finished status effect; the interrupt flag is
		/// not passed to subscribers.
		/// </summary>
		public event System.Action<HostPlayer, Unique.Skill.StatusEffect> OnStatusEffectStopped;

		public HostPlayer()
		{
		}

        /// <summary>
        /// Reports the host player participant type as an int for skill code.
        /// </summary>
        public override int GetSkillParticipantType()
        {
            return (int)SkillParticipantType.HostPlayer;
        }

        protected override void _AddPlayerTitleStat()
        {
            // Outside winmain mode no title bonuses are added.
            if(!Game.IsWinmainMode()) return;
            LuaInterface.LuaFunction func = Lua.LuaManager.Instance.GetLuaFunction("FunctionTable.lua");
            LuaInterface.LuaResult result = func.CallFunc("GetTitleController");
            LuaInterface.LuaTable luaTable = result.GetObject() as LuaInterface.LuaTable;
            if (luaTable != null)
            {
                LuaInterface.LuaFunction equippedIds = luaTable["GetAllEquippedTitleIds"] as LuaInterface.LuaFunction;
                if(equippedIds != null)
                {
                    // The controller table is passed as the first argument, as a Lua method call
                    // with self would expect.
                    LuaInterface.LuaTable titleIds = equippedIds.CallFunc(luaTable).GetObject() as LuaInterface.LuaTable;
                    if (titleIds != null)
                    {
                        // A null Values collection counts as zero, so the loop below does not run.
                        int n1 = titleIds.Values == null ? 0 : titleIds.Values.Count;
                        // Lua arrays are 1-based, so indices run from 1 up to and including the
                        // value count.
                        for (int i = 1; i <= n1; ++i)
                        {
                            LuaInterface.LuaTable dict = titleIds[i] as LuaInterface.LuaTable;
                            if (dict != null)
                            {
                                int n2 = dict.Values == null ? 0 : dict.Values.Count;
                                for (int j = 1; j <= n2; j++)
                                {
                                    LuaInterface.LuaTable data = dict[j] as LuaInterface.LuaTable;
                                    if (data != null)
                                    {
                                        // Each entry is a table with "type" and "value" fields;
                                        // Lua numbers are converted, so a type of 3.0 becomes stat
                                        // type 3.
                                        EquipStatType id = (EquipStatType)System.Convert.ToInt32(data["type"]);
                                        float value = System.Convert.ToSingle(data["value"]);
                                        EquipStat addStat = default(EquipStat);
                                        addStat.type = id;
                                        addStat.value = value;
                                        _AddPlayerStat(addStat);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void _AddPlayerGodStoneData()
        {
            if (!Game.IsWinmainMode()) return;
            // God stone stats depend on the player's career, so nothing is added without player
            // info.
            PlayerInfo playerInfo = GetPlayerInfo();
            if (playerInfo != null)
            {
                List<Stock.EquipStat> arrayEquipStat = GodStoneManager.GetAllStats(GetPlayerInfo().Career);
                if(arrayEquipStat != null)
                {
                    foreach (var stat in arrayEquipStat)
                    {
                        _AddPlayerStat(stat);
                    }
                }
            }
        }

        protected override void _AddGuildTechSkillData()
        {
            if(!Game.IsWinmainMode()) return;
            PlayerInfo playerInfo = GetPlayerInfo();
            if (playerInfo != null)
            {
                // Guild tech stats come from the guild manager and take no career, but player info
                // is still required.
                List<Stock.EquipStat> arrayEquipStat = Client.LuaDelegate.GuildManager.GetAllStats();
                if(arrayEquipStat != null)
                {
                    foreach (var stat in arrayEquipStat)
                    {
                        _AddPlayerStat(stat);
                    }
                }
            }
        }

        protected override void _AddArsenalData()
        {
            if (!Game.IsWinmainMode()) return;
            LuaInterface.LuaFunction func = Lua.LuaManager.Instance.GetLuaFunction("FunctionTable.lua");
            // Unlike the title hook, each missing step here logs a warning and stops.
            if (func == null)
            {
                Console.Warning.WriteLine("ArsenalController.lua failed");
                return;
            }
            LuaInterface.LuaResult result = func.CallFunc("GetArsenalController");
            LuaInterface.LuaTable luaTable = result.GetObject() as LuaInterface.LuaTable;
            if (luaTable == null)
            {
                Console.Warning.WriteLine("ArsenalController.lua GetArsenalController failed");
                return;
            }

            LuaInterface.LuaFunction getAllStats = luaTable.GetFunction("GetAllStats");
            if (getAllStats == null)
            {
                Console.Warning.WriteLine("Arsenal GetAllStats failed");
                return;
            }
           
            // GetAllStats is called without the controller table as an argument, unlike the other
            // controller calls.
            LuaInterface.LuaTable table = getAllStats.CallFunc().GetObject() as LuaInterface.LuaTable;
            if (table != null)
            {
                // The result is read as a dictionary of stat id to value, not as an array.
                System.Collections.IDictionaryEnumerator iter = table.GetEnumerator();
                iter.Reset();
                while (iter.MoveNext())
                {
                    object key = iter.Key;
                    object val = iter.Value;
                    // Only entries whose key and value are both doubles are used; any other entry
                    // is skipped.
                    if(key.GetType() == typeof(double) && val.GetType() == typeof(double))
                    {
                        EquipStat addStat = default(EquipStat);
                        addStat.quality = StockItemQuality.White;
                        // For example, a key of 5.0 and a value of 12.5 give stat type 5 with
                        // value 12.5f, White quality and zero delta.
                        int id = (int)(double)key;
                        addStat.type = (EquipStatType)id;
                        addStat.value = (float)(double)val;
                        addStat.delta = 0.0f;

                        _AddPlayerStat(addStat);
                    }
                }
            }
        }

        protected override void _AddPlayerElementStat()
        {
            // The base element stats are added first, and the Lua levels are added on top.
            base._AddPlayerElementStat();
            
            if (Game.IsWinmainMode() &&  Lua.LuaManager.Instance.IsInited())
            {
                LuaInterface.LuaFunction func = Lua.LuaManager.Instance.GetLuaFunction("FunctionTable.lua");
                LuaInterface.LuaResult ret = func.CallFunc("ElementController");

                LuaInterface.LuaTable luaTable = ret.GetObject() as LuaInterface.LuaTable;  
                if (luaTable != null)
                {
                    LuaInterface.LuaFunction getElementLevel = luaTable.GetFunction("GetElementLevel");
                    // Element ids 1, 2 and 3 are read as ice, fire and thunder levels and added to
                    // the Absolute part of the stats reached through the Player type.
                    Player._CharacterStat.IceElement.Absolute += getElementLevel.CallFunc(luaTable, 1).GetInt32();
                    Player._CharacterStat.FireElement.Absolute += getElementLevel.CallFunc(luaTable, 2).GetInt32();
                    Player._CharacterStat.ThunderElement.Absolute += getElementLevel.CallFunc(luaTable, 3).GetInt32();

                    LuaInterface.LuaFunction getAttachAttribute = luaTable.GetFunction("GetAttachAttribute");
                    // Extra attributes come back as a 1-based array of two-item tables holding a
                    // stat id and a value.
                    LuaInterface.LuaTable table = getAttachAttribute.CallFunc(luaTable).GetObject() as LuaInterface.LuaTable;
                    if (table != null)
                    {
                        int n1 = table.Values == null ? 0 : table.Values.Count;

                        for (int i = 1; i <= n1; ++i)
                        {
                            LuaInterface.LuaTable dict = table[i] as LuaInterface.LuaTable;

                            if (dict != null)
                            {
                                // Items are indexed from 1, so the id is at index 1 and the value
                                // at index 2.
                                EquipStatType id = (EquipStatType)Convert.ToInt32(dict[1]);
                                float value = Convert.ToSingle(dict[2]);
                                EquipStat addStat = default(EquipStat);
                                addStat.type = id;
                                addStat.value = value;

                                _AddPlayerStat(addStat);
                            }
                        }
                    }
                }
            }
        }

        protected override void _AddPlayerEquipEnhaneStat()
        {
            base._AddPlayerEquipEnhaneStat();
            // The base enhancement stats stay in place even when the Lua part is skipped.
            if(!Game.IsWinmainMode() || !Lua.LuaManager.Instance.IsInited()) return;
            LuaInterface.LuaFunction func = Lua.LuaManager.Instance.GetLuaFunction("FunctionTable.lua");
            LuaInterface.LuaResult ret = func.CallFunc("EquipSmithyController");
            LuaInterface.LuaTable luaTable = ret.GetObject() as LuaInterface.LuaTable;  
            if(luaTable == null) return;
            LuaInterface.LuaFunction getAllEnhanceStat = luaTable.GetFunction("GetAllEnhanceStat");
            // A missing GetAllEnhanceStat function is treated like an empty result.
            LuaInterface.LuaTable table = getAllEnhanceStat == null? null : getAllEnhanceStat.CallFunc(luaTable).GetObject() as LuaInterface.LuaTable;
            if(table == null) return;
            IDictionaryEnumerator iter = table.GetEnumerator();
            iter.Reset();
            while(iter.MoveNext())
            {
                object key = iter.Key;
                object val = iter.Value;
                // Same id-to-value reading as the arsenal: non-double keys or values are skipped.
                if (key.GetType() == typeof(double) && val.GetType() == typeof(double))
                {
                    EquipStat addStat = default(EquipStat);
                    addStat.quality = StockItemQuality.White;
                    int id = (int)(double)key;
                    addStat.type = (EquipStatType)id;
                    addStat.value = (float)(double)val;
                    addStat.delta = 0.0f;
                    _AddPlayerStat(addStat);
                }
            }
        }

        protected override void _AddPlayerFashionStat()
        {
            base._AddPlayerFashionStat();
            if(!Game.IsWinmainMode() || !Lua.LuaManager.Instance.IsInited()) return;
            LuaInterface.LuaFunction func = Lua.LuaManager.Instance.GetLuaFunction("FunctionTable.lua");
            LuaInterface.LuaResult ret = func.CallFunc("PlayerInfoController");
            LuaInterface.LuaTable luaTable = ret.GetObject() as LuaInterface.LuaTable;  
            if(luaTable == null) return ;
            LuaInterface.LuaFunction GetPlayerFashionStat = luaTable.GetFunction("GetPlayerFashionStat");
            // Visits every fashion slot from FASHION_CLOTH to FASHION_HAIR inclusive, in enum
            // order.
            for (EquipLocation loc = EquipLocation.FASHION_CLOTH; loc <= EquipLocation.FASHION_HAIR; ++loc) {
                LuaInterface.LuaTable table = GetPlayerFashionStat.CallFunc(luaTable, (int)loc).GetObject() as LuaInterface.LuaTable;  
                // A slot with no stat table is skipped, and the remaining slots are still read.
                if (table == null) continue;
                System.Collections.IDictionaryEnumerator iter = table.GetEnumerator();
                while(iter.MoveNext()) {
                    int stat = (int)(double)iter.Key;
                    float val = (float)(double)iter.Value;
                    // Values close to zero are left out, so slots with no real bonus add no stat.
                    if (!Mathf.Approximately(val, 0)) {
                        _AddPlayerStat(new EquipStat() {
                            type = (EquipStatType)stat,
                            value = val
                        });
                    }
                }
            }
        }

        public override void Destroy()
		{
			base.Destroy();
		}

		public override void DebugDraw()
		{
			// Draws current and maximum HP and MP in two boxes stacked at y 20 and y 40.
			GUI.Box(new Rect(20, 20, 200, 20), "HP:" + GetCharacterData().HealthPoint.Value.ToString() + "/" + GetCharacterData().HealthPoint.Max.ToString());
			GUI.Box(new Rect(20, 40, 200, 20), "MP:" + GetCharacterData().MagicPoint.Value.ToString() + "/" + GetCharacterData().MagicPoint.Max.ToString());
		}

        public override void OnStatusStarted(Unique.Skill.StatusEffect status)
        {
            // The base handling runs first, so the effect is already processed when subscribers
            // are notified.
            base.OnStatusStarted(status);

            if(OnStatusEffectStarted != null)
            {
                OnStatusEffectStarted(this, status);
            }
        }

        public override void OnStatusFinished(Unique.Skill.StatusEffect status, bool interrupt)
        {
            // The interrupt flag is passed to the base method only.
            base.OnStatusFinished(status, interrupt);
            if(OnStatusEffectStopped != null)
            {
                OnStatusEffectStopped(this, status);
            }
        }

        /// <summary>
        /// Left empty, so this override applies no server data.
        /// </summary>
        protected override void _ApplyServerData()
        {
        }

        protected override void CreatePassiveSkills()
        {
            
            // The base passive skills are created even when the Lua steps are skipped.
            base.CreatePassiveSkills();
            if(!Game.IsWinmainMode() || !Lua.LuaManager.Instance.IsInited()) return;
            LuaInterface.LuaFunction func = Lua.LuaManager.Instance.GetLuaFunction("FunctionTable.lua");                        
            LuaInterface.LuaResult ret = func.CallFunc("ElementController");
            LuaInterface.LuaTable luaTable = ret.GetObject() as LuaInterface.LuaTable;          
            if (luaTable != null)
            {
                // Skills are created from element levels before AutoEquipSkill runs, so there are
                // skills for it to equip.
                luaTable.GetFunction("CreateSkillByElementLv").CallAction(luaTable);
                luaTable.GetFunction("AutoEquipSkill").CallAction(luaTable);
            }

            // Smithy skills are created from player level even when no element controller table
            // was returned.
            LuaInterface.LuaTable equipSmithyController = func.CallFunc("EquipSmithyController").GetObject() as LuaInterface.LuaTable;
            if (equipSmithyController != null)
            {
                equipSmithyController.GetFunction("CreateSkillByPlayerLevel").CallAction(equipSmithyController);
            }
        }

        public override void StartPassiveSkills()
        {
            base.StartPassiveSkills();
            if(!Game.IsWinmainMode() || !Lua.LuaManager.Instance.IsInited()) return;
            // Lua passives are started unless the player is transforming and the transform ignores
            // other passive skills.
            if (!IsTransformating() || !TransIgnoreOtherPassiveSkill()) {
                LuaInterface.LuaFunction func = Lua.LuaManager.Instance.GetLuaFunction("FunctionTable.lua");                        
                LuaInterface.LuaTable luaTable = func.CallFunc("ElementController").GetObject() as LuaInterface.LuaTable;          
                // Element level passives are applied first, then the equipped skills are used.
                luaTable.GetFunction("DoPassiveSkillByElementLv").CallAction(luaTable);         
                luaTable.GetFunction("UseEquippedSkill").CallAction(luaTable);
            }                   
        }

        public override float GetSFXRTPCValue
        {
            get
            {
                // The host player always reports a fixed value of 1 for this sound parameter.
                return 1f;
            }
        }

        public override Unique.Relationship GetRelationship()
        {
            // Reports the host player relationship.
            return Unique.Relationship.HostPlayer;
        }

     }


}
