/*
 * Abstract base for inventory items. It holds the metadata template, the slot and slot type in
 * storage, count, name, money type, price and maximum stack size. Create is the factory: it
 * fetches the template by id, picks a subclass from the template's item_type (and, for equipment,
 * its equip_type), then stores the template and copies its name. Subclasses narrow GetTemplate
 * with "new" and override GetTypeName, SetExtraData and IsNewGet. The getters that read the
 * template assume Create has set it.
 */
using System;
using LanraRel;
using LanraRel.Bean;
using Metadata;
using Lua;

namespace Client.Stock
{
    [Wrappable]
    public abstract class StockItem
    {
        /// <summary>
        /// 是否选中。
        /// </summary>
        public bool IsSelected;

        /// <summary>
        /// 物品的模板。
        /// 对于装备物品，需要会根据物品掉落的独立属性公式进行重算，并保存。
        /// </summary>
        private ItemBaseTemplate _template = null;

        /// <summary>
        /// 物品在仓库之中的所在位置。
        /// </summary>
        private int _position = 0;

        /// <summary>
        /// 物品在仓库之中的位置类型。
        /// </summary>
        private PositionType _positionType = PositionType.None;

        /// <summary>
        /// 物品的个数。
        /// </summary>
        private int _count;

        /// <summary>
        /// 物品的名称。
        /// </summary>
        private string _name;

        /// <summary>
        /// 物品的货币类型。
        /// </summary>
        private MoneyType _moneyType;

        /// <summary>
        /// 物品的价格。
        /// </summary>
        private int _price;

        /// <summary>
        /// 物品的最大堆叠个数。
        /// </summary>
        private int _pileCount;

        protected StockItem()
        {
        }

        /// <summary>
        /// 创建库存物品。
        /// </summary>
        /// <param name="idTemplate">物品的模板ID。</param>
        /// <returns>库存物品。</returns>
        public static StockItem Create(int idTemplate)
        {
            // A missing template is written to the error stream and gives null instead of
            // throwing, so callers must handle null.
            ItemBaseTemplate template = ItemBaseTemplate.GetTemplate(idTemplate);
            if (template == null)
            {
                Console.Error.WriteLine("No such item is in metadata. ID Template = '{0}'", idTemplate);
                return null;
            }
            // Templates with no matching subclass, such as equipment that is neither WrapWpn nor
            // WrapArmor, are also logged and give null.
            StockItem item = _CreateStockItem(template);
            if (item == null)
            {
                Console.Error.WriteLine("Unknow item template '{0}'.", template);
                return null;
            }

            // The template is only assigned here, so an item built directly with a subclass
            // constructor never gets one, and GetTemplateID returns -1 for it.
            item._template = template;
            item.SetName(template.name);

            return item;
        }

        #region Static Private Methods

        private static StockItem _CreateStockItem(ItemBaseTemplate template)
        {
            // item_type is cast straight to StockItemType; a value not handled below falls through
            // to null.
            StockItemType itemType = (StockItemType)template.item_type;
            switch (itemType)
            {
                case StockItemType.Equip:
                    {
                        // For equipment the template must also be an EquipItemTemplate; if the
                        // cast fails or the equip type is unhandled, the break leads to null.
                        EquipItemTemplate equip = template as EquipItemTemplate;
                        if (equip != null)
                        {
                            EquipType equipType = (EquipType)equip.equip_type;
                            switch (equipType)
                            {
                                case EquipType.WrapWpn: //武器
                                    {
                                        return new WeaponItem();
                                    }
                                case EquipType.WrapArmor:
                                    {
                                        return new ArmorItem();
                                    }
                            }
                        }
                        break;
                    }
                case StockItemType.Props:
                    {
                        return new PropsItem();
                    }
                case StockItemType.Misc:
                    {
                        return new MiscItem();
                    }
                case StockItemType.Map:
                    {
                        return new MapItem();
                    }
                case StockItemType.Fashion:
                    {
                        return new FashionItem();
                    }
            }
            return null;
        }

        #endregion Static Private Methods

        #region Public Methods

        /// <summary>
        /// 拷贝当前库存物品对象，从而实现不同库存的两个物品相互不影响。
        /// </summary>
        /// <returns>拷贝后的库存物品对象。</returns>
        public StockItem ShallowCopy()
        {
            // MemberwiseClone copies value fields but shares reference ones. Count, position,
            // price and selection become independent, while both copies point at the same template
            // and, for a MapItem, the same affix array.
            return (StockItem)this.MemberwiseClone();
        }
           

        /// <summary>
        /// 设置额外属性
        /// </summary>
        public virtual void SetExtraData() {}

        /// <summary>
        /// 设置额外属性
        /// </summary>
        public virtual void SetExtraData(LanraRel.Octets extra){ }

        /// <summary>
        /// 设置物品在仓库之中的所在位置。
        /// </summary>
        /// <param name="position"></param>
        /// <param name="positionType"></param>
        public void SetPosition(int position, PositionType positionType)
        {
            this._position = position;
            this._positionType = positionType;
        }

        /// <summary>
        /// 获取物品在仓库之中的所在位置。
        /// </summary>
        /// <returns>物品在仓库之中的所在位置。</returns>
        public int GetPosition()
        {
            return this._position;
        }

        /// <summary>
        /// 获取物品在仓库之中的位置类型。
        /// </summary>
        /// <returns>物品在仓库之中的位置类型。</returns>
        public PositionType GetPositionType()
        {
            return this._positionType;
        }

        /// <summary>
        /// 判断该物品是否为装备在身上的装备物品或者仓库背包之中的物品或者临时背包之中的物品。
        /// </summary>
        /// <returns>如果返回value，则true为是；否则为false。</returns>
        public bool IsInstanceItem()
        {
            // Only Bag, Equiped and TempBag count; None and any other position type give false.
            PositionType positionType = GetPositionType();
            switch (positionType)
            {
                case PositionType.Bag:
                case PositionType.Equiped:
                case PositionType.TempBag:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否为同一实例物品。
        /// 物品实例是在StockBag上面的实例化物品。
        /// 相同的条件是，value位置类型相同，并且在该位置类型下的位置也相同。这时视为同一实例物品。
        /// </summary>
        /// <param name="item">要比较的物品对象。</param>
        /// <returns>如果返回value，则true为是；否则为false。</returns>
        public bool IsSameInstanceItem(StockItem item)
        {
            // Both items must be instances with the same position type and index. For example, two
            // Bag items at position 3 match, while two PositionType.None items at position 0 do
            // not.
            if ((item != null)
                && item.IsInstanceItem() && IsInstanceItem()
                && (item.GetPositionType() == GetPositionType())
                && (item.GetPosition() == GetPosition()))
            {
                return true;
            }
            return false;
        }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// 获取物品的模板信息。
        /// </summary>
        /// <returns>物品模板信息。</returns>
        public ItemBaseTemplate GetTemplate()
        {
            return this._template;
        }

        public int GetTemplateID()
        {
            // -1 marks a missing template, as for items not made through Create.
            if (this._template != null)
            {
                return this._template.id;
            }
            return -1;
        }

        /// <summary>
        /// 设置物品数量。
        /// </summary>
        /// <param name="count">物品数量。</param>
        public void SetCount(int count)
        {
            this._count = count;
        }

        /// <summary>
        /// 获取物品数量。
        /// </summary>
        /// <returns>物品数量。</returns>
        public int GetCount()
        {
            return this._count;
        }

        /// <summary>
        /// 获取库存物品的类型名称。
        /// </summary>
        /// <returns>库存物品的类型名称。</returns>
        public virtual string GetTypeName()
        {
            return String.Empty;
        }

        /// <summary>
        /// 获取物品名称。
        /// 如果该物品的名称还未缓存，只保存基础名称。额外属性和随机属性与名称无关。
        /// </summary>
        /// <returns>物品名称。</returns>
        public virtual string GetName(int career = 0)
        {
            // Returns the name cached by SetName, which Create fills with the template name.
            return this._name;
        }

        /// <summary>
        /// 设置物品名称。
        /// </summary>
        /// <param name="name"></param>
        public void SetName(string name)
        {
            this._name = name;
        }

        /// <summary>
        /// 获取物品的货币类型。
        /// </summary>
        /// <returns>物品的货币类型。</returns>
        public MoneyType GetMoneyType()
        {
            return this._moneyType;
        }

        /// <summary>
        /// 设置物品的货币类型。
        /// </summary>
        /// <param name="type">物品的货币类型。</param>
        public void SetMoneyType(MoneyType type)
        {
            this._moneyType = type;
        }

        /// <summary>
        /// 获取物品的价格。
        /// </summary>
        /// <returns>物品的价格。</returns>
        public int GetPrice()
        {
            return this._price;
        }

        /// <summary>
        /// 设置物品的价格。
        /// </summary>
        /// <param name="price">物品的价格。</param>
        public void SetPrice(int price)
        {
            this._price = price;
        }

        /// <summary>
        /// 获取物品最大堆叠个数。
        /// </summary>
        /// <returns>物品最大堆叠个数。</returns>
        public int GetPileCount()
        {
            return this._pileCount;
        }

        /// <summary>
        /// 设置物品最大堆叠个数。
        /// </summary>
        /// <param name="count">物品最大堆叠个数。</param>
        public void SetPileCount(int count)
        {
            this._pileCount = count;
        }

        /// <summary>
        /// 获取物品的基础类型。
        /// </summary>
        /// <returns>物品的基础类型。</returns>
        public StockItemType GetItemType()
        {
            // Reads the template without a null check, so it needs an item made through Create.
            // The same holds for GetQuality, GetItemLevel and ToString.
            return (StockItemType)this._template.item_type;
        }

        /// <summary>
        /// 获取物品的品质。
        /// </summary>
        /// <returns>物品的品质。</returns>
        public StockItemQuality GetQuality()
        {
            return this._template.GetQuality();
        }

         /// <summary>
        ///  物品等级
        /// </summary>
        /// <returns></returns>
        public virtual int GetItemLevel()
        {
            return this._template.item_level;
        }

        /// <summary>
        /// Base items are never new: the getter returns false and the setter discards the value.
        /// Subclasses that track the flag override it with a stored property.
        /// </summary>
        public virtual bool IsNewGet { get { return false; } set { return; } }

        #endregion Properties

        /// <summary>
        /// 转换为字符串。
        /// </summary>
        /// <returns>字符串信息。</returns>
        public override string ToString()
        {
            ItemBaseTemplate template = this.GetTemplate();
            // Formats the item as template id, a comma, then the name from GetName with its
            // default career of 0.
            return String.Format("{0},{1}", template.id.ToString(), this.GetName());
        }

    }
}
