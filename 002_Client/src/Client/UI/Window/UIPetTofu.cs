/*
 * Drives one pet tile in a pet list window. A caller stores an index and pet id through Refresh,
 * and the next OnTick rebuilds the tile from the window's host player pet info, so several Refresh
 * calls between ticks collapse into one rebuild. The rebuild picks one of three looks: decompose
 * mode, an owned pet with detail data, or an unowned pet with piece progress and a summon marker.
 * Child widgets are looked up by name under the tile's transform the first time their properties
 * are read. Clicks go to decompose selection, the detail view or a star upgrade request, and the
 * gradation upgrade subscription made in the constructor is removed in OnDispose.
 */
using System;
using Metadata;
using Unique;
using UnityEngine;
using Unique.UIEngine;
using LanraRel.Bean;
using LanraRel;

namespace Client.UI.Window
{
    public class UIPetTofu : ITransformOwner<UIPetTofu>
    {
        private UISprite __spriteTeamId;
        private UILabel __labelTeamName;
        private UILabel __labelSummonTitle;
        private UILabel __labelPetlevel;
        private UILabel __labelPetname;
        private UISprite __spriteBackground;
        private UIButton __buttonTofu;
        private Transform __transformHint;
        private Transform __summonTransform;
        private Transform __transArrowBg;
        private Transform __transArrow;
        private Transform __petShowSuper;
        private UISprite __petSuperSprite;

        private UIPetLeftIcon __petIcon;
        private UIPetPieceProgress __petPieceProgress;

        private Transform _transform;
        private UIPetsMainWindow _window;

        private SinglePetInfo _singlePetInfo;
        private int _index;
        private int _petId;
        /// <summary>
        /// Set by Refresh and cleared by OnTick right after _Refresh runs, so the rebuild is
        /// deferred to the next tick.
        /// </summary>
        private bool _refresh;
        private bool _isChosen;
        /// <summary>
        /// Starts true in the constructor; while false, _OnClickDisplay returns without acting.
        /// </summary>
        private bool _positive;
        private bool _canChoose;
        /// <summary>
        /// Copied from the pet info on each rebuild that finds a pet; an early return in _Refresh
        /// leaves the previous value in place.
        /// </summary>
        private bool _canSummon;

        public UIPetTofu(Transform transform, UIPetsMainWindow window)
        {
            _positive = true;
            _transform = transform;
            _window = window;
            // The click is registered on the tile's own transform, so a tap anywhere on the tile
            // reaches _OnClickDisplay.
            _window.Register.onClick(_transform, _OnClickDisplay);
            _window.hostPlayerPetsInfo.OnUpgradeGradationRe += _HandleOnUpgradeGradationRe;
			// The two fixed labels are localized once here through their lookup properties; if
			// LocaleConfig is null they keep whatever text the prefab holds.
			var LocaleConfig = _window.LocaleConfig;
			if (null != LocaleConfig)
			{
				_labelTeamName.SetTextEx(LocaleConfig.go_to_battle.ToString());
				_labelSummonTitle.SetTextEx(LocaleConfig.pet_click_to_summon.ToString());
			}
		}

        public void AfterInit()
        {
            _petIcon.AfterInit();
        }

        public void OnDispose()
        {
            // Pairs with the subscription in the constructor; without it the pets info would keep
            // calling a tile that has been disposed.
            _window.hostPlayerPetsInfo.OnUpgradeGradationRe -= _HandleOnUpgradeGradationRe;
            _petIcon.OnDispose();
        }

        public void OnShow()
        {

        }

        public void OnHide()
        {
            _petIcon.OnHide();
        }

        public void OnTick(float deltaTime)
        {
            // Only the flag is checked, so a tile that was never given Refresh never rebuilds.
            if (_refresh)
            {
                _Refresh();
                _refresh = false;
            }
        }

        public Transform GetTransform()
        {
            return _transform;
        }

        public Vector3 LocalPosition { get { return _transform.localPosition; } }
        public bool CanSummon { get { return _canSummon; } }

        /// <summary>
        /// Records the request only; the UI changes at the next OnTick. For example, Refresh(3, 0)
        /// followed by a tick hides the tile.
        /// </summary>
        public void Refresh(int index, int petId)
        {
            _index = index;
            _refresh = true;
            _petId = petId;
        }

        /// <summary>
        /// Hides the tile for a pet id of zero or less, or when the pets info has no entry for the
        /// id, writing the id to the error console in that case.
        /// </summary>
        public void _Refresh()
        {
            if (_petId <= 0)
            {
                _transform.SetActiveEx(false);

                return;
            }
            _singlePetInfo = _window.hostPlayerPetsInfo.GetSinglePetInfo(_petId);
            if (_singlePetInfo == null)
            {
                Console.Error.WriteLine("Pet:" + _petId.ToString());
                _transform.SetActiveEx(false);

                return;
            }

            _canSummon = _singlePetInfo.CanSummon;

            // One background name derived from the template's show_super flag is used for both the
            // button's normal sprite and the background sprite, so the two stay matched.
            var background = UIPetUtility.GetPetBackgroundName(_singlePetInfo.resourceTemplate.show_super);
            _buttonTofu.SetNormalSpriteEx(background);
            _spriteBackground.SetSpriteNameEx(background);
            _RefreshFollower(_singlePetInfo);
            _RefreshChosen(_singlePetInfo);
            _labelPetname.SetTextEx(_singlePetInfo.PetBBName + _singlePetInfo.PetBBGradation);
            _petIcon.SetContent(_singlePetInfo);
            var decomposeMode = _window.GetDecomposeMode();
            var condi = PetDecomposeHelper.CanDecompose(_singlePetInfo.PetId);
            // A pet can be chosen only when decompose mode is on and the decompose helper reports
            // exactly DecomposeCondition.Can; any other condition leaves it unchoosable.
            var normal = (condi == DecomposeCondition.Can);
            _canChoose = decomposeMode && normal;

            if (decomposeMode)
            {
                _SetStatus3();
                // The hint badge is hidden in decompose mode whatever the pet's hint state.
                _transformHint.SetActiveEx(false);
            }
            else
            {

                // A pet marked owned but with no Detail gets the unowned look, since the owned
                // look reads Detail.level.
                if (_singlePetInfo.Owned && _singlePetInfo.Detail != null)
                {
                    _SetStatus1();
                }
                else
                {
                    _SetStatus2();
                }
                _RefreshHint();
            }

            // Activation happens only here, so both early returns leave the tile hidden.
            _transform.SetActiveEx(true);
        }

        /// <summary>
        /// Shows the team marker when the window's change helper places the pet at an index between
        /// PetCfg.PetIndexBeginId and PetCfg.PetIndexEndId inclusive; any index outside that range
        /// hides it.
        /// </summary>
        private void _RefreshFollower(SinglePetInfo singlePetInfo)
        {
            var petId = singlePetInfo.PetId;
            var index = _window.petChangeHelper.GetPetIndexById(petId);
            bool active = index >= PetCfg.PetIndexBeginId && index <= PetCfg.PetIndexEndId;
            _spriteTeamId.SetActiveEx(active);
        }

        /// <summary>
        /// The arrow background marks pets that can be chosen for decompose, while the arrow itself
        /// follows only the window's chosen state, not the mode.
        /// </summary>
        private void _RefreshChosen(SinglePetInfo singlePetInfo)
        {
            var decomposeMode = _window.GetDecomposeMode();
            var condi = PetDecomposeHelper.CanDecompose(singlePetInfo.PetId);
            var normal = (condi == DecomposeCondition.Can);
            _transArrowBg.SetActiveEx(decomposeMode && normal);
            _isChosen = _window.IsChosenDecomposePet(singlePetInfo.PetId);
            _transArrow.SetActiveEx(_isChosen);
        }

        /// <summary>
        /// The checks short-circuit: once one hint is true the later helpers are not called. Pets
        /// without ownership and Detail never show a hint.
        /// </summary>
        private void _RefreshHint()
        {
            bool active = false;
            if (_singlePetInfo.Owned && _singlePetInfo.Detail != null)
            {
                active = active || PetHintHelper.ShowUpLevelHint(_singlePetInfo);
                active = active || PetHintHelper.ShowUpStarHint(_singlePetInfo);
                active = active || PetHintHelper.ShowUpGradationHint(_singlePetInfo);
            }
            _transformHint.SetActiveEx(active);
        }

        /// <summary>
        /// Owned look: level text built from the config's lvText format, combat power instead of
        /// piece progress, summon marker hidden, white tint, and the super marker shown per the
        /// template's show_super.
        /// </summary>
        private void _SetStatus1()
        {
            var clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>(false);
            _labelPetlevel.SetTextEx(string.Format(clientConfig.lvText, _singlePetInfo.Detail.level));
            _petPieceProgress.SetCombatPower(_singlePetInfo);
            _summonTransform.SetActiveEx(false);
            _SetButtonColor(Color.white);
            bool show_super = _singlePetInfo.resourceTemplate.show_super;
            _SetSuperSpriteColor(show_super, Color.white);
        }

        /// <summary>
        /// Unowned look: empty level text, piece progress, summon marker only when the pet can be
        /// summoned, and black tint on the button and super sprite.
        /// </summary>
        private void _SetStatus2()
        {
            _labelPetlevel.SetTextEx(string.Empty);
            _petPieceProgress.SetProgress(_singlePetInfo);
            _summonTransform.SetActiveEx(_singlePetInfo.CanSummon);
            _SetButtonColor(Color.black);
            bool show_super = _singlePetInfo.resourceTemplate.show_super;
            _SetSuperSpriteColor(show_super, Color.black);
        }

        /// <summary>
        /// Decompose look: piece progress is shown even for owned pets, the summon and super
        /// markers are always hidden, and only the tint still follows ownership.
        /// </summary>
        private void _SetStatus3()
        {
            var clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>(false);
            // Here Detail.level is read only when Owned is true and Detail is present.
            var levelText = (_singlePetInfo.Owned && _singlePetInfo.Detail != null) ? string.Format(clientConfig.lvText, _singlePetInfo.Detail.level) : string.Empty;
            _labelPetlevel.SetTextEx(levelText);
            _petPieceProgress.SetProgress(_singlePetInfo);
            _summonTransform.SetActiveEx(false);
            
            if (_singlePetInfo.Owned && _singlePetInfo.Detail != null)
            {
                _SetButtonColor(Color.white);
                _SetSuperSpriteColor(false, Color.white);
            }
            else
            {
                _SetButtonColor(Color.black);
                _SetSuperSpriteColor(false, Color.black);
            }
        }

        /// <summary>
        /// The same color goes to the default, hover and pressed states so the tint does not shift
        /// while the tile is touched.
        /// </summary>
        private void _SetButtonColor(Color color)
        {
            _buttonTofu.defaultColor = color;
            _buttonTofu.hover = color;
            _buttonTofu.pressed = color;
        }

        /// <summary>
        /// Does nothing until a pet has been loaded or when the petShowSuper node is absent; the
        /// color is applied only if that node has a child sprite.
        /// </summary>
        private void _SetSuperSpriteColor(bool active, Color color)
        {
            if (_singlePetInfo != null && _petShowSuper != null)
            {
                _petShowSuper.SetActiveEx(active);
                if (_petSuperSprite != null)
                {
                    _petSuperSprite.SetColor(color);
                }
            }
        }

        private void _SetDecomposeMode()
        {
            var decomposeMode = _window.GetDecomposeMode();
            var condi = PetDecomposeHelper.CanDecompose(_singlePetInfo.PetId);
            var normal = (condi == DecomposeCondition.Can);
            _canChoose = decomposeMode && normal;
        }

        /// <summary>
        /// Reacts only when the response carries the tile's current pet id, and then re-queues a
        /// refresh with the same index, so the change appears on the next tick.
        /// </summary>
        private void _HandleOnUpgradeGradationRe(HostPlayerPetsInfo arg1, IBean arg2)
        {
            if (_singlePetInfo != null)
            {
                var re = arg2 as UpgradeGradationRe;
                if (re.petId == _singlePetInfo.PetId)
                {
                    Refresh(_index, _singlePetInfo.PetId);
                }
            }
        }

        /// <summary>
        /// Acts on the pet info from the last rebuild, not on the id most recently passed to
        /// Refresh.
        /// </summary>
        private void _OnClickDisplay(GameObject go)
        {
            if (!_positive)
            {
                return;
            }

            OnClickPetBar(_singlePetInfo);
        }

        /// <summary>
        /// In decompose mode the click toggles selection through the window; otherwise an owned pet
        /// opens the detail view with true, a summonable one sends a star upgrade request, and any
        /// other pet opens the detail view with false.
        /// </summary>
        public void OnClickPetBar(SinglePetInfo singlepetinfo)
        {
            if (_window.GetDecomposeMode())
            {
                _window.ChosenDecomposePet(singlepetinfo.PetId);
            }
            else
            {
                if (singlepetinfo.Owned)
                {
                    PlayerPetsInfoManager.Instance.SetFocusPetDetailInfo(singlepetinfo.PetId, true);
                    UIPetDetailLua.SwitchUIPetInfoDetail(true);
                }
                else if (singlepetinfo.CanSummon)
                {
                    PlayerPetsInfoManager.Instance.RequestUpgradeStar(singlepetinfo.PetId);

                }
                else
                {
                    PlayerPetsInfoManager.Instance.SetFocusPetDetailInfo(singlepetinfo.PetId, false);
                    UIPetDetailLua.SwitchUIPetInfoDetail(true);
                }
            }
        }

        /// <summary>
        /// Stores the flag for click handling and forwards it to the icon.
        /// </summary>
        public void SetPositive(bool positive)
        {
            _positive = positive;
            _petIcon.SetPositive(positive);
        }

        #region inits

        /// <summary>
        /// Each lookup property caches its first result; a lookup that finds nothing stays null and
        /// is attempted again on the next read.
        /// </summary>
        private UILabel _labelPetlevel
        {
            get
            {
                if (__labelPetlevel == null)
                {
                    __labelPetlevel = UITools.InitLabel("label_petlevel", _transform, true, true, null);
                }
                return __labelPetlevel;
            }
        }

        private UILabel _labelPetname
        {
            get
            {
                if (__labelPetname == null)
                {
                    __labelPetname = UITools.InitLabel("label_petname", _transform, true, true, null);
                }
                return __labelPetname;
            }
        }

        private Transform _transformHint
        {
            get
            {
                if (__transformHint == null)
                {
                    __transformHint = _transform.DeepFindEx("transformHint");
                }
                return __transformHint;
            }
        }

        /// <summary>
        /// The icon is built on the petIcon child with this tile passed as its owner.
        /// </summary>
        private UIPetLeftIcon _petIcon
        {
            get
            {
                if (__petIcon == null)
                {
                    __petIcon = new UIPetLeftIcon(_transform.DeepFindEx("petIcon"), _window, this);
                }
                return __petIcon;
            }
        }

        private UIPetPieceProgress _petPieceProgress
        {
            get
            {
                if (__petPieceProgress == null)
                {
                    __petPieceProgress = new UIPetPieceProgress(_transform.DeepFindEx("sliderPanel"), _window);
                }
                return __petPieceProgress;
            }
        }

        private UISprite _spriteBackground
        {
            get
            {
                if (__spriteBackground == null)
                {
                    __spriteBackground = UITools.InitSprite("spriteBackground", _transform, true);
                }
                return __spriteBackground;
            }
        }

        /// <summary>
        /// The button is a component on the tile's root transform rather than a named child.
        /// </summary>
        private UIButton _buttonTofu
        {
            get
            {
                if (__buttonTofu == null)
                {
                    __buttonTofu = _transform.GetComponent<UIButton>();
                }
                return __buttonTofu;
            }
        }

        private UISprite _spriteTeamId
        {
            get
            {
                if (__spriteTeamId == null)
                {
                    __spriteTeamId = UITools.InitSprite("spriteTeamId", _transform, true);
                }
                return __spriteTeamId;
            }
        }

        private UILabel _labelTeamName
        {
            get
            {
                if (__labelTeamName == null)
                {
                    __labelTeamName = UITools.InitLabel("labelTeamName", _transform, true, false, null);
                }
                return __labelTeamName;
            }
        }

        private UILabel _labelSummonTitle
        {
            get
            {
                if (__labelSummonTitle == null)
                {
                    __labelSummonTitle = UITools.InitLabel("labelSummonTitle", _transform, true, true, string.Empty);
                }
                return __labelSummonTitle;
            }
        }

        private Transform _transArrowBg
        {
            get
            {
                if (__transArrowBg == null)
                {
                    __transArrowBg = _transform.DeepFindEx("transArrowBg");
                }
                return __transArrowBg;
            }
        }

        private Transform _transArrow
        {
            get
            {
                if (__transArrow == null)
                {
                    __transArrow = _transform.DeepFindEx("transArrow");
                }
                return __transArrow;
            }
        }

        private Transform _petShowSuper
        {
            get
            {
                if (__petShowSuper == null)
                {
                    __petShowSuper = _transform.DeepFindEx("petShowSuper");
                }
                return __petShowSuper;
            }
        }
        /// <summary>
        /// Depends on _petShowSuper, and the sprite is looked up under that node; if the node is
        /// missing, this property stays null.
        /// </summary>
        private UISprite _petSuperSprite
        {
            get
            {
                if (__petSuperSprite == null && _petShowSuper != null)
                {
                    __petSuperSprite = UITools.InitSprite("sprite", _petShowSuper, true);
                }
                return __petSuperSprite;
            }
        }

        private Transform _summonTransform
        {
            get
            {
                if (__summonTransform == null)
                {
                    __summonTransform = _transform.DeepFindEx("summonTransform");
                }
                return __summonTransform;
            }
        }

        #endregion
    }
}
