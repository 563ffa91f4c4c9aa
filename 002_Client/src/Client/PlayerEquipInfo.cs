/*
 * Wraps one equipped EquipItem as a value type that PlayerInfo stores in its fixed equipment
 * array. An empty slot is the default struct, whose item is null.
 */
using System;
using Metadata;

namespace Client
{

    /// <summary>
    /// 玩家的单个装备信息类
    /// </summary>
    public struct PlayerEquipInfo
    {
        //注意:把字段设置成这种访问权限是安全的,只要这个类没有对外暴露过私有方法或属性 或 可修改的容器(比如Array、List等),就可以保证不会被外类修改
        private Stock.EquipItem _equipItem;

        public PlayerEquipInfo(Stock.EquipItem equipItem)   //ATT:new出来的Struct默认是非空的。
        {
            if (equipItem == null)
            {
                throw new ArgumentNullException("未传入EquipItem参数");
            }
            _equipItem = equipItem;
        }

        /// <summary>
        /// 获取该装备物品的模板信息
        /// </summary>
        /// <returns></returns>
        public EquipItemTemplate GetTemplate()
        {
            // Only a default-constructed value reaches the null branch, since the constructor
            // rejects a null item.
            if (_equipItem != null)
            {
                return _equipItem.GetTemplate();
            }
            return null;
        }

        /// <summary>
        /// 获取装备物品对象
        /// </summary>
        /// <returns></returns>
        public Stock.EquipItem GetEquipItem()
        {
            // Returns null for an empty slot.
            return _equipItem;
        }
    }
}
