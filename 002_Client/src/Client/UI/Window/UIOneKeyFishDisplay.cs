/*
 * Wraps one slot transform that shows a fish item's head icon and a count label. The constructor
 * looks up both child widgets once. Refresh then fills them from an item id and count, loading the
 * icon from the item template. It hides the whole slot when the id is zero. The lifecycle methods
 * do nothing, and _Clear clears the icon display.
 */
namespace Client.UI.Window
{
    using Metadata;
    using Unique;
    using Unique.UIEngine;
    using UnityEngine;

    public partial class UIOneKeyFishDisplay : ITransformOwner<UIOneKeyFishDisplay>
    {
        protected Transform _transform;

        private bool _valid;
        private UITextureDisplay _fishHeadDisplay;
        private UILabel _numLabel;

        #region public function

        public UIOneKeyFishDisplay(Transform transform)
        {
            _transform = transform;
            _numLabel = UITools.InitLabel(kLabelFishNumName, transform, true, false, null);

            // The head display is created only when the texture child is found, so later code
            // checks _fishHeadDisplay for null before using it.
            UITexture texture = UITools.InitTexture(kTextureFishHeadName, transform, true);
            if (texture != null)
            {
                _fishHeadDisplay = new UITextureDisplay(texture);
            }
        }

        public void OnTick(float deltaTime)
        {
        }

        public void OnShow()
        {
        }

        public void OnHide()
        {
            
        }

        public void OnDispose()
        {
            
        }

        #endregion

        public void Refresh(int itemId, int itemNum)
        {
            // An id of zero marks an empty slot: the slot is hidden, and the icon and label keep
            // whatever they showed before.
            if (itemId == 0)
            {
                _transform.SetActiveEx(false);
                return;
            }
            var itemTemplate = ItemBaseTemplate.GetTemplate(itemId);
            if (itemTemplate != null && _fishHeadDisplay != null)
            {
                // Skipped when the head texture was not found in the constructor.
                _fishHeadDisplay.LoadEx(itemTemplate.icon_texture_path, itemTemplate.quality, false);
            }
            _numLabel.SetTextEx(itemNum.ToString());
            _transform.SetActiveEx(true);
        }
        private void _Clear()
        {
            if (_fishHeadDisplay != null)
            {
                _fishHeadDisplay.Clear();
            }
        }

        public Transform GetTransform()
        {
            return _transform;
        }
    }
}
