/*
 * Pairs an equipped item with the id of the team it belongs to, as a value with no setters that
 * PetTeamInfo stores per equipment slot. The constructor rejects a null item, so only
 * default(PetEquipInfo) carries a null item, for which GetTemplate returns null.
 */
using System;
using Client.Stock;
using Metadata;

namespace Client
{
    public struct PetEquipInfo
    {
        public PetEquipInfo(Client.Stock.EquipItem equipItem, int teamId)
        {
            if (equipItem == null)
            {
                throw new ArgumentNullException("玩家的物品不能为空");
            }

            this._teamId = teamId;
            this._equipItem = equipItem;
        }

        public Metadata.EquipItemTemplate GetTemplate()
        {
            if (this._equipItem != null)
            {
                return this._equipItem.GetTemplate();
            }
            return null;
        }
        
        public int TeamId
	    {
		    get
		    {
		        return _teamId;
		    }
	    }

        public EquipItem GetEquipItem() { return this._equipItem; }

        private Client.Stock.EquipItem _equipItem;
        private int _teamId;
    }
}
