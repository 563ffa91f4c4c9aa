/*
 * Switches a PlayerUnit's active pet through its pit in several modes: forced, specified,
 * hand-picked and automatic. After each attempt, successful or not, AfterSwitchPet listeners get
 * the current pet character ID. ResetSwitch asks the pit for a suitable team and order, and forces
 * a switch only when that differs from the current pet. The host-only SwitchPetManually and
 * SwitchPetAutomatically share a cooldown: a success stamps _lastSwitchPetTime with Unity time,
 * and both methods return early while SwitchPetCdNormalized is above zero. The cooldown length is
 * read once from PetSystemConfig.
 */
using Client.Character;
using System;

namespace Client
{
    [Lua.Wrappable]
    public class PetSwitchTools
    {

        /// <summary>
        /// -1 means no switch yet, so there is no cooldown. PetUnitTools.CreateHostPetUnits also
        /// sets it back to -1.
        /// </summary>
        public static float _lastSwitchPetTime = -1;
        /// <summary>
        /// Default length of 5, kept when the config is missing.
        /// </summary>
        static float _switchPetCd = 5;
        static bool _initedSwitchPetCd = false;

        public static event Action<int> AfterSwitchPet; // 切换宠物后 需要宠物Icon的变化需要知道宠物characterId

        ///<summary>
        ///强制出战
        ///</summary>
        public static bool ForceSwitch(Client.StageUnits.PlayerUnit playerUnit, int teamId, int petOrder)
        {
            if (playerUnit != null)
            {
                bool ret = playerUnit.pit.ForceSwitchPet(teamId, petOrder);
                // Fires even when ret is false, so listeners get whichever pet is current after
                // the attempt.
                if (AfterSwitchPet != null)
                {
                    AfterSwitchPet(playerUnit.pit.CurrentPetCharacterId);
                }
                return ret;
            }
            return false;
        }

        ///<summary>
        ///指定出战
        ///</summary>
        public static bool SpecifySwitch(Client.StageUnits.PlayerUnit playerUnit, int teamId, int petOrder)
        {
            if (playerUnit != null)
            {
                bool ret = playerUnit.pit.TargetSwitchPet(teamId, petOrder);
                if (AfterSwitchPet != null)
                {
                    AfterSwitchPet(playerUnit.pit.CurrentPetCharacterId);
                }
                return ret;
            }
            return false;
        }


        //玩家手动选择某只宠物
        public static bool HandSwitch(Client.StageUnits.PlayerUnit playerUnit, int teamId, out int petOrder)
        {
            // Stays -1 when playerUnit is null.
            petOrder = -1;
            if (playerUnit != null)
            {
                bool ret = playerUnit.pit.HandSwitchPet(teamId, out petOrder);
                if (AfterSwitchPet != null)
                {
                    AfterSwitchPet(playerUnit.pit.CurrentPetCharacterId);
                }
                return ret;
            }
            return false;
        }

        //自动选择宠物
        public static bool AutoSwitch(Client.StageUnits.PlayerUnit playerUnit, out int teamId, out int petOrder)
        {
            teamId = -1;
            petOrder = -1;
            if (playerUnit != null)
            {
                bool ret = playerUnit.pit.AutoSwitchPet(out teamId, out petOrder);
                if (AfterSwitchPet != null)
                {
                    AfterSwitchPet(playerUnit.pit.CurrentPetCharacterId);
                }

                return ret;
            }

            return false;
        }

        public static bool ResetSwitch(Client.StageUnits.PlayerUnit playerUnit, out int teamId, out int petOrder)
        {
            teamId = -1;
            petOrder = -1;

            if (playerUnit != null)
            {
                Client.StageUnits.Pit pit = playerUnit.pit;
                pit.GetAppropriatePetTeamIdOrder(out teamId, out petOrder);
                // Goes on only if the pit found a candidate and the current team ID lies in 0 to
                // PetTeamCount-1.
                if (teamId > -1 && petOrder > -1)
                {
                    int curTeamId = pit.CurrentTeamId;
                    if (curTeamId > -1 && curTeamId < PetCfg.PetTeamCount)
                    {
                        int curPetOrder = pit.CurrentPetOrders[curTeamId];
                        if (teamId == curTeamId && petOrder == curPetOrder)
                        {
                            // Already on the chosen pet: reports success without switching and
                            // without firing AfterSwitchPet.
                            return true;
                        }
                        else
                        {
                            // A different pet is forced out, and ForceSwitch fires AfterSwitchPet.
                            return ForceSwitch(playerUnit, teamId, petOrder);
                        }

                    }
                }
            }

            // Also reached when there is no candidate or the current team ID is out of range.
            return false;

        }

        /// <summary>
        /// 藏起来
        /// </summary>
        public static bool HideCurrentPet(Client.StageUnits.PlayerUnit playerUnit)
        {
            if (playerUnit != null)
            {
                Client.StageUnits.Pit pit = playerUnit.pit;
                return pit.HideCurrentPet();
            }
            return false;
        }

        /// <summary>
        /// 显示
        /// </summary>
        public static bool UnhideCurrentPet(Client.StageUnits.PlayerUnit playerUnit)
        {
            if (playerUnit != null)
            {
                Client.StageUnits.Pit pit = playerUnit.pit;
                return pit.UnhideCurrentPet();
            }
            return false;
        }

        /// <summary>
        /// 收回当前宠物。
        /// </summary>
        public static bool TakeCurrentPetAway(Client.StageUnits.PlayerUnit playerUnit)
        {
            if (playerUnit != null)
            {
                return playerUnit.pit.TakeCurrentPetAway();
            }
            return false;
        }

        /// <summary>
        /// 手动切换宠物
        /// </summary>
        public static void SwitchPetManually(int teamId)
        {
            // Any remaining cooldown fraction ends the call with no message.
            if (SwitchPetCdNormalized > 0)
            {
                return;
            }

            var host = PlayerManager.Instance.GetHostPlayer();
            int petOrder = -1;
            bool ret = false;
            Client.StageUnits.PlayerUnit playerUnit;
            // With no host, ret stays false and only the failure message is logged.
            if (host != null)
            {
                playerUnit = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);
                ret = HandSwitch(playerUnit, teamId, out petOrder);
            }

            string message = string.Format("0.Try HandSwitch:RESULT={0},teamId={1}, petOrder={2}", ret, teamId, petOrder);
            if (ret == true)
            {
                message = string.Format("-----------:RESULT={0}", ret);
                // Only a success restarts the cooldown.
                _lastSwitchPetTime = UnityEngine.Time.time;
            }
            Console.WriteLine(message);
        }

        /// <summary>
        /// 自动切换宠物
        /// </summary>
        public static void SwitchPetAutomatically()
        {
            if (SwitchPetCdNormalized > 0)
            {
                return;
            }

            var host = PlayerManager.Instance.GetHostPlayer();
            int teamId = -1;
            int petOrder = -1;
            bool ret = false;
            Client.StageUnits.PlayerUnit playerUnit;
            if (host != null)
            {
                playerUnit = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);
                ret = PetSwitchTools.AutoSwitch(playerUnit, out teamId, out petOrder);
            }

            string message = string.Format("1.Try AutoSwitch:RESULT={0},teamId={1}, petOrder={2}", ret, teamId, petOrder);
            if (ret == true)
            {
                message = string.Format("-----------:RESULT={0}", ret);
                _lastSwitchPetTime = UnityEngine.Time.time;
            }
            Console.WriteLine(message);
        }

        public static float SwitchPetCd
        {
            get
            {
                // One-time load. If the config is missing, the default of 5 is kept but the flag
                // is still set, so the load is not tried again.
                if (!_initedSwitchPetCd)
                {
                    Metadata.PetSystemConfig petSystemCfg = Metadata.MetadataManager.Instance.GetConfig<Metadata.PetSystemConfig>(false);
                    if (petSystemCfg != null)
                    {
                        _switchPetCd = petSystemCfg.pet_switch_time;
                    }
                    _lastSwitchPetTime = -1;
                    _initedSwitchPetCd = true;
                }
                return _switchPetCd;
            }
        }


        public static float SwitchPetCdNormalized
        {
            get
            {
                if (_lastSwitchPetTime < 0f)
                {
                    return 0;
                }
                // Example: cooldown 5 and a switch 2 seconds ago give max(5-2, 0)/5 = 0.6; after 5
                // seconds or more the result is 0.
                return UnityEngine.Mathf.Max((SwitchPetCd - (UnityEngine.Time.time - _lastSwitchPetTime)), 0) / SwitchPetCd;
            }
        }
    }
}
