/*
 * Shows one pet portrait in the left-hand list, with its head texture, career sprite, star sprite
 * and a lock marker for decompose mode. Clicking the head forwards the pet to _uipetbar while the
 * icon is positive. Dragging the head onto a right-hand slot assigns the pet there through a
 * UIDragControl. That control is created in AfterInit from the window's drag triggers and panel,
 * so AfterInit must run before OnHide or OnDispose.
 */
using UnityEngine;
using Unique.UIEngine;
using Metadata;
using ExtendedBehaviour = Unique.ExtendedBehaviour;
using ExtendedComponent = Unique.ExtendedComponent;
using TransformFinder = Unique.ExtendedTransform;

namespace Client.UI.Window
{
    public class UIPetLeftIcon
    {
        public bool Valid { get { return _valid; } }

        public UIWidget DragWidget { get { return this._widgetDrag; } }

        private bool _valid;
        private bool _positive;
        private Transform _transform;
        private UIPetsMainWindow _window;
        private UIPetTofu _uipetbar;
        private SinglePetInfo _singlePetInfo;
        private UITextureDisplay _displayHead;
        private string _tempIconPath;
        private int _tempQuality;
        private bool _tempGray;

        private UITexture _textureHead;
        private UISprite _spriteCareer;
        private UISprite _spriteStar;
        private Transform _transLock;
        private BoxCollider _colliderDrag;
        private UIWidget _widgetDrag;
        private UIDragControl _dragControl;


        /// <summary>
        /// Validity needs the head texture, career and star sprites, and the drag collider and
        /// widget; the lock transform is not checked. The click is registered on the head's
        /// collider through the window's shared register.
        /// </summary>
        public UIPetLeftIcon(Transform transform, UIPetsMainWindow window, UIPetTofu uipetbar)
        {
            _positive = true;
            _tempIconPath = string.Empty;
            _tempQuality = -1;

            _transform = transform;
            _window = window;
            _uipetbar = uipetbar;

            _textureHead = UITools.InitTexture("Texture_PetHead", _transform);
            _spriteCareer = UITools.InitSprite("Sprite_Zhiye", _transform);
            _spriteStar = UITools.InitSprite("Sprite_XingJi", _transform);
            _transLock = TransformFinder.DeepFindEx(_transform, "Sprite_Lock");
            // The collider and the widget come from the same Texture_PetHead object, so the click
            // target is also the drag source.
            _colliderDrag = UITools.InitWidget<BoxCollider>("Texture_PetHead", _transform);
            _widgetDrag = UITools.InitWidget<UIWidget>("Texture_PetHead", _transform);

            

            if (_textureHead != null && 
                _spriteCareer != null &&
                _spriteStar != null &&
                _colliderDrag != null &&
                _widgetDrag != null)
            {
                _displayHead = new UITextureDisplay(_textureHead);
                _window.Register.onClick(_colliderDrag, _OnClickButton);
                _valid = true;
            }
        }

        public void AfterInit()
        {
            _dragControl = new UIDragControl(this._widgetDrag, _window.dragTriggerInfos, _window.dragPanel);
            _dragControl.OnDragEnd += this._HandleOnDragEnd;
            _dragControl.OnDargTriggerChanged += this._HandleOnDargTriggerChanged;
        }

        void _HandleOnDargTriggerChanged(DragTriggerInfo obj)
        {

        }

        /// <summary>
        /// A null trigger means the drag ended outside every trigger. Otherwise the trigger's data
        /// is taken as a UIPetRightIcon and receives the pet id, or 0 when no pet info has been
        /// set.
        /// </summary>
        void _HandleOnDragEnd(DragTriggerInfo last)
        {
            if (last == null)
            {
                return;
            }

            var right = last.data as UIPetRightIcon;
            int petId = _singlePetInfo == null ? 0 : _singlePetInfo.PetId;
            right.ChangePet(petId);
        }

        public void OnHide() { _dragControl.Hide(); }

        /// <summary>
        /// Unsubscribes both handlers added in AfterInit before clearing the control.
        /// </summary>
        public void OnDispose()
        {
            _dragControl.OnDragEnd -= this._HandleOnDragEnd;
            _dragControl.OnDargTriggerChanged -= this._HandleOnDargTriggerChanged;
            _dragControl.Clear();
        }

        /// <summary>
        /// The head is grayed for unowned pets. The collider, which serves both click and drag, is
        /// enabled only for owned pets outside decompose mode. The stars come from Detail for owned
        /// pets that have one, and otherwise use PetCfg.PetStarMin. In decompose mode the lock
        /// shows whenever CanDecompose returns anything other than Can.
        /// </summary>
        public void SetContent(SinglePetInfo singlePetInfo)
        {
            _singlePetInfo = singlePetInfo;

            var iconpath = singlePetInfo.resourceTemplate.icon_texture_path;
            var career = singlePetInfo.Template.pet_career;
            var quality = singlePetInfo.quality;

            _SetDisplay(iconpath, quality, !singlePetInfo.Owned);
            _spriteCareer.spriteName = UIPetUtility.GetPetCareerSpriteName((PetCareerEnum)career);

            _colliderDrag.enabled = !_window.GetDecomposeMode() && singlePetInfo.Owned;

            if (singlePetInfo.Owned && singlePetInfo.Detail != null)
            {
                _spriteStar.spriteName = UIPetUtility.GetPetStarSpriteName(singlePetInfo.Detail.star);
            }
            else
            {
                _spriteStar.spriteName = UIPetUtility.GetPetStarSpriteName(PetCfg.PetStarMin);
            }
            ExtendedComponent.SetActiveEx(_spriteStar, true);

            bool decomposeMode = _window.GetDecomposeMode();
            var decomposeResult = PetDecomposeHelper.CanDecompose(singlePetInfo.PetId);
            bool left = decomposeResult == DecomposeCondition.Can;
            _transLock.SetActiveEx(decomposeMode && !left);
        }

        /// <summary>
        /// When false, clicks are ignored; dragging is not affected.
        /// </summary>
        public void SetPositive(bool positive) { _positive = positive; }

        /// <summary>
        /// Reloads the head only when the path, quality or gray flag changes, using the same cache
        /// scheme as the fish icon.
        /// </summary>
        private void _SetDisplay(string iconPath, int quality, bool isGray)
        {
            if (_tempIconPath != iconPath ||
                _tempQuality != quality ||
                _tempGray != isGray)
            {
                _displayHead.Clear();
                _displayHead.LoadEx(iconPath, quality, isGray);

                _tempIconPath = iconPath;
                _tempQuality = quality;
                _tempGray = isGray;
            }
        }

        private void _OnClickButton(GameObject go)
        {
            if (!_positive)
            {
                return;
            }

            _uipetbar.OnClickPetBar(_singlePetInfo);
        }
    }
}
