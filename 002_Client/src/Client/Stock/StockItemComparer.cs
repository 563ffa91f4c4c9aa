/*
 * Orders inventory items for display. Each item is first placed in a sort group, and groups sort
 * in the enum's declaration order, so Top comes first and Other last. Within a group, weapons sort
 * by weapon type, armor by armor type and props by sub type, each ascending. Every remaining tie,
 * and the whole of the Top, Misc and Other groups, falls back to _CompareItemAttr: higher item
 * level first, then higher quality, then higher template id. Some props change group depending on
 * whether a game system is unlocked, so the order can shift once that unlock happens.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Metadata;
using Lua;
using Client.LuaDelegate;

namespace Client.Stock
{
    public class StockItemComparer : IComparer<StockItem>
    {
        /// <summary>
        /// Declaration order is the sort order, because CompareTo on the enum compares the
        /// underlying values 0 to 6.
        /// </summary>
        enum _SortGroup
        {
            Top,            // 需要置顶的物品，如强化石、作坊类道具、转生符等。
            BetterEquip,    // 战力更高装备
            Weapon,         // 武器，武器分类排序。
            Armor,          // 护甲，护甲分类排序。
            Props,          // 道具，道具分类排序。
            Misc,           // 杂项
            Other           // 其它
        }

        /// <summary>
        /// 战斗力计算脚本
        /// </summary>
        private LuaTable _combatPowerScript;

        /// <summary>
        /// 套装变化判断函数
        /// </summary>
        private LuaFunction _checkItemsetPowerChangedFunc;

        public StockItemComparer()
        {

        }

        public int Compare(StockItem lhs, StockItem rhs)
        {
            // Null items and items without a template sort before others. lhs is tested first, so
            // two nulls give -1.
            if (lhs == null)
            {
                return -1;
            }
            if (rhs == null)
            {
                return 1;
            }

            ItemBaseTemplate ltemplate = lhs.GetTemplate();
            ItemBaseTemplate rtemplate = rhs.GetTemplate();
            if (ltemplate == null)
            {
                return -1;
            }
            if (rtemplate == null)
            {
                return 1;
            }

            _SortGroup lgroup = this._GetSortGroup(lhs);
            _SortGroup rgroup = this._GetSortGroup(rhs);
            if (lgroup != rgroup)
            {
                return lgroup.CompareTo(rgroup);
            }
            // Top and Misc have no type key of their own and go straight to the attribute
            // comparison.
            if (lgroup == _SortGroup.Top)
            {
                return _CompareItemAttr(ltemplate, rtemplate);
            }
            else if (lgroup == _SortGroup.BetterEquip)
            {
                EquipItem lequip = (EquipItem)lhs;
                EquipItem requip = (EquipItem)rhs;
                return _CompareBetterEquip(lequip, requip);
            }
            else if (lgroup == _SortGroup.Weapon)
            {
                return _CompareWeapon(ltemplate as WeaponItemTemplate, rtemplate as WeaponItemTemplate);
            }
            else if (lgroup == _SortGroup.Armor)
            {
                return _CompareArmor(ltemplate as ArmorItemTemplate, rtemplate as ArmorItemTemplate);
            }
            else if (lgroup == _SortGroup.Props)
            {
                return _CompareProps(ltemplate as PropsItemTemplate, rtemplate as PropsItemTemplate);
            }
            else if (lgroup == _SortGroup.Misc)
            {
                return _CompareItemAttr(ltemplate, rtemplate);
            }

            return _CompareItemAttr(ltemplate, rtemplate);
        }

        private int _CompareBetterEquip(EquipItem lequip, EquipItem requip)
        {
            return -lequip.GetOrigiCombatPower().CompareTo(requip.GetOrigiCombatPower());
        }

        private int _CompareWeapon(WeaponItemTemplate ltemplate, WeaponItemTemplate rtemplate)
        {
            if (ltemplate.weapon_type != rtemplate.weapon_type)
            {
                // Weapon type sorts ascending, unlike the descending attribute comparison used on
                // ties.
                return ltemplate.weapon_type.CompareTo(rtemplate.weapon_type);
            }
            return _CompareItemAttr(ltemplate, rtemplate);
        }

        private int _CompareArmor(ArmorItemTemplate ltemplate, ArmorItemTemplate rtemplate)
        {
            if (ltemplate.armor_type != rtemplate.armor_type)
            {
                return ltemplate.armor_type.CompareTo(rtemplate.armor_type);
            }
            return _CompareItemAttr(ltemplate, rtemplate);
        }

        private int _CompareProps(PropsItemTemplate ltemplate, PropsItemTemplate rtemplate)
        {
            if (ltemplate.sub_type != rtemplate.sub_type)
            {
                return ltemplate.sub_type.CompareTo(rtemplate.sub_type);
            }
            return _CompareItemAttr(ltemplate, rtemplate);
        }

        /// <summary>
        /// 根据一些基本的物品属性进行比较。
        /// </summary>
        /// <param name="ltemplate"></param>
        /// <param name="rtemplate"></param>
        /// <returns></returns>
        private int _CompareItemAttr(ItemBaseTemplate ltemplate, ItemBaseTemplate rtemplate)
        {
            if (ltemplate.item_level != rtemplate.item_level)
            {
                // Negated to sort descending: levels 30 against 20 give -(1) = -1, so the level 30
                // item comes first.
                return -ltemplate.item_level.CompareTo(rtemplate.item_level);
            }
            if (ltemplate.quality != rtemplate.quality)
            {
                return -ltemplate.quality.CompareTo(rtemplate.quality);
            }
            // Final tie-break on template id, also descending, so this method returns 0 only for
            // two templates with the same id.
            return -ltemplate.id.CompareTo(rtemplate.id);
        }

        private _SortGroup _GetSortGroup(StockItem stockItem)
        {
            ItemBaseTemplate template = stockItem.GetTemplate();
            // The group comes only from template data and the unlock checks, not from the item's
            // own state such as count or position.
            switch (template.item_type)
            {
                case (int)(StockItemType.Props):
                    {
                        // Props-type templates are assumed to be PropsItemTemplate; the cast
                        // result is used without a null check.
                        PropsItemTemplate propsTemplate = template as PropsItemTemplate;
                        // Gold, Star and Honor props always go to Top.
                        if (propsTemplate.sub_type == (int)PropsItemSubType.Gold || 
                            propsTemplate.sub_type == (int)PropsItemSubType.Star || 
                            propsTemplate.sub_type == (int)PropsItemSubType.Honor)
                        {
                            return _SortGroup.Top;
                        }
                        if (propsTemplate.sub_type == (int)PropsItemSubType.Spell)
                        {
                            // Spell props go to Top only once the SOUL module is unlocked; while
                            // it is locked they fall through to the Props group.
                            bool locked = SystemUnlock.CheckSystemLocked(Client.Constant.ModuleName.SOUL, true);
                            if (!locked)
                            {
                                return _SortGroup.Top;
                            }
                        }
                        if (propsTemplate.sub_type == (int)PropsItemSubType.Emblem || propsTemplate.sub_type == (int)PropsItemSubType.Rune)
                        {
                            // Emblem and Rune props likewise need the EMBLEM module unlocked to be
                            // placed in Top.
                            bool locked = SystemUnlock.CheckSystemLocked(Client.Constant.ModuleName.EMBLEM, true);
                            if (!locked)
                            {
                                return _SortGroup.Top;
                            }
                        }
                        return _SortGroup.Props;
                    }
                case (int)(StockItemType.Misc):
                    {
                        return _SortGroup.Misc;
                    }
                case (int)(StockItemType.Equip):
                    {
                        EquipItemTemplate equipTemplate = template as EquipItemTemplate;
                        if (equipTemplate.equip_type == (int)EquipType.WrapWpn)
                        {
                            return _SortGroup.Weapon;
                        }
                        else if (equipTemplate.equip_type == (int)EquipType.WrapArmor)
                        {
                            return _SortGroup.Armor;
                        }
                        // Equipment of other equip types breaks out to Other, as do Map, Fashion
                        // and any item type not handled here.
                        break;
                    }
            }
            return _SortGroup.Other;
        }

        private LuaTable _CombatPowerScript
        {
            get
            {
                if (this._combatPowerScript == null)
                {
                    LuaFunction getLuaScriptFunc = LuaManager.Instance.GetLuaFunction(Client.Constant.LuaModuleName.COMMON);
                    if (getLuaScriptFunc != null)
                    {
                        this._combatPowerScript = getLuaScriptFunc.CallFunc("cPowScr").GetObject() as LuaTable;
                    }
                }
                return this._combatPowerScript;
            }
        }

        private LuaFunction _CheckItemsetPowerChangedFunc
        {
            get
            {
                if (this._checkItemsetPowerChangedFunc == null)
                {
                    LuaTable combatPowerScript = this._CombatPowerScript;
                    if (combatPowerScript != null)
                    {
                        this._checkItemsetPowerChangedFunc = combatPowerScript.GetFunction("CheckItemsetPowerChanged");
                    }
                }
                return this._checkItemsetPowerChangedFunc;
            }
        }
    }
}
