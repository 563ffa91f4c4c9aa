/*
 * Tracks the host player's usable potions for the current stage apart from the item bag, and picks
 * which one is drunk next. Init subscribes to loot pickup and fishing events, copies the potions
 * the player's level allows from the bag, selects the highest-level potion and caps the remaining
 * drink count at the smaller of the potion total and the stage's DrinkPotionCount. DrinkPotion
 * spends one of the selected potion, records it as used, lowers both counters and fires the
 * DrinkPotion game event. Pickups and fishing loot add potions, raise the remaining count under
 * the same cap and raise OnPickupDroppedPotion. Clear removes Init's subscriptions, and the whole
 * state can be saved and restored through PotionMemento.
 */
using Client.Character;
using Client.GameEvent;
using Client.Stock;
using Unique.Loot;
using Unique.Stages;
using Metadata;
using System;
using System.Collections.Generic;
using UnityEngine;
using LanraRel.Bean;

namespace Client
{
    /// <summary>
    /// 管理玩家当前存有药水数量，以及药水使用的效果。
    /// 药水限制使用次数，关卡之间没有连续性，因此关卡逻辑也可以写在这里。综合考虑，分开会显得啰皂
    /// 药水逻辑上独立于道具背包，因此不放到背包管理器里面，这里维护了独立的数据
    /// 
    /// 药水使用规则：
    /// 1. 玩家设置背包中的药水，药水等级小于玩家等级可以使用；
    /// 2.对应药水等级大小顺序排序，从高到低，优先喝高级药水；
    /// 3.使用药水，扣除相应药水数量，如果该药水数量为0，立即喝另一个高级药水；
    /// 4.高级药水用尽后，喝另外的药水；
    /// 5.关卡掉落药水，在当前关卡有效；
    /// 6.根据关卡，设置关卡药水使用数量；
    /// 7.当前关卡有效药水数量=关卡可用药水数量与所有药水数量和的最小值；
    ///
    /// 玩家依次从可用的高级药水喝起，再喝低级药水；
    /// 高级药水耗尽时，玩家依次喝相对高级的药水；
    /// 新的药水掉落时，判断掉落药水等级，选择等级更高的药水喝。
    /// </summary>
	public class PotionManager : IMemento
	{
        public static readonly PotionManager Instance = new PotionManager();
        /// <summary>
        /// Updated only when _ResetNextPotionID finds a potion, so it keeps its old value once
        /// _remainPotions is empty; DrinkPotion checks that the id is still held before spending
        /// it.
        /// </summary>
        private int _nextPotionID; // 下一个要喝的药水id
        private int _stageDrinkCount; // 当前副本药水使用总数
        private int _remainDrinkCount; // 当前副本可使用药水总数
        private Dictionary<int, int> _remainPotions; // 主角包裹未使用药水(id-count)
        private Dictionary<int, int> _usedPotions; // 已使用药水的信息（id-count）
        /// <summary>
        /// Raised with the potion id and the amount added, for both loot pickups and fishing drops.
        /// </summary>
        public event Action<int, int> OnPickupDroppedPotion; // id, count

        public PotionManager()
        {
            _remainPotions = new Dictionary<int, int>(4);
            _usedPotions = new Dictionary<int, int>(4);
        }

        public void Init()
        {
            GameEventManager.Instance.SubscribeEvent(GameEvents.PickupLoot, _OnPickupDroppedItem);
            GameEventManager.Instance.SubscribeEvent(GameEvents.OnFishCompleteOnceEvent, _OnFishCompleteOnce);

            // The order matters: the bag copy must come first so the next id and the total can be
            // computed, and the stage limit must be read before normalizing, because the clamp
            // uses it. A bag of 5 potions on a stage allowing 3 gives a remaining count of 3.
            _GetPotionsFromBag();
            _ResetNextPotionID();
            _ResetStageDrinkCount();
            _remainDrinkCount = _GetBagPotionCount();
            _NormalizeRemainDrinkCount();
        }

        public void Clear()
        {
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.PickupLoot, _OnPickupDroppedItem);
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.OnFishCompleteOnceEvent, _OnFishCompleteOnce);

            // Only the dictionaries are emptied; _nextPotionID and the two counters keep their
            // values until Init or ApplyMemento sets them again.
            _remainPotions.Clear();
            _usedPotions.Clear();
        }

        /// <summary>
        /// 喝药水
        /// </summary>
        /// <returns>喝药水成功返回true，没有可喝的药水返回false</returns>
        public bool DrinkPotion()
        {
            // The choice is recomputed on each drink so that the highest-level potion now held is
            // used, including one just picked up.
            _ResetNextPotionID();
            // Both must hold: the stage still allows a drink and the selected id is still in
            // stock.
            if (_remainDrinkCount > 0 && _remainPotions.ContainsKey(_nextPotionID))
            {
                _remainPotions[_nextPotionID] = _remainPotions[_nextPotionID] - 1;
                if (_remainPotions[_nextPotionID] <= 0)
                {
                    // Removing an exhausted id keeps _ResetNextPotionID from choosing it again, so
                    // the next drink falls to the next-highest level.
                    _remainPotions.Remove(_nextPotionID);
                }
                if (!_usedPotions.ContainsKey(_nextPotionID))
                {
                    _usedPotions[_nextPotionID] = 0;   
                }
                _usedPotions[_nextPotionID] = _usedPotions[_nextPotionID] + 1;
                // Both counters drop through their setters, which clamp: with remaining 3 and
                // stage 3, the first line gives 2 (min of 2 and 3) and the second sets stage to 2,
                // leaving remaining at 2.
                RemainDrinkCount -= 1;
                StageDrinkCount -= 1;
                _OnDrinkPotion();
                return true;
            }
            return false;
        }

        public int GetNextPotionID()
        {
            return _nextPotionID;
        }

        /// <summary>
        /// GetUsedPotionCounts walks the same dictionary, so with no change to _usedPotions between
        /// the two calls the ids and counts line up by index.
        /// </summary>
        public List<int> GetUsedPotionIDs()
        {
            List<int> usedPotionIDs = new List<int>(1);
            Dictionary<int, int>.Enumerator enumerator = _usedPotions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                usedPotionIDs.Add(enumerator.Current.Key);
            }
            return usedPotionIDs;
        }

        public List<int> GetUsedPotionCounts()
        {
            List<int> usedPotionCounts = new List<int>(1);
            Dictionary<int, int>.Enumerator enumerator = _usedPotions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                usedPotionCounts.Add(enumerator.Current.Value);
            }
            return usedPotionCounts;
        }

        /// <summary>
        /// 获得玩家背包药水
        /// </summary>
        private void _GetPotionsFromBag()
        {
            PlayerBag playerBag = BagManager.Instance.GetPlayerBag();
            if (playerBag != null)
            {
                List<StockItem> items = new List<StockItem>();
                // Gathers only Props items whose template subtype is Potion; the loop below
                // filters them further.
                playerBag.CollectBagItemsAndSort(items, item => item.GetItemType() == StockItemType.Props && (item.GetTemplate() as PropsItemTemplate).sub_type == (int)PropsItemSubType.Potion, false);

                HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
                if (hostPlayer != null)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        PropsItem propsItem = items[i] as PropsItem;
                        if (propsItem == null)
                            continue;
                        PropsItemTemplate tmpl = propsItem.GetTemplate();
                        // A potion is kept only if the player's level reaches required_level, and
                        // an id already present is skipped, so only the first stack of an id is
                        // counted and earlier entries are never overwritten.
                        if(tmpl != null && tmpl.required_level <= hostPlayer.Level && tmpl.sub_type == (int)PropsItemSubType.Potion && !_remainPotions.ContainsKey(tmpl.id))
                        {
                            _remainPotions[tmpl.id] = propsItem.GetCount();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 药水排序
        /// </summary>
        private void _ResetNextPotionID()
        {
            // Keeps the id with the greatest item_level; the strict > means a tie keeps the first
            // one enumerated, and potions with level 0 or no template are never chosen. Holding
            // ids at levels 2 and 5 selects the level 5 id.
            int potionLevel = 0;
            Dictionary<int, int>.Enumerator enumerator = _remainPotions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ItemBaseTemplate tpl = ItemBaseTemplate.GetTemplate(enumerator.Current.Key);
                if (tpl != null && tpl.item_level > potionLevel)
                {
                    potionLevel = tpl.item_level;
                    _nextPotionID = enumerator.Current.Key;
                }
            }
        }

        private void _ResetStageDrinkCount()
        {
            // With no current stage the previous limit stays in place, which is 0 on a fresh
            // instance, so the remaining count is then clamped to 0.
            Unique.Stages.Stage stage = GameStageManager.Instance.CurrentStage;
            if (stage == null)
                return;
            StageTemplate tpl = stage.template;
            if (tpl != null)
            {
                _stageDrinkCount = tpl.DrinkPotionCount;
            }
        }

        private int _GetBagPotionCount()
        {
            int count = 0;
            Dictionary<int, int>.Enumerator enumerator = _remainPotions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                count += enumerator.Current.Value;
            }
            return count;
        }

        private void _NormalizeRemainDrinkCount()
        {
            // Clamps to the range 0 to _stageDrinkCount: remaining 7 with stage 3 becomes 3, and
            // any value with stage 0 becomes 0.
            _remainDrinkCount = Mathf.Max(0, Mathf.Min(_remainDrinkCount, _stageDrinkCount));
        }

        /// <summary>
        /// 捡到药水
        /// </summary>
        private void _OnPickupDroppedItem(GameEventArgs args)
        {
            PickupLootEvent e = args as PickupLootEvent;
            DroppedItem dropItem = e.DroppedItem;
            // 玩家捡起药水，抛事件
            if (dropItem != null && dropItem.ItemCount > 0)
            {
                HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
                if (hostPlayer != null)
                {
                    PropsItemTemplate tmpl = ItemBaseTemplate.GetTemplate(dropItem.ItemID) as PropsItemTemplate;
                    if (tmpl != null && tmpl.required_level <= hostPlayer.Level && tmpl.sub_type == (int)PropsItemSubType.Potion)
                    {
                        // Each pickup event adds exactly one potion and reports one, whatever
                        // ItemCount is, as long as it is above zero.
                        _AddRemainPotions(tmpl.id, 1);
                        _ResetNextPotionID();
                        // Goes through the setter, so the stage cap still applies: with stage 3
                        // and remaining 3, a pickup adds the potion to stock but the count stays
                        // at 3.
                        RemainDrinkCount += 1;
                        if (OnPickupDroppedPotion != null)
                        {
                            OnPickupDroppedPotion(tmpl.id, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 钓鱼
        /// </summary>
        /// <param name="args"></param>
        private void _OnFishCompleteOnce(GameEventArgs args)
        {
            OnFishCompleteOnceEvent e = args as OnFishCompleteOnceEvent;
            if (e.success)
            {
                List<DropItemInfo> lootItems = e.lootItems;
                HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
                if (lootItems != null && hostPlayer != null)
                {
                    for (int i = 0; i < lootItems.Count; i++)
                    {
                        DropItemInfo drop = lootItems[i];
                        int dropId = drop.itemId;
                        int dropCount = drop.itemNum;
                        PropsItemTemplate tmpl = ItemBaseTemplate.GetTemplate(dropId) as PropsItemTemplate;
                        // Uses the same level and subtype checks as the bag copy, and each
                        // matching loot entry is added with its own count.
                        if (tmpl != null && tmpl.required_level <= hostPlayer.Level && tmpl.sub_type == (int)PropsItemSubType.Potion)
                        {
                            _AddRemainPotions(dropId, dropCount);
                            _ResetNextPotionID();
                            RemainDrinkCount += dropCount;
                            if (OnPickupDroppedPotion != null)
                            {
                                OnPickupDroppedPotion(dropId, dropCount);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a missing id at 0, so the count is added to whatever is already held.
        /// </summary>
        private void _AddRemainPotions(int id, int count)
        {
            if (!_remainPotions.ContainsKey(id))
            {
                _remainPotions[id] = 0;
            }
            _remainPotions[id] = _remainPotions[id] + count;
        }

        private void _OnDrinkPotion()
        {
            GameEventManager.Instance.FireEvent(GameEvents.DrinkPotion, GameEventManager.Usage.Immediate);
        }

		#region Property

        /// <summary>
        /// 玩家剩余药水总数（初始药水总量-药水使用量） 
        /// </summary>
        public int RemainDrinkCount
        {
            get { return _remainDrinkCount; }
            // The stored value always ends between 0 and StageDrinkCount: setting 5 with a stage
            // limit of 3 stores 3, and setting -2 stores 0.
            set
            {
                _remainDrinkCount = value;
                if (_remainDrinkCount < 0)
                {
                    _remainDrinkCount = 0;
                }
                _NormalizeRemainDrinkCount();
            }
        }

        public int StageDrinkCount
        {
            get { return _stageDrinkCount; }
            // Lowering the stage limit also lowers the remaining count: setting it to 1 while 3
            // remain leaves 1 remaining.
            set
            {
                _stageDrinkCount = value;
                if (_stageDrinkCount < 0)
                {
                    _stageDrinkCount = 0;
                }
                _NormalizeRemainDrinkCount();
            }
        }

        #endregion

        #region IMemento

        /// <summary>
        /// Both dictionaries are copied entry by entry into the memento's own dictionaries, so
        /// later drinks or pickups do not change a saved snapshot.
        /// </summary>
        public Memento CreateMemento()
        {
            PotionMemento memento = new PotionMemento();
            memento.NextPotionID = _nextPotionID;
            memento.StageDrinkCount = _stageDrinkCount;
            memento.RemainDrinkCount = _remainDrinkCount;
            Dictionary<int, int>.Enumerator enumerator = _remainPotions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                memento.RemainPotions[enumerator.Current.Key] = enumerator.Current.Value;
            }
            enumerator = _usedPotions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                memento.UsedPotions[enumerator.Current.Key] = enumerator.Current.Value;
            }
            return memento;
        }

        /// <summary>
        /// Fields are written directly rather than through the setters, so the restored counts are
        /// not clamped. The dictionaries are cleared before copying, so nothing from the current
        /// state survives, and the argument must be a PotionMemento.
        /// </summary>
        public void ApplyMemento(Memento memento)
        {
            PotionMemento _memento = memento as PotionMemento;
            _nextPotionID = _memento.NextPotionID;
            _stageDrinkCount = _memento.StageDrinkCount;
            _remainDrinkCount = _memento.RemainDrinkCount;
            _remainPotions.Clear();
            _usedPotions.Clear();
            Dictionary<int, int>.Enumerator enumerator = _memento.RemainPotions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                _remainPotions[enumerator.Current.Key] = enumerator.Current.Value;
            }
            enumerator = _memento.UsedPotions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                _usedPotions[enumerator.Current.Key] = enumerator.Current.Value;
            }
        }

        #endregion
    }

    /// <summary>
    /// A plain snapshot of PotionManager's fields; the constructor creates both dictionaries so
    /// CreateMemento can fill them.
    /// </summary>
    public class PotionMemento : Memento
    {
        public int NextPotionID;
        public int StageDrinkCount;
        public int RemainDrinkCount;
        public Dictionary<int, int> RemainPotions; // id -> count
        public Dictionary<int, int> UsedPotions; // id -> count

        public PotionMemento()
        {
            RemainPotions = new Dictionary<int, int>(4);
            UsedPotions = new Dictionary<int, int>(4);
        }
    }
}
