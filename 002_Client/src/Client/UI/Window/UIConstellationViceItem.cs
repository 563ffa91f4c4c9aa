/*
 * Shows one cost item slot of a vice star panel: the owning bottom panel supplies the required
 * item by slot index, the player's bag supplies the held count, and the slot draws the icon plus a
 * coloured held/required label. Clicks on the icon or on the badge button are routed back to the
 * bottom panel or to the item source jump, and both are blocked while the bottom panel's
 * ResultCounterIsNotExceed is true.
 */
using Client.Stock;
using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    /// <summary>
    /// 副星面板中消耗道具的图标
    /// </summary>
    public class UIConstellationViceItem : ITransformOwner<UIConstellationViceItem>
    {
        private int _index;
        private Transform _transform;
        private UIConstellationViceStarBottom _bottom;

        private CostItem _costItem;
        private int _currentItemNum;
        private bool _isItemNumEnough;
        private UITextureDisplay _textureDisplayItem;
        private UILabel _labelItemNum;

        private UIEventRegister _register;

        public UIConstellationViceItem(Transform transform, UIConstellationViceStarBottom bottom)
        {
            _register = new UIEventRegister();

            _transform = transform;
            _bottom = bottom;

            var transformItem = _transform.DeepFindEx("ItemContainer");
            var textureItem = UITools.InitWidget<UITexture>("TextureBagItem", transformItem);
            _textureDisplayItem = new UITextureDisplay(textureItem);
            var colliderTextureItem = transformItem.GetComponent(typeof(BoxCollider)) as BoxCollider;
            _register.onClick(colliderTextureItem, _OnClickButtonBagItem);

            var transformBadage = _transform.DeepFindEx("ItemNumBadage");
            _labelItemNum = UITools.InitLabel("LabelItemNum", transformBadage);
            _register.onClick(transformBadage, "ImageButtonAirTicket", _OnClickButtonAirTicket);
        }

        public void OnDispose()
        {
        }

        public void OnShow()
        {
        }

        public void OnHide()
        {
        }

        public Transform GetTransform()
        {
            return _transform;
        }

        public void Refresh(int index)
        {
            // Refresh(index) must run before any click, since _costItem is only set in _Refresh.
            _index = index;
            _Refresh();
        }

        private void _Refresh()
        {
            _costItem = _bottom.GetCostItem(_index);
            // A slot whose cost item has no positive id is hidden and keeps its previous count and
            // label.
            if (_costItem.item_id <= 0)
            {
                _transform.SetActiveEx(false);
                return;
            }

            var stockItem = BagManager.Instance.GetPlayerBag().GetItem(_costItem.item_id);
            _currentItemNum = stockItem == null ? 0 : stockItem.GetCount();
            var itemNum = _costItem.item_num;
            _isItemNumEnough = _currentItemNum >= itemNum;

            // Example: holding 3 of 5 required gives a red-tagged "3" followed by "/5"; holding 5
            // or more uses the green tag.
            var prefix = _isItemNumEnough ? "[00ff24]" : "[ff0000]";
            _labelItemNum.SetTextEx(prefix + _currentItemNum + "[-]/" + itemNum);

            _textureDisplayItem.LoadEx(_costItem.item_id, !_isItemNumEnough);

            _transform.SetActiveEx(true);
        }

        private void _OnClickButtonBagItem(GameObject go)
        {
            if (_bottom.ResultCounterIsNotExceed)
                return;

            _bottom._OnClickItemTips(_costItem.item_id);
        }

        private void _OnClickButtonAirTicket(GameObject go)
        {
            if (_bottom.ResultCounterIsNotExceed)
                return;

            var itemNum = _costItem.item_num;
            // Holding 3 of 5 gives a missing count of 2; when enough is held the value is zero or
            // negative.
            var missingCount = itemNum - _currentItemNum;
            UIPetJumpLuaTools.JumptoAirTicket(_costItem.item_id, _currentItemNum, missingCount, itemNum);
        }
    }
}
