/*
 * Static methods marked [Wrappable] that feed battle sync; each one packs a role id and a gs id
 * into a SyncRoleID and forwards to BattleSyncManager. BattleSyncTestUtility keeps a set of test
 * role keys. CreateTestRole adds a key and sends an appearance request only the first time,
 * IsCreated4BattleSyncTest checks whether the key is in the set, and AfterCreated4BattleSyncTest
 * removes it. Because of that removal, DebugCreateRemaining runs at most once per registration.
 * BattleSyncInstance switches sync on and off and records buff pet, trade and revive events.
 */
using System;
using System.Collections.Generic;
using Unique;
using Lua;
using Client;

namespace Client
{
    namespace BattleSync
    {
        [Wrappable]
        public static class BattleSyncTestUtility
        {
            /// <summary>
            /// Keys are compared with SyncRoleID.Comparer, so a freshly built SyncRoleID with the
            /// same role and gs ids finds the stored entry.
            /// </summary>
            static HashSet<SyncRoleID> roleIDs = new HashSet<SyncRoleID>(SyncRoleID.Comparer);

            public static void CreateTestRole(long roleID, int gsID)
            {
                SyncRoleID key = new SyncRoleID(roleID, gsID);
                // HashSet.Add returns false for a key already present, so repeated calls send a
                // single request until the key is removed; sync is enabled on every call
                // regardless.
                if (roleIDs.Add(key))
                {
                    LanraRel.Bean.GetOtherRoleAppearenceInfo bean = new LanraRel.Bean.GetOtherRoleAppearenceInfo();
                    bean.rid = roleID;
                    GameLanraRelManager.Instance.SendDirect(bean);
                }
                // 始终启战斗里的战斗同步逻辑
                BattleSyncManager.Instance.SetEnbale(true);
            }

            public static bool IsCreated4BattleSyncTest(long roleID, int gsID)
            {
                SyncRoleID key = new SyncRoleID(roleID, gsID);
                return roleIDs.Contains(key);
            }

            public static void AfterCreated4BattleSyncTest(long roleID, int gsID)
            {
                SyncRoleID key = new SyncRoleID(roleID, gsID);
                // Remove returns true only if the key was present, so DebugCreateRemaining runs
                // only for roles registered by CreateTestRole and not yet handled.
                if (roleIDs.Remove(key))
                {
                    BattleSyncManager.Instance.DebugCreateRemaining(key);
                }
            }
        }

        /// <summary>
        /// Thin forwarders that build SyncRoleID keys the same way as the test utility and pass
        /// them to BattleSyncManager.
        /// </summary>
        [Wrappable]
        public static class BattleSyncInstance
        {
            public static void NotifyBuffPetChanged(long roleID, int gsID, int buffPetID)
            {
                SyncRoleID role = new SyncRoleID(roleID, gsID);
                BattleSyncManager.Instance.RecordBuffPetChanged(role, buffPetID);
            }

            public static void NotifyRecordTrade(long roleID, int gsID, int wantPos, int sendPos, bool confirm)
            {
                SyncRoleID role = new SyncRoleID(roleID, gsID);
                BattleSyncManager.Instance.RecordTrade(role, wantPos, sendPos, confirm);
            }

            public static void NotifyRecordTeammateRevive(long roleID, int gsID, long teammateRoleID, int teammateGSID)
            {
                SyncRoleID role = new SyncRoleID(roleID, gsID);
                SyncRoleID teammate = new SyncRoleID(teammateRoleID, teammateGSID);
                BattleSyncManager.Instance.RecordTeammateRevive(role, teammate);
            }

            public static void NotifyGiveUpTrade(long roleID, int gsID)
            {
                SyncRoleID role = new SyncRoleID(roleID, gsID);
                BattleSyncManager.Instance.GiveUpTrade(role);
            }

            /// <summary>
            /// Start and Stop set the manager's enable flag to true and false respectively, and
            /// GetEnable reads it back.
            /// </summary>
            public static void BattleSyncStart()
            {
                BattleSyncManager.Instance.SetEnbale(true);
            }

            public static void BattleSyncStop()
            {
                BattleSyncManager.Instance.SetEnbale(false);
            }

            public static bool GetEnable()
            {
                return BattleSyncManager.Instance.GetEnable();
            }
        }

        public static class BattleSyncUtility
        {
            public const int BeanEnumMax = 62;

            public static readonly int SkillCountPerBean = 10;
        }
    }
}
