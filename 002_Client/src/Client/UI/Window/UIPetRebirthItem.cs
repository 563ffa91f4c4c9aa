/*
 * One item slot in the rebirth window. It binds an icon display and a count label from its
 * transform. On Refresh it asks the owning UIPetInfoRebornWindow for the item at its index and
 * shows it, or hides the slot when it is invalid or has no item.
 */
using Client.Stock;
using Metadata;
using System;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIPetRebirthItem : ITransformOwner<UIPetRebirthItem>
    {
        private Transform _transform;
        private UIPetInfoRebornWindow _window;
        private bool _valid;
        private UITextureDisplay _displayItemIcon;
        private UILabel _labelItemNum;
        private int _itemId;
        private int _itemCount;

        /// <summary>
        /// The icon display is created before the check below, so it exists even when the slot ends
        /// up invalid.
        /// </summary>
        public UIPetRebirthItem(Transform transform, UIPetInfoRebornWindow rebirth)
        {
            _transform = transform;
            _window = rebirth;
            _labelItemNum = UITools.InitLabel("Num", transform, true, false);
            UITexture icon = UITools.InitTexture("Icon", transform, true);
            _displayItemIcon = new UITextureDisplay(icon);

            // If the icon or count label is missing, the slot is marked invalid and Refresh will
            // only hide it.
            if (icon == null || _labelItemNum == null)
            {
                global::Console.Error.WriteLine("道具 组件未装配，重生界面道具item组件未装配");
                _valid = false;
                return;
            }
            _valid = true;
        }

        /// <summary>
        /// After dispose, any further Refresh just hides the slot.
        /// </summary>
        public void OnDispose()
        {
            _valid = false;
        }

        public UnityEngine.Transform GetTransform()
        {
            return _transform;
        }

        public void Refresh(int index)
        {
            if (!_valid)
            {
                _transform.SetActiveEx(false);
                return;
            }

            // A null entry from the window for this index hides the slot.
            ItemIdNum data = _window.GetItemIdNum(index);
            if (data == null)
            {
                _transform.SetActiveEx(false);
                return;
            }

            ItemBaseTemplate template = ItemBaseTemplate.GetTemplate(data.id);
            _displayItemIcon.LoadEx(template, false);

            // The count text is produced by EquipStatTools.CommonValueToString rather than a plain
            // ToString.
            string numText = EquipStatTools.CommonValueToString(data.num);
            _labelItemNum.SetTextEx(numText);

            _transform.SetActiveEx(true);
        }

        public bool Valid
        {
            get
            {
                return _valid;
            }
        }
    }
}
