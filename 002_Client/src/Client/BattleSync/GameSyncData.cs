/*
 * Defines the value records the client passes around to sync per-player battle state. SyncRoleID
 * is the shared key, ordered by gsid and then rid. Every other record carries a SyncRoleID and
 * reports through IsVaild whether it holds real data, using -1 or a none enum value as the empty
 * marker. The role-only constructors produce empty records. The constructors taking
 * AIPlayerRemainingData by ref copy a stored entry for replay; SyncFighter is then always valid,
 * SyncPosition only with a player, and the rest follow the copied values.
 */
using UnityEngine;
using Unique;
using System.Collections;
using System.Collections.Generic;

namespace Client.BattleSync
{
    /// <summary>
    /// 客户端全局ID
    /// </summary>
    public struct SyncRoleID
    {
        public long rid;  //玩家的rid
        public int gsid;  //玩家的gsid
        /// <summary>
        /// Shared comparer instance, so sorted and hashed collections can order and hash role keys
        /// through the struct's own Compare, Equals and GetHashCode without creating a comparer
        /// each time.
        /// </summary>
        public static SyncRoleIDComparer Comparer = new SyncRoleIDComparer();

        public SyncRoleID(long rid, int gsid)
        {
            this.rid = rid;
            this.gsid = gsid;
        }

        /// <summary>
        /// Sentinel key with both parts at -1.
        /// </summary>
        public static readonly SyncRoleID Invaild = new SyncRoleID(-1, -1);

        /// <summary>
        /// A key is valid only if neither part is -1, so (rid 5, gsid -1) is as invalid as Invaild
        /// itself.
        /// </summary>
        public bool IsVaild()
        {
            return rid != -1 && gsid != -1;
        }

        /// <summary>
        /// Lets SyncRoleID key sorted or hashed containers; each method forwards to the struct, and
        /// x.Equals(y) resolves to the typed overload, so nothing is boxed.
        /// </summary>
        public class SyncRoleIDComparer : IComparer<SyncRoleID>, IEqualityComparer<SyncRoleID>
        {
            public int Compare(SyncRoleID x, SyncRoleID y)
            {
                return x.Compare(y);
            }

            public bool Equals(SyncRoleID x, SyncRoleID y)
            {
                return x.Equals(y);
            }

            public int GetHashCode(SyncRoleID obj)
            {
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// Orders by gsid first and uses rid only to break ties: (gsid 1, rid 900) sorts before
        /// (gsid 2, rid 5), and equal keys give 0.
        /// </summary>
        public int Compare(SyncRoleID y)
        {
            if (gsid < y.gsid)
            {
                return -1;
            }
            else if (gsid > y.gsid)
            {
                return 1;
            }

            return rid.CompareTo(y.rid);
        }

        /// <summary>
        /// Boxed comparison: null or any non-SyncRoleID is unequal; otherwise both rid and gsid
        /// must match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is SyncRoleID))
            {
                return false;
            }

            SyncRoleID id = (SyncRoleID)obj;
            return rid == id.rid && gsid == id.gsid;
        }

        public bool Equals(SyncRoleID p)
        {
            return rid == p.rid && gsid == p.gsid;
        }

        /// <summary>
        /// FNV-1 style mix: start from the offset basis, then for each part multiply by the prime
        /// and XOR in that part's hash, so the two parts do not contribute symmetrically.
        /// </summary>
        public override int GetHashCode()
        {
            const int p = 16777619;

            int hash = unchecked((int)2166136261);


            hash = (hash * p) ^ rid.GetHashCode();
            hash = (hash * p) ^ gsid.GetHashCode();

            return hash;
        }

        /// <summary>
        /// Same ordering as Compare, gsid first and then rid; equal keys give false.
        /// </summary>
        public static bool operator <(SyncRoleID x, SyncRoleID y)
        {
            if (x.gsid < y.gsid)
            {
                return true;
            }
            else if (x.gsid > y.gsid)
            {
                return false;
            }
            return x.rid < y.rid;
        }

        /// <summary>
        /// Equal keys are ruled out first, because !(x &lt; y) alone would be true for them.
        /// </summary>
        public static bool operator >(SyncRoleID x, SyncRoleID y)
        {
            if (x.Equals(y))
            {
                return false;
            }
            return !(x < y);
        }
    }

    /// <summary>
    /// 玩家角色信息
    /// </summary>
    public struct SyncFighter
    {
        public SyncRoleID roleID;
        public long playerHP;
        public long monsterHP;
        /// <summary>
        /// Only the replay constructor sets this; the role-only constructor leaves both HP values
        /// at zero and the record invalid until the flag is set.
        /// </summary>
        public bool vaild;

        /// <summary>
        /// this() zeroes every field before the role is stored, so HP starts at 0.
        /// </summary>
        public SyncFighter(SyncRoleID roleID) : this()
        {
            this.roleID = roleID;
            vaild = false;
        }

        /// <summary>
        /// Reads the stored HP back for a replay; the stored HP is always a state, so it is valid.
        /// </summary>
        public SyncFighter(ref AIPlayerRemainingData data) : this(data.roleID)
        {
            playerHP = (long)data.playerHP;
            monsterHP = (long)data.monsterHP;
            vaild = true;
        }

        public bool IsVaild()
        {
            return vaild;
        }
    }

    /// <summary>
    /// 玩家角色信息
    /// </summary>
    public struct SyncPosition
    {
        public SyncRoleID roleID;

        public Vector3 playerPosition;

        public bool vaild;

        public SyncPosition(SyncRoleID roleID) : this()
        {
            this.roleID = roleID;
            vaild = false;
        }

        /// <summary>
        /// The entry keeps no received position, so a replay takes the mirrored player's own one;
        /// without a player the record stays invalid.
        /// </summary>
        public SyncPosition(ref AIPlayerRemainingData data) : this(data.roleID)
        {
            if (data.player != null)
            {
                playerPosition = Client.StageUnits.AIHelper.GetPositionEx(data.player);
                vaild = true;
            }
        }

        public bool IsVaild()
        {
            return vaild;
        }
    }

    /// <summary>
    /// 同步玩家玩法的互动事件
    /// </summary>
    public struct SyncInteractive
    {
        public SyncRoleID roleID;

        public int interactableCharacterID;

        public SyncInteractive(SyncRoleID roleID)
        {
            this.roleID = roleID;
            // -1 marks no interaction target, and IsVaild tests only this field.
            interactableCharacterID = -1 ;
        }

        public bool IsVaild()
        {
            return interactableCharacterID != -1;
        }
    }
    /// <summary>
    /// 同步玩家英灵种下invoker 对象
    /// </summary>
    public struct SyncPet
    {
        public SyncRoleID roleID;

        public int teamID;

        public int teamOrder;

        /// <summary>
        /// Both team fields start at -1, and IsVaild needs both set, so a record with a team but no
        /// order is still invalid.
        /// </summary>
        public SyncPet(SyncRoleID roleID)
        {
            this.roleID = roleID;
            teamID = -1;
            teamOrder = -1;

        }

        /// <summary>
        /// Copies the stored pet fields as they are; if they hold -1 the result is as invalid as a
        /// fresh record.
        /// </summary>
        public SyncPet(ref AIPlayerRemainingData data)
        {
            roleID = data.roleID;
            teamID = data.petTeamID;
            teamOrder = data.petTeamOrder;
        }

        public bool IsVaild()
        {
            return teamID != -1 && teamOrder != -1;
        }
    }
    /// <summary>
    /// 同步玩家英灵buff invoker 对象
    /// </summary>
    public struct SyncBuffPet
    {
        public SyncRoleID roleID;

        public int buffPetID;

        public SyncBuffPet(SyncRoleID roleID)
        {
            this.roleID = roleID;
            buffPetID = -1;
        }

        /// <summary>
        /// Copies the stored buff pet ID; a stored -1 gives an invalid record.
        /// </summary>
        public SyncBuffPet(ref AIPlayerRemainingData data)
        {
            roleID = data.roleID;
            buffPetID = data.buffPetID;
        }
        public bool IsVaild()
        {
            return buffPetID != -1;
        }
    }
    /// <summary>
    /// 同步玩家玩法的互动事件
    /// </summary>
    public struct SyncPlayerEvent
    {
        public SyncRoleID roleID;

        public PlayerEventType playerEvent;

        public SyncPlayerEvent(SyncRoleID roleID)
        {
            this.roleID = roleID;
            playerEvent = PlayerEventType.none;
        }

        /// <summary>
        /// Validity follows the stored event; a stored none gives an invalid record.
        /// </summary>
        public SyncPlayerEvent(ref AIPlayerRemainingData data)
        {
            roleID = data.roleID;
            playerEvent = data.playerEvent;
        }

        public bool IsVaild()
        {
            return playerEvent != PlayerEventType.none;
        }
    }

    /// <summary>
    /// 同步玩家玩法的互动事件
    /// </summary>
    public struct SyncBattleEvent
    {
        public SyncRoleID roleID;

        public BattleEventType battleEvent;

        public SyncBattleEvent(SyncRoleID roleID)
        {
            this.roleID = roleID;
            battleEvent = BattleEventType.none;
        }

        /// <summary>
        /// Validity follows the stored event; a stored none gives an invalid record.
        /// </summary>
        public SyncBattleEvent(ref AIPlayerRemainingData data)
        {
            roleID = data.roleID;
            battleEvent = data.battleEvent;
        }

        public bool IsVaild()
        {
            return battleEvent != BattleEventType.none;
        }
    }

    /// <summary>
    /// 同步玩家切磋
    /// </summary>
    public struct SyncBattleTrade
    {
        public SyncRoleID roleID; //发起人
        public int wantPos; //想要的切磋
        public int sendPos; //给出的切磋
        public TradeEventType tradeEvent;

        public SyncBattleTrade(SyncRoleID roleID)
        {
            this.roleID = roleID;
            wantPos = -1;
            sendPos = -1;
            tradeEvent = TradeEventType.none;
        }

        public SyncBattleTrade(ref AIPlayerRemainingData data)
        {
            roleID = data.roleID;
            wantPos = data.tradeWantPos;
            sendPos = data.tradeSendPos;
            tradeEvent = data.tradeEvent;
        }

        /// <summary>
        /// All three must be set: a trade with positions but a none event, or with an event but a
        /// -1 position, is invalid.
        /// </summary>
        public bool IsVaild()
        {
            return wantPos != -1
                && sendPos != -1
                && tradeEvent != TradeEventType.none;
        }
    }
    /// <summary>
    /// Unlike most records here it has no AIPlayerRemainingData constructor; it starts with the
    /// none type and becomes valid once that type is set.
    /// </summary>
    public struct SyncGiveUpTrade
    {
        public SyncRoleID roleID;
        public GiveUpTradeEventType giveUpTradeEventType;
        public SyncGiveUpTrade(SyncRoleID roleID)
        {
            this.roleID = roleID;
            this.giveUpTradeEventType = GiveUpTradeEventType.none;
        }

        public bool IsVaild()
        {
            return giveUpTradeEventType != GiveUpTradeEventType.none;
        }
    }


    /// <summary>
    /// 同步放技能对象
    /// </summary>
    public struct SkillOP {
        public int id;                      // skillID
        public CastSkillOP op;              // 操作数据
        /// <summary>
        /// A default SkillOP is invalid because its id is 0; id 0 and the none op both count as
        /// empty.
        /// </summary>
        public bool IsVaild() {
            return id != 0 && CastSkillOP.none != op;
        }
    }
}
