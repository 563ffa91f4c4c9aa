/*
 * Holds one owned pet's growth state (level, experience, star, gradation and combat power) and the
 * per-slot fish items it must be fed to reach its next gradation. Server data enters through
 * SyncData, which writes the fields directly, clears and recomputes the fish slots from metadata
 * and the player's bag, then marks fed slots from the server list. Bag changes reach the slots
 * through ChangeFishItem and RemoveFishItem, and feeding reaches them through EatUpGradationFish.
 * The level, star and gradation setters raise their events only on a real change; SyncData, Reset
 * and the constructors write the fields and bypass them.
 */
using System;
using System.Collections.Generic;
using Lua;
using Metadata;
using Unique;

namespace Client
{
    [Wrappable]
    public class PetDetail
    {
        /// <summary>
        /// Leaves every value at zero and gradeFishStates empty, with capacity only; DeepClone
        /// relies on this and adds the copied slots itself.
        /// </summary>
        public PetDetail()
        {
            _petId = 0;
            _exp = 0;
            _level = 0;
            _star = 0;
            _gradation = 0;
            _combatPower = 0;
            this.gradeFishStates = new List<GradeFishState>(PetCfg.PetUpgradeFishNum);
        }
        /// <summary>
        /// Starts a new pet at the configured minimum level, star and gradation with one blank slot
        /// per upgrade fish, then fills the slots from the next gradation's requirements and the
        /// bag.
        /// </summary>
        public PetDetail(int petId)
        {
            _petId = petId;
            _exp = 0;
            _level = PetCfg.PetLevelMin;
            _star = PetCfg.PetStarMin;
            _gradation = PetCfg.PetGradationMin;
            _combatPower = 1;
            this.gradeFishStates = new List<GradeFishState>(PetCfg.PetUpgradeFishNum);
            for (int i = 0; i < PetCfg.PetUpgradeFishNum; i++)
            {
                GradeFishState gfState = new GradeFishState();
                this.gradeFishStates.Add(gfState);
            }
            this.RefreshFishItem();
        }

        /// <summary>
        /// The loop copies every slot this pet has, so a pet built with the parameterless
        /// constructor clones with no slots. The grade template is not copied and loads again on first use.
        /// </summary>
        public PetDetail DeepClone()
        {
            PetDetail petDetail = new PetDetail();
            petDetail._petId = this._petId;
            petDetail._exp = this._exp;
            petDetail._level = this._level;
            petDetail._star = this._star;
            petDetail._gradation = this._gradation;
            petDetail._combatPower = this._combatPower;
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                GradeFishState gfState = this.gradeFishStates[i].DeepClone();
                petDetail.gradeFishStates.Add(gfState);
            }
            return petDetail;
        }

        /// <summary>
        /// True only for a pet untouched since creation: minimum level, gradation and star, zero
        /// experience and no slot fed.
        /// </summary>
        public bool IsJustBorn()
        {
            if (this.level != PetCfg.PetLevelMin) { return false; }
            if (this.gradation != PetCfg.PetGradationMin) { return false; }
            if (this.star != PetCfg.PetStarMin) { return false; }
            if (this.exp != 0) { return false; }
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                if (this.gradeFishStates[i].Feeded) { return false; }
            }
            return true;
        }

        /// <summary> 刷新宠物初始数据 </summary>
        public void Reset()
        {
            // Level goes to 1 and star and gradation to 0 through the fields, so no level, star or
            // gradation event fires; combat power is kept. Each slot is reset before
            // RefreshFishItem recomputes it for the new gradation.
            _exp = 0;
            _level = 1;
            _star = 0;
            _gradation = 0;
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                this.gradeFishStates[i].Reset();
            }
            this.RefreshFishItem();
        }

        /// <summary>
        /// RefreshFishItem runs before Feeded is marked, because it clears Feeded on any slot whose
        /// item changed for the new grade. If the order were swapped, fed flags from the server
        /// would be lost. Feeded is cleared first, so only slots whose item the server list names
        /// end up fed.
        /// </summary>
        public void SyncData(LuaPetInfo petinfo)
        {
            // The fields are written directly, so no level, star or gradation event fires during a
            // sync.
            _petId = petinfo.petId;
            _exp = petinfo.exp;
            _level = petinfo.level;
            _star = petinfo.quality; // 注意，星级与styrate品质是对应的
            _gradation = petinfo.gradation;
            _combatPower = petinfo.petFightingCapacity;
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                this.gradeFishStates[i].Feeded = false;
            }
            this.RefreshFishItem();
            
            // Each slot is checked against every server id, so the order of the server list
            // doesn't matter and a repeated id only sets the flag again.
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                for (int j = 0; j < petinfo.gradeFishes.Count; j++)
                {
                    if (this.gradeFishStates[i].ItemId == petinfo.gradeFishes[j])
                    {
                        this.gradeFishStates[i].Feeded = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the Lua overload, but the star comes from the bean's star field instead of
        /// quality.
        /// </summary>
        public void SyncData(LanraRel.Bean.PetInfo petinfo)
        {
        	_petId         = petinfo.petId;
        	_exp           = petinfo.exp;
        	_level         = petinfo.level;
        	_star          = petinfo.star;
        	_gradation     = petinfo.gradation;
        	_combatPower   = petinfo.petFightingCapacity;
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                this.gradeFishStates[i].Feeded = false;
            }
        	this.RefreshFishItem();

            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                for (int j = 0; j < petinfo.gradeFishes.Count; j++)
                {
                    if (this.gradeFishStates[i].ItemId == petinfo.gradeFishes[j])
                    {
                        this.gradeFishStates[i].Feeded = true;
                    }
                }
            }
        }
        
        public int level
        {
            get
            {
                return _level;
            }
            set
            {
                // Assigning the current value does nothing; any other value, higher or lower,
                // fires OnLevelUp with this pet.
                if (_level != value)
                {
                    _level = value;
                    if (this.OnLevelUp != null) this.OnLevelUp(this);
                }
            }
        }

        public event Action<PetDetail> OnLevelUp;

        public int star
        {
            get 
            { 
                return _star; 
            }
            set
            {
                // Fires OnStarUp only when the value actually changes.
                if (_star != value)
                {
                    _star = value;
                    if (this.OnStarUp != null) this.OnStarUp(this);
                }
            }
        }

        public event Action<PetDetail> OnStarUp;

        public int gradation
        {
            get 
            { 
                return _gradation; 
            }
            set
            {
                // Fires OnGradationUp only when the value actually changes.
                if (_gradation != value)
                {
                    _gradation = value;
                    if (this.OnGradationUp != null) this.OnGradationUp(this);
                }
            }
        }

        public event Action<PetDetail> OnGradationUp;

        /// <summary>
        /// The exp and CombatPower setters raise no event.
        /// </summary>
        public int exp
        {
            get 
            { 
                return _exp; 
            }
            set
            {
                _exp = value;
            }
        }

        public long CombatPower
        {
            get
            {
                return _combatPower;
            }
            set
            {
                _combatPower = value;
            }
        }

        /// <summary>
        /// Returns the stat row indexed by the current gradation, so gradation 2 reads entry 2;
        /// null when the template is missing or has no entry that far.
        /// </summary>
        public Metadata.PetGradationStatUp GetPetStatUp()
        {
            if (this.gradationStatTemplate != null && this._gradation < gradationStatTemplate.gradation.Count)
            {
                return this.gradationStatTemplate.gradation[this._gradation];
            }
            return null;
        }

        /// <summary>
        /// Loaded once per instance by _petId. A null lookup is not kept, so it is tried again on
        /// the next access.
        /// </summary>
        private PetGradationStatTemplate gradationStatTemplate
        {
            get
            {
                if (this._gradationStatTemplate == null)
                {
                    this._gradationStatTemplate = Metadata.MetadataManager.Instance.GetTemplate<PetGradationStatTemplate>(_petId);
                }
                return this._gradationStatTemplate;
            }
        }

        /// <summary>
        /// True only when gradation equals PetGradationMax exactly.
        /// </summary>
        public bool IsGradationMax
        {
            get
            {
                if (_gradation == PetCfg.PetGradationMax)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// For each slot, takes the fish item and count needed for the next grade. Slots whose item
        /// id or count is 0 are skipped and keep their old state. The fed flag and level reset only
        /// when the required item changes; the required count always updates, and stock count and
        /// CanFeed always update from the bag.
        /// </summary>
        public void RefreshFishItem()
        {
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                int fishItemId = this._GetGradeFishItemId(i);
                int feedNum = this._GetGradeFishFeedCount(i);
                // A slot with no requirement at this gradation, such as at maximum gradation where
                // no next row exists, keeps its previous state.
                if (fishItemId == 0) { continue; }
                if (feedNum == 0) { continue; }
                if (this.gradeFishStates[i].ItemId != fishItemId)
                {
                    this.gradeFishStates[i].ItemId = fishItemId;
                    this.gradeFishStates[i].Feeded = false;
                    // The required level is looked up only when the item changes.
                    this.gradeFishStates[i].FeedLevel = this._GetFishItemFeededLevel(fishItemId);
                }
                this.gradeFishStates[i].FeedCount = feedNum;
                // The out argument writes the bag item straight into the slot's StockItem field,
                // null when the bag has none. CanFeed is computed after ItemNum so that it sees
                // the new count.
                this.gradeFishStates[i].ItemNum = this._GetStockItemCount(fishItemId, out this.gradeFishStates[i].StockItem);
                this.gradeFishStates[i].CanFeed = this._IsFishItemCanFeed(this.gradeFishStates[i]);
            }
        }

        /// <summary>
        /// Updates every slot that needs this item's template id with the new bag entry and count,
        /// then recomputes CanFeed. It raises OnChangeGradationFishNotFeeded once per matching slot
        /// that is still unfed. FeedCount and FeedLevel stay as RefreshFishItem set them, and a
        /// null item or one no slot needs changes nothing.
        /// </summary>
        public void ChangeFishItem(Client.Stock.StockItem stockItem)
        {
            if (stockItem == null) { return; }
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                if (this.gradeFishStates[i].ItemId == stockItem.GetTemplateID())
                {
                    this.gradeFishStates[i].StockItem = stockItem;
                    this.gradeFishStates[i].ItemNum = stockItem.GetCount();
                    this.gradeFishStates[i].CanFeed  = this._IsFishItemCanFeed(this.gradeFishStates[i]);
                    if (this.gradeFishStates[i].Feeded == false)
                    {
                        if (this.OnChangeGradationFishNotFeeded != null)
                        {
                            this.OnChangeGradationFishNotFeeded(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when some unfed slot has at least FeedCount in stock and the pet's level meets the
        /// stored bag item's own required_level, so a slot with no bag entry never counts. Example:
        /// FeedCount 3, ItemNum 5, level 20 and required_level 15 give true; at level 10 that slot
        /// is passed over.
        /// </summary>
        public bool HasGradationFishToEat()
        {
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                if (this.gradeFishStates[i].ItemNum >= this.gradeFishStates[i].FeedCount && this.gradeFishStates[i].Feeded == false)
                {
                    // 寻找可能用来升阶喂养的果冻，先要看goods number够不够，再看level符不符
                    Client.Stock.StockItem item = this.gradeFishStates[i].StockItem;
                    if (item != null && this._level >= item.GetTemplate().required_level)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the bag link and count on every slot needing this item and raises
        /// OnRemoveGradationFishNotFeeded once per unfed match. CanFeed keeps its last value until
        /// the next RefreshFishItem or ChangeFishItem.
        /// </summary>
        public void RemoveFishItem(Client.Stock.StockItem stockItem)
        {
            if (stockItem == null) { return; }
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                if (this.gradeFishStates[i].ItemId == stockItem.GetTemplateID())
                {
                    this.gradeFishStates[i].StockItem = null;
                    this.gradeFishStates[i].ItemNum   = 0;
                    if (this.gradeFishStates[i].Feeded == false)
                    {
                        if (this.OnRemoveGradationFishNotFeeded != null)
                        {
                            this.OnRemoveGradationFishNotFeeded(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks as fed every slot that needs fishItemId; an id that no slot needs changes nothing.
        /// </summary>
        public void EatUpGradationFish(int fishItemId)
        {
            for (int i = 0; i < this.gradeFishStates.Count; i++)
            {
                if (this.gradeFishStates[i].ItemId == fishItemId)
                {
                    this.gradeFishStates[i].Feeded = true;
                }
            }
        }

        /// <summary>
        /// Looks the template up on every call and returns the row for gradation + 1. At gradation
        /// 2 it returns row 3, provided 2 is below PetGradationMax and the list has more than three
        /// rows; otherwise it returns null.
        /// </summary>
        public Metadata.PetUpgradeGradationTemplate.GradationUpFishGroup GetUpgradeGradationCondition()
        {
            Metadata.PetUpgradeGradationTemplate gradationTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetUpgradeGradationTemplate>(this._petId);
            int nextGradation = this.gradation + 1;
            if (gradationTemplate != null && this.gradation < PetCfg.PetGradationMax && nextGradation < gradationTemplate.gradation.Count)
            {
                return gradationTemplate.gradation[nextGradation];
            }
            return null;
        }

        /// <summary>
        /// Same scheme for stars: it returns row star + 1 while star is below PetStarMax and that
        /// row exists, otherwise null.
        /// </summary>
        public Metadata.PetUpgradeStarTemplate.PetUpgradeStar GetUpgradeStarCondition()
        {
            Metadata.PetUpgradeStarTemplate starTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetUpgradeStarTemplate>(this._petId);
            int nextStar = this.star + 1;
            if (starTemplate != null && this.star < PetCfg.PetStarMax && nextStar < starTemplate.star.Count)
            {
                return starTemplate.star[nextStar];
            }
            return null;
        }

        /// <summary> 升到下一级星星所需要的碎片数量 </summary>
        public int GetUpgradeStarPiecesNum()
        {
            // Stays 0 when no next star row exists, such as at maximum star.
            int pieceNum = 0;
            Metadata.PetUpgradeStarTemplate.PetUpgradeStar upStar = this.GetUpgradeStarCondition();
            if (upStar != null)
            {
                pieceNum = upStar.pieces_num;
            }
            return pieceNum;
        }

        /// <summary>
        /// Positions 0 to 3 map to fish1 to fish4. Any other position, or the lack of a next
        /// gradation row, yields 0, which makes RefreshFishItem skip the slot.
        /// </summary>
        private int _GetGradeFishItemId(int fishPos)
        {
            int fishItemId = 0;
            Metadata.PetUpgradeGradationTemplate.GradationUpFishGroup upGrade = this.GetUpgradeGradationCondition();
            if (upGrade != null)
            {
                switch (fishPos)
                {
                    case 0:
                        fishItemId = upGrade.fish1;
                        break;
        
                    case 1:
                        fishItemId = upGrade.fish2;
                        break;
        
                    case 2:
                        fishItemId = upGrade.fish3;
                        break;
        
                    case 3:
                        fishItemId = upGrade.fish4;
                        break;
                }
            }
            return fishItemId;
        }

        /// <summary>
        /// Uses the same position mapping as _GetGradeFishItemId to read the required counts,
        /// giving 0 when absent.
        /// </summary>
        private int _GetGradeFishFeedCount(int fishPos)
        {
            int feedNum = 0;
            Metadata.PetUpgradeGradationTemplate.GradationUpFishGroup upGrade = this.GetUpgradeGradationCondition();
            if (upGrade != null)
            {
                switch (fishPos)
                {
                    case 0:
                        feedNum = upGrade.fish1_count;
                        break;

                    case 1:
                        feedNum = upGrade.fish2_count;
                        break;

                    case 2:
                        feedNum = upGrade.fish3_count;
                        break;

                    case 3:
                        feedNum = upGrade.fish4_count;
                        break;
                }
            }
            return feedNum;
        }

        /// <summary>
        /// Gives the required level from the item's template when it is a props item. Ids of 0 or
        /// below and other item types give 0, which leaves that slot with no level gate.
        /// </summary>
        private int _GetFishItemFeededLevel(int itemId)
        {
            if (itemId > 0)
            {
                Metadata.ItemBaseTemplate item = Metadata.ItemBaseTemplate.GetTemplate(itemId);
                Metadata.PropsItemTemplate propsItem = item as Metadata.PropsItemTemplate;
                if (propsItem != null) { return propsItem.required_level; }
            }
            return 0;
        }

        /// <summary>
        /// Reads the player's bag on each call. When the item is not there, stockItem is null and
        /// the count is 0.
        /// </summary>
        private int _GetStockItemCount(int item_id, out Client.Stock.StockItem stockItem)
        {
            Client.Stock.PlayerBag playerBag = Client.Stock.BagManager.Instance.GetPlayerBag();
            stockItem = playerBag.GetItem(item_id);
            int count = 0;
            if (stockItem != null)
            {
                count = stockItem.GetCount();
            }
            return count;
        }

        /// <summary>
        /// A slot can be fed when the pet's level reaches its FeedLevel and its stock covers
        /// FeedCount. For example, level 12, FeedLevel 10, ItemNum 2 and FeedCount 3 give false
        /// because one item is missing.
        /// </summary>
        private bool _IsFishItemCanFeed(GradeFishState fishState)
        {
            if (this.level >= fishState.FeedLevel && fishState.ItemNum >= fishState.FeedCount)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Raised from ChangeFishItem, once for each matching slot that is still unfed.
        /// </summary>
        public event Action<PetDetail> OnChangeGradationFishNotFeeded;

        /// <summary>
        /// Raised from RemoveFishItem, once for each matching slot that is still unfed.
        /// </summary>
        public event Action<PetDetail> OnRemoveGradationFishNotFeeded;

        public override string ToString()
        {
            return string.Format("level:{0}/star:{1}/gradation:{2}", this.level, this.star, this.gradation);
        }

        private Unique.AttributeValueInt32 _petId;
        private Unique.AttributeValueInt32 _exp;
        private Unique.AttributeValueInt32 _level;
        private Unique.AttributeValueInt32 _star;
        private Unique.AttributeValueInt32 _gradation;
        private Unique.AttributeValueInt64 _combatPower;
        private PetGradationStatTemplate _gradationStatTemplate;

        /// <summary>
        /// One entry per upgrade fish position, added only by the pet-id constructor or by
        /// DeepClone; the methods here index it without adding or removing entries.
        /// </summary>
        public List<GradeFishState> gradeFishStates;
    }
}
