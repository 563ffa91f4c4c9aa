/*
 * Groups the four fish slots of a pet panel, found as children Grid_Fish/Item_Fish1 through
 * Item_Fish4, and forwards the dispose, show, hide and tick calls to each slot. SetContent hands
 * each slot its GradeFishState and shows the group. The slots are built without a click callback,
 * so none of them works as a button.
 */
using UnityEngine;
using Unique.UIEngine;
using ExtendedTransform = Unique.UIEngine.ExtendedTransform;
using StringBuilder = System.Text.StringBuilder;
using TransformFinder = Unique.ExtendedTransform;

namespace Client.UI.Window
{
    public class UIPetFishIconGroup
    {
        private const int FishIconCount = 4;

        public bool Valid { get { return _valid; } }

        private Transform _transform;
        private bool _valid;
        private UIPetFishIcon[] _fishIcons;

        public UIPetFishIconGroup(Transform transform, UIPetsMainWindow window)
        {
            _fishIcons = new UIPetFishIcon[FishIconCount];

            _transform = transform;
            _valid = true;

            for (int index = 0; index < FishIconCount; index++)
            {
                // The child names are 1-based, so index 0 finds "Grid_Fish/Item_Fish1".
                var childTransform = TransformFinder.DeepFindEx(transform, "Grid_Fish/Item_Fish" + (index + 1));
                _fishIcons[index] = new UIPetFishIcon(childTransform, index);
                // The group is valid only if every slot is valid; the loop still builds the
                // remaining slots after one fails.
                _valid = _valid && _fishIcons[index].Valid;
            }
        }

        public void OnDispose()
        {
            for (int index = 0; index < FishIconCount; index++)
            {
                _fishIcons[index].OnDispose();
            }
        }

        public void OnShow()
        {
            for (int index = 0; index < FishIconCount; index++)
            {
                _fishIcons[index].OnShow();
            }
        }

        public void OnHide()
        {
            for (int index = 0; index < FishIconCount; index++)
            {
                _fishIcons[index].OnHide();
            }
        }

        public void OnTick()
        {
            for (int index = 0; index < FishIconCount; index++)
            {
                _fishIcons[index].OnTick();
            }
        }

        public void SetActive(bool active)
        {
            _transform.SetActiveEx(active);
        }

        /// <summary>
        /// Slot i receives gradeFishStates[i], so the list needs at least four entries. The slots
        /// draw on their next OnTick.
        /// </summary>
        public void SetContent(PetDetail petDetail)
        {
            for (int index = 0; index < FishIconCount; index++)
            { 
                _fishIcons[index].Refresh(petDetail.gradeFishStates[index]);
            }

            _transform.SetActiveEx(true);
        }
    }
}
