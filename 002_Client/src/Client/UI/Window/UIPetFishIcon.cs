/*
 * Shows one fish slot of a pet, drawing a plus or cross marker and the item icon in true color or
 * gray according to a GradeFishState. Refresh and the fish item events from the host pets info
 * only set a dirty flag, and the drawing happens in the next OnTick, so several changes within one
 * tick cause one redraw. OnShow subscribes to those events and OnHide unsubscribes, so the two
 * calls must be paired. When a click callback is passed in, the slot also acts as a button with a
 * selection marker. The icon load is cached so an unchanged path, quality and gray state is not
 * reloaded.
 */
using System;
using UnityEngine;
using Unique.UIEngine;
using Client.Stock;
using Metadata;
using ExtendedBehaviour = Unique.ExtendedBehaviour;
using ExtendedComponent = Unique.ExtendedComponent;
using ExtendedTransform = Unique.UIEngine.ExtendedTransform;

namespace Client.UI.Window
{
    public class UIPetFishIcon : Unique.ITransformOwner<UIPetFishIcon>
    {
        public int Index { get { return _index; } }

        public GradeFishState FishState { get { return _gradeFishState; } }

        /// <summary>
        /// Returns -1 while no state has been assigned, which is distinct from 0, the value
        /// _Refresh treats as a locked slot.
        /// </summary>
        public int ItemId
        {
            get
            {
                if (_gradeFishState != null)
                {
                    return _gradeFishState.ItemId;
                }
                return - 1;
            }
        }

        public bool Valid { get { return _valid; } }

        private Transform _transform;
        private int _index;
        /// <summary>
        /// Dirty flag set by Refresh and by item events, then consumed in OnTick.
        /// </summary>
        private bool _needRefresh;
        private bool _valid;
        private bool _hasButtonMode;
        private GradeFishState _gradeFishState;
        private HostPlayerPetsInfo _hppi;
        private UIEventRegister _register;
        private UITextureDisplay _displayHead;
        /// <summary>
        /// Last loaded icon path, quality and gray state used by _SetDisplay; the starting quality
        /// of -1 makes the first call with any quality of 0 or higher load the icon.
        /// </summary>
        private string _tempIconPath;
        private int _tempQuality;
        private bool _tempGray;
        private UITexture _spriteHead;
        private UISprite _spritePlus;
        private UIButton _buttonPlus;
        private UISprite _spriteChoose;
        private Action<UIPetFishIcon> _onClick;
        private string _plus_normal;
        private string _cross_normal;
        private Color _white_color;
        private Color _green_color;
        private Color _orange_color;

        /// <summary>
        /// Button mode is turned on only when OnClick is non-null: it looks for a UIButton on the
        /// same transform and the Sprite_Choose marker, and registers the click on the slot's own
        /// game object.
        /// </summary>
        public UIPetFishIcon(Transform transform, int index, Action<UIPetFishIcon> OnClick = null)
        {
            _register = new UIEventRegister();
            _tempIconPath = string.Empty;
            _tempQuality = -1;
            _transform = transform;
            _index = index;
            _spriteHead = UITools.InitTexture("Texture_FishHead", transform);
            _spritePlus = UITools.InitSprite("Sprite_Plus", transform);
            _plus_normal = UIPetUtility.GetPetFishStatusSpriteNames("plus_normal");
            _cross_normal = UIPetUtility.GetPetFishStatusSpriteNames("cross_normal");
            _white_color = UIPetUtility.GetPetFishStatusSpriteColors("white");
            _green_color = UIPetUtility.GetPetFishStatusSpriteColors("green");
            _orange_color = UIPetUtility.GetPetFishStatusSpriteColors("orange");

            if (OnClick != null)
            {
                _buttonPlus = transform.GetComponent<UIButton>();
                _spriteChoose = UITools.InitSprite("Sprite_Choose", transform, false);
                _hasButtonMode = true;
                _onClick = OnClick;
                _register.onClick(_transform.gameObject, _OnClickButtonFishHead);
            }

            // An invalid slot returns before _displayHead and _hppi are set, and Refresh then
            // ignores any state passed to it.
            if (_transform == null || _spriteHead == null || _spritePlus == null)
            {
                _valid = false;
                return;
            }

            _displayHead = new UITextureDisplay(_spriteHead);
            _hppi = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            _valid = true;
        }


        /// <summary>
        /// Dropping the callback makes later clicks reach _OnClickButtonFishHead and do nothing.
        /// </summary>
        public void OnDispose()
        {
            if (_onClick != null)
            {
                _onClick = null;
            }
        }

        /// <summary>
        /// Each += adds another subscription and each -= removes one, so every OnShow should be
        /// matched by exactly one OnHide.
        /// </summary>
        public void OnShow()
        {
            _hppi.OnFishItemChanged += _HandleOnFishItemRefresh;
            _hppi.OnFishItemRemoved += _HandleOnFishItemRefresh;
        }

        public void OnHide()
        {
            _hppi.OnFishItemChanged -= _HandleOnFishItemRefresh;
            _hppi.OnFishItemRemoved -= _HandleOnFishItemRefresh;
        }

        public void OnTick()
        {
            if (_needRefresh)
            {
                _Refresh();
                _needRefresh = false;
            }
        }

        public Transform GetTransform()
        {
            return _transform;
        }

        /// <summary>
        /// Turns the marker on only for the slot whose item matches. For example, Choosen(1005)
        /// shows the marker on the slot holding item 1005 and hides it on every other slot.
        /// _spriteChoose is looked up only in button mode.
        /// </summary>
        public void Choosen(int itemId)
        {
            if (_gradeFishState.ItemId == itemId)
            {
                ExtendedComponent.SetActiveEx(_spriteChoose, true);
            }
            else
            {
                ExtendedComponent.SetActiveEx(_spriteChoose, false);
            }
        }

        /// <summary>
        /// Stores the new state and defers the drawing to the next OnTick.
        /// </summary>
        public void Refresh(GradeFishState gradefish)
        {
            if (!_valid)
            {
                return;
            }
            _gradeFishState = gradefish;

            _needRefresh = true;
        }

        /// <summary>
        /// Any fish item change or removal marks the slot dirty, whichever item it concerns, as
        /// long as a state has been assigned; the arguments are not used.
        /// </summary>
        private void _HandleOnFishItemRefresh(PlayerBag arg1, StockItem arg2)
        {
            if (_gradeFishState == null)
            {
                return;
            }
                
            _needRefresh = true;
        }

        /// <summary>
        /// The checks run in a fixed order, so an earlier state wins. Item 0 means locked. Feeded
        /// then wins even with no stock. For example, ItemNum 3, CanFeed false and Feeded false
        /// give status 4, a white plus with a true-color icon, while ItemNum 0 and Feeded false
        /// fall through to status 5, no plus and a gray icon.
        /// </summary>
        private void _Refresh()
        {
            int itemId = _gradeFishState.ItemId;

            //狀态1： 未解锁
            if (itemId == 0)
            {
                _SetStatus1(itemId);
                return;
            }

            //状态2： 已经喂食
            if (_gradeFishState.Feeded == true)
            {
                _SetStatus2(itemId);
                return;
            }

            //状态3： 已经解锁，并且可以喂食
            if (_gradeFishState.ItemNum > 0 && _gradeFishState.CanFeed == true)
            {
                _SetStatus3(itemId);
                return;
            }

            //状态4： 已经解锁，当时不满足喂食条件
            if (_gradeFishState.ItemNum > 0 && _gradeFishState.CanFeed == false)
            {
                _SetStatus4(itemId);
                return;
            }

            //状态5： 已经解锁，但是背包中未拥有道具
            _SetStatus5(itemId);
        }

        /// <summary>
        /// With item id 0, _SetItemById hides the head, so only the orange cross is shown.
        /// </summary>
        private void _SetStatus1(int ItemId)
        {
            _SetSpritePlus(true, _cross_normal, _orange_color);
            _SetItemById(ItemId, false);
        }

        private void _SetStatus2(int ItemId)
        {
            _SetSpritePlus(false, null, _white_color);
            _SetItemById(ItemId, true);
        }

        private void _SetStatus3(int ItemId)
        {
            _SetSpritePlus(true, _plus_normal, _green_color);
            _SetItemById(ItemId, true);
        }

        private void _SetStatus4(int ItemId)
        {
            _SetSpritePlus(true, _plus_normal, _white_color);
            _SetItemById(ItemId, true);
        }

        private void _SetStatus5(int ItemId)
        {
            _SetSpritePlus(false, null, _white_color);
            _SetItemById(ItemId, false);
        }

        /// <summary>
        /// Disabling only hides the plus sprite and leaves the button's sprites untouched. Enabling
        /// in button mode sets the normal and pressed sprites and every state color to the same
        /// values, so hovering or pressing does not change the tint.
        /// </summary>
        private void _SetSpritePlus(bool enable, string spriteName, Color color)
        {
            if (!enable && _spritePlus != null)
            {
                ExtendedBehaviour.SetEnabledEx(_spritePlus, false);
                return;
            }
                
            if (_hasButtonMode && _buttonPlus != null)
            {
                _buttonPlus.SetNormalSpriteEx(spriteName);
                _buttonPlus.SetPressedSpriteEx(spriteName);
                _buttonPlus.SetColor(color);
                _buttonPlus.defaultColor = color;
                _buttonPlus.hover = color;
                _buttonPlus.pressed = color;
                _buttonPlus.disabledColor = color;
            }

            if(_spritePlus != null)
            {
                _spritePlus.SetSpriteNameEx(spriteName);
                _spritePlus.SetColor(color);
                ExtendedBehaviour.SetEnabledEx(_spritePlus, true);
            }
        }


        /// <summary>
        /// Item 0 hides the head. Otherwise the item is looked up as a PropsItemTemplate, and a
        /// missing template or one of another type arrives as null, which hides the head in
        /// _SetItemByTemplate.
        /// </summary>
        private void _SetItemById(int itemId, bool trueColor)
        {
            if (itemId == 0)
            {
                _displayHead.SetEnabledEx(false);
                return;
            }

            var template = ItemBaseTemplate.GetTemplate(itemId) as PropsItemTemplate;

            _SetItemByTemplate(template, trueColor);
            _displayHead.SetEnabledEx(true);
        }

        /// <summary>
        /// True color uses the template's quality. Otherwise the icon loads with quality 0 and
        /// grayed.
        /// </summary>
        private void _SetItemByTemplate(PropsItemTemplate template, bool trueColor)
        {
            if (template == null)
            {
                _displayHead.SetEnabledEx(false);
                return;
            }

            if (trueColor)
            {
                _SetDisplay(template.icon_texture_path, template.quality, false);
            }
            else
            {
                _SetDisplay(template.icon_texture_path, 0, true);
            }

            _displayHead.SetEnabledEx(true);
        }

        /// <summary>
        /// Reloads only when the path, quality or gray flag differs from the last load, clearing
        /// the old texture first.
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

        /// <summary>
        /// Passes this slot to the callback so the receiver knows which index and fish state were
        /// clicked.
        /// </summary>
        private void _OnClickButtonFishHead(GameObject go)
        {
            if (_onClick != null)
            {
                _onClick(this);
            }
        }
    }
}
