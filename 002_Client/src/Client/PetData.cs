/*
 * Builds client-side lookup lists of pet-related items from the props item table: fish item ids
 * split three ways by param1, per-fish feed counts from the first pet gradation-upgrade template,
 * pet pieces and pet cards, and the entries of the pet pieces store. Both managers are shared
 * singletons that PlayerPetsInfoManager.Init fills: it clears them, hands every PropsItemTemplate
 * to AddTableFishes and AddTablePieces, and only then builds the upgrade-fish and store lists.
 * Queries afterwards are linear scans over these lists. PetFishesManager can also cache the fish
 * currently in the player's bag, and PetPiecesManager reads the bag for the general pieces count.
 */
using System.Collections.Generic;
using LanraRel.Bean;
using Lua;
using Metadata;

namespace Client
{
	/// <summary>
	/// Sorts fish items into three id lists and keeps the feed count of each fish usable for
	/// gradation upgrades.
	/// </summary>
	[Wrappable]
    public class PetFishesManager
    {
        /// <summary>
        /// Shared instance that PlayerPetsInfoManager.Init fills.
        /// </summary>
        public static readonly PetFishesManager Instance = new PetFishesManager();

        /// <summary>
        /// These three lists hold the ids of fish items whose param1 is 1, 2 and 3 respectively.
        /// </summary>
        private readonly List<int> _shrimps;
        private readonly List<int> _squids;
        private readonly List<int> _fishes;

        /// <summary>
        /// 背包中的鱼
        /// </summary>
        private List<Stock.StockItem> _bagFishes;

        /// <summary>
        /// 升阶可用的材料
        /// </summary>
        private readonly List<int> _upgradeFishIdList;
        /// <summary>
        /// Parallel to _upgradeFishIdList: the count at index i belongs to the id at the same
        /// index, so the two lists are always cleared and appended together.
        /// </summary>
        private readonly List<int> _upgradeFishCountList;

        /// <summary>
        /// Capacities are only starting sizes; the lists grow past them when needed.
        /// </summary>
        public PetFishesManager()
        {
            _shrimps = new List<int>(8);
            _squids = new List<int>(16);
            _fishes = new List<int>(16);
            _bagFishes = new List<Stock.StockItem>();
            _upgradeFishIdList = new List<int>(128);
            _upgradeFishCountList = new List<int>(128);
        }

        /// <summary>
        /// 解析道具表
        /// </summary>
        public void AddTableFishes(PropsItemTemplate temp)
        {
            // Only items with sub_type 2 and use_type 20 are sorted. Nothing checks for
            // duplicates, so passing the same template twice adds its id twice; Init calls Clear
            // first for that reason.
            if (temp.sub_type == 2)
            {
                if (temp.use_type == 20)
                {
                    // Any param1 other than 1, 2 or 3 drops the item without logging.
                    switch (temp.param1)
                    {
                        case 1:
                            _shrimps.Add(temp.id);
                            break;
                        case 2:
                            _squids.Add(temp.id);
                            break;
                        case 3:
                            _fishes.Add(temp.id);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 升阶可用的材料
        /// </summary>
        public void AddPetUpgradeGradationTemplate()
        {
            // Only the template with key 1 is read. If it is missing, the method returns before
            // the Clear below, so any lists built earlier stay as they were.
            PetUpgradeGradationTemplate temp = MetadataManager.Instance.GetTemplate<PetUpgradeGradationTemplate>(1);
            if (temp == null)
            {
                global::Console.Error.WriteLine("PetUpgradeGradationTemplate {0} not found", 1);
                return;
            }
            List<PetUpgradeGradationTemplate.GradationUpFishGroup> gradations = temp.gradation;
            _upgradeFishIdList.Clear();
            _upgradeFishCountList.Clear();
            // Each group is checked at grades 0 to 3, and any grade whose item id or feed count is
            // zero is skipped.
            int lenght = gradations.Count;
            for (int index = 0; index < lenght; index += 1)
            {
                PetUpgradeGradationTemplate.GradationUpFishGroup gradeTemp = gradations[index];
                int grade = 0;
                for (; grade < 4; grade += 1)
                {
                    int itemId = gradeTemp.GetGradeFishItemId(grade);
                    int feedCount = gradeTemp.GetGradeFishFeedCount(grade);
                    if (itemId == 0 || feedCount == 0)
                    {
                        continue;
                    }
                    // 相同id的鱼是可以直接影响到进阶效果的
                    // 因为相同id的鱼，默认的喂养成功率和成长值都是相等的
                    if (_upgradeFishIdList.Contains(itemId))
                    {
                        // The first occurrence of an id wins and later ones are logged and
                        // dropped. Example: if one group has fish 500 with count 3 and a later
                        // group has fish 500 with count 5, GetFishFeedCount(500) returns 3.
                        global::Console.Error.WriteLine("PetUpgradeGradationTemplate fish item id {0} already exists", itemId);
                        continue;
                    }
                    _upgradeFishIdList.Add(itemId);
                    _upgradeFishCountList.Add(feedCount);
                }
            }
        }

        /// 获取鱼的成长
        public int GetFishFeedCount(int itemId)
        {
            // Linear scan that returns the count of the first matching id.
            for (int index = 0; index < _upgradeFishIdList.Count; index += 1)
            {
                if (_upgradeFishIdList[index] == itemId)
                {
                    return _upgradeFishCountList[index];
                }
            }
            global::Console.Error.WriteLine("PetUpgradeGradationTemplate fish item id {0} not found", itemId);
            // An unknown id is logged and falls back to 1, so callers never get 0 from this
            // method.
            return 1;
        }

        /// <summary>
        /// These properties return the live lists rather than copies, so a caller that changes them
        /// changes the manager's state.
        /// </summary>
        public List<int> Shrimps => _shrimps;
        public List<int> Squids => _squids;
        public List<int> Fishes => _fishes;

        public void RefreshBagFishes()
        {
            // Cleared first so that repeated refreshes do not pile up entries.
            _bagFishes.Clear();
            // Collects the bag items that pass IsItemFish into _bagFishes.
            Stock.PlayerBag bag = Stock.BagManager.Instance.GetPlayerBag();
            // 收集所有鱼类
            bag.CollectBagItemsAndSort(_bagFishes, IsItemFish, true);
        }

        /// <summary>
        /// Reads only the list cached by RefreshBagFishes, so it reflects the bag as of the last
        /// refresh.
        /// </summary>
        public void GetBagFishCount(int item_id)
        {
            for (int i = 0; i < _bagFishes.Count; ++i)
            {
                if (_bagFishes[i].GetTemplateID() == item_id) 
                {
                    _bagFishes[i].GetCount();
                }
            }
        }

        /// <summary>
        /// Null items and items that are not Props are rejected. Only sub_type 2 is checked, not
        /// use_type, so this accepts more items than AddTableFishes puts into its lists.
        /// </summary>
        public bool IsItemFish(Stock.StockItem item)
        {
            if (item != null && item.GetItemType() == StockItemType.Props)
            {
                PropsItemTemplate temp = item.GetTemplate() as PropsItemTemplate;
                if (temp.sub_type == 2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Empties only the three fish-type lists; the upgrade lists and the bag cache are reset by
        /// their own builders.
        /// </summary>
        public void Clear()
        {
            _shrimps.Clear();
            _squids.Clear();
            _fishes.Clear();
        }
    }



	/// <summary>
	/// Holds the pet piece and pet card items taken from the props table, plus the entries of the
	/// pet pieces store.
	/// </summary>
	[Wrappable]
    public class PetPiecesManager
    {
        public static readonly PetPiecesManager Instance = new PetPiecesManager();

        /// <summary>
        /// _petCards holds sub_type 10 items, _petPieces holds sub_type 9 items, and _petPieceIds
        /// mirrors the item ids of the pieces for the Contains lookup in IsPetPiecesItem.
        /// </summary>
        private readonly List<PetPieces> _petCards;
        private readonly List<PetPieces> _petPieces;
        private readonly List<int> _petPieceIds;
        private readonly List<StorePiecesItem> _storePiecesItems;

        public PetPiecesManager()
        {
            _petCards = new List<PetPieces>(32);
            _petPieces = new List<PetPieces>(32);
            _petPieceIds = new List<int>(32);
            _storePiecesItems = new List<StorePiecesItem>(32);
        }

        /// <summary>
        /// 解析道具表
        /// </summary>
        public void AddTablePieces(PropsItemTemplate temp)
        {
            // Only items with use_type 21 are read. The pet id comes from param1 and the piece
            // count from param2.
            if (temp.use_type == 21)
            {
                PetPieces pieces = new PetPieces();
                pieces.item_id = temp.id;
                pieces.pet_id = temp.param1;
                pieces.pieces_num = temp.param2;

                if (temp.sub_type == 9)
                {
                    if (!_petPieces.Contains(pieces))
                    {
                        _petPieces.Add(pieces);
                    }
                    // Kept unique by item id.
                    if (!_petPieceIds.Contains(pieces.item_id))
                    {
                        _petPieceIds.Add(pieces.item_id);
                    }
                }
                else if (temp.sub_type == 10)
                {
                    if (!_petCards.Contains(pieces))
                    {
                        _petCards.Add(pieces);
                    }
                }
            }
        }

        /// <summary>
        /// 灵物商店
        /// </summary>
        public void InitPiecesStore() 
        {
            // The store list is rebuilt from scratch on each call. If the store table is missing,
            // it stays empty.
            _storePiecesItems.Clear();
            TemplateTable table = MetadataManager.Instance.GetTemplateTable<PetPiecesStoreTemplate>(false);
            if (table != null)
            {
                foreach (var temp in table)
                {
                    PetPiecesStoreTemplate storeTemp = temp.Value as PetPiecesStoreTemplate;
                    if (storeTemp != null)
                    {
                        StorePiecesItem item = new StorePiecesItem();
                        item.valid = true;
                        item.id = storeTemp.id;
                        item.item_id = storeTemp.item_id;
                        item.item_num = storeTemp.item_num;
                        item.price = storeTemp.price;
                        // An entry is left out when its item has no props template or when that
                        // template's sub_type is neither 9 nor 10. Every entry that is added has
                        // valid set to true.
                        PropsItemTemplate propsTemp = PropsItemTemplate.GetTemplate(item.item_id) as PropsItemTemplate;
                        if (propsTemp != null)
                        {
                            if (propsTemp.sub_type == 10 || propsTemp.sub_type == 9)
                            {
                                item.pet_id = propsTemp.param1;
                                item.pieces_num = propsTemp.param2;
                                item.template = propsTemp;
                                _storePiecesItems.Add(item);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the pet id of the first piece with this item id, or 0 when there is none;
        /// GetPetIdFromPetCard works the same way over the cards.
        /// </summary>
        public int GetPetIdFromPetPiece(int item_id)
        {
            for (int i = 0; i < _petPieces.Count; i++)
            {
                if (_petPieces[i].item_id == item_id)
                {
                    return _petPieces[i].pet_id;
                }
            }

            return 0;
        }

        public int GetPetIdFromPetCard(int item_id)
        {
            for (int i = 0; i < _petCards.Count; i++)
            {
                if (_petCards[i].item_id == item_id)
                {
                    return _petCards[i].pet_id;
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 when the pet has no piece item; GetPetCardItemId does the same for cards.
        /// </summary>
        public int GetPetPieceItemId(int pet_id)
        {
            PetPieces o = GetPetPieceItem(pet_id);
            if (o != null) return o.item_id;
            return 0;
        }

        public int GetPetCardItemId(int pet_id)
        {
            PetPieces o = GetPetCardItem(pet_id);
            if (o != null) return o.item_id;
            return 0;
        }

        /// <summary>
        /// Returns the first entry for the pet, or null.
        /// </summary>
        public PetPieces GetPetPieceItem(int pet_id)
        {
            for (int i = 0; i < _petPieces.Count; i++)
            {
                if (_petPieces[i].pet_id == pet_id)
                {
                    return _petPieces[i];
                }
            }

            return null;
        }

        public PetPieces GetPetCardItem(int pet_id)
        {
            for (int i = 0; i < _petCards.Count; i++)
            {
                if (_petCards[i].pet_id == pet_id)
                {
                    return _petCards[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Empties only the piece and card lists; _petPieceIds and the store list are left as they
        /// are.
        /// </summary>
        public void Clear()
        {
            _petCards.Clear();
            _petPieces.Clear();
        }

        public int GetStorePiecesNum()
        {
            if (_storePiecesItems != null)
            {
                return _storePiecesItems.Count;
            }

            return 0;
        }

        public int GeneralPiecesItemId => PetCfg.GeneralPiecesItemId;

        /// <summary>
        /// Queries the live bag on each call; nothing is cached.
        /// </summary>
        public int GetBagGeneralPiecesNum()
        {
            return Stock.BagManager.Instance.GetPlayerBag().GetItemCount(GeneralPiecesItemId);
        }

        public bool IsGeneralPiecesItem(int itemId)
        {
            if (itemId == GeneralPiecesItemId)
            {
                return true;
            }

            return false;
        }

        public bool IsPetCardItem(int itemId)
        {
            for (int i = 0; i < _petCards.Count; i++)
            {
                if (_petCards[i].item_id == itemId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks the id list instead of scanning the PetPieces objects.
        /// </summary>
        public bool IsPetPiecesItem(int itemId)
        {
            if (_petPieceIds.Contains(itemId))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An index at or past Count returns a new placeholder whose valid field is false by
        /// default, so callers can tell it apart from real entries, which always have valid set to
        /// true.
        /// </summary>
        public StorePiecesItem GetStorePiecesItem(int index) 
        {
            if (index < _storePiecesItems.Count) 
            {
                return _storePiecesItems[index];
            }

            return new StorePiecesItem();
        }

        /// <summary>
        /// Empties the caller's list, then appends the store entries that match, in store order.
        /// The match argument is invoked for every entry.
        /// </summary>
        public void GetStorePiecesItem(ref List<StorePiecesItem> storeItems,System.Predicate<StorePiecesItem> match)
        {
            storeItems.Clear();
            for (int i = 0; i < _storePiecesItems.Count; ++i)
            {
                if (match(_storePiecesItems[i]))
                {
                    storeItems.Add(_storePiecesItems[i]);
                }
            }
        }
    }



	/// <summary>
	/// Plain data record: an item id, the pet it belongs to, and the piece count taken from the
	/// template's param2.
	/// </summary>
	[Wrappable]
    public class PetPieces
    {
        public int item_id;
        public int pet_id;
        public int pieces_num;
    }

    /// <summary>
    /// Store entry built by InitPiecesStore; valid separates real entries from the placeholder
    /// returned by GetStorePiecesItem.
    /// </summary>
    [Wrappable]
    public class StorePiecesItem
    {
        public bool valid;
        public int id;
        public int item_id;
        public int item_num;
        public int price;
        public int pet_id;
        public int pieces_num;
        public PropsItemTemplate template;
    }
}
