/*
 * Shows a confirmation panel for swapping vice stars between two pet careers, and sends the swap
 * request on confirm. Open stores both career and position pairs, fetches each career's
 * constellation from the host player's pet data, then renders. The top row shows the first career
 * with its current star on the left and the incoming star on the right. The bottom row mirrors
 * this for the second career. Every level and active lookup checks the career template and the
 * position range first, falling back to 0 or false.
 */
using System;

using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Window;
using Client.UI.Controller;
using Client.Stock;
using Metadata;

namespace Client.UI.Window
{
    public class UIPetConstellationViceStarExchangeWindow : UIWindow<UIPetConstellationViceStarExchangeWindow, UIPetConstellationViceStarExchangeController>
    {
        private UIEventRegister _register = new UIEventRegister();
        private UIPetLocaleConfig _localeConfig;
        private HostPlayerPetsInfo _hostPlayerPetsInfo;

        /// <summary>
        /// Set by Open and read by _Refresh, so Open must run before Refresh.
        /// </summary>
        private ConstellationInfo _constellationInfo1;
        private ConstellationInfo _constellationInfo2;

        private PetCareerEnum _petCareer1;
        private Int32 _viceStarPosition1;

        private PetCareerEnum _petCareer2;
        private Int32 _viceStarPosition2;

        private UILabel _topTitleLabel;
        private UILabel _topLeftLabel;
        private UILabel _topRightLabel;
        private UISprite _topLeftSprite;
        private UISprite _topRightSprite;

        private UILabel _bottomTitleLabel;
        private UILabel _bottomLeftLabel;
        private UILabel _bottomRightLabel;
        private UISprite _bottomLeftSprite;
        private UISprite _bottomRightSprite;

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            var _panel = _transform.DeepFindEx("@Panel");

            var _panelTop = _panel.DeepFindEx("@Status1");
            _topTitleLabel = UITools.InitLabel("@label_title", _panelTop, true);
            _topLeftLabel = UITools.InitLabel("@OldLvLabel", _panelTop, true);
            _topRightLabel = UITools.InitLabel("@NewLvLabel", _panelTop, true);
            _topLeftSprite = UITools.InitSprite("@LeftSprite", _panelTop, true);
            _topRightSprite = UITools.InitSprite("@RightSprite", _panelTop, true);

            var _panelBottom = _panel.DeepFindEx("@Status2");
            _bottomTitleLabel = UITools.InitLabel("@label_title", _panelBottom, true);
            _bottomLeftLabel = UITools.InitLabel("@OldLvLabel", _panelBottom, true);
            _bottomRightLabel = UITools.InitLabel("@NewLvLabel", _panelBottom, true);
            _bottomLeftSprite = UITools.InitSprite("@LeftSprite", _panelBottom, true);
            _bottomRightSprite = UITools.InitSprite("@RightSprite", _panelBottom, true);

            _register.onClick(_panel, "@ConfirmBtn", new UIEventListener.VoidDelegate(_OnClickButtonConfirm));
            _register.onClick(_panel, "@CloseBtn", new UIEventListener.VoidDelegate(_OnClickButtonExit));
            _localeConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();
            _hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

        public void Tick(Single deltaTime)
        {
        }

        public void Open(PetCareerEnum petCareer1, Int32 viceStarPosition1, PetCareerEnum petCareer2, Int32 viceStarPosition2)
        {
            _petCareer1 = petCareer1;
            _viceStarPosition1 = viceStarPosition1;
            _petCareer2 = petCareer2;
            _viceStarPosition2 = viceStarPosition2;
            _constellationInfo1 = _hostPlayerPetsInfo.GetConstellationInfo(petCareer1);
            _constellationInfo2 = _hostPlayerPetsInfo.GetConstellationInfo(petCareer2);

            _Refresh();
        }

        public void Refresh()
        {
            _Refresh();
        }

        private void _Refresh()
        {
            var _viceStarLevelOld = _GetViceStarLevel(_constellationInfo1, _petCareer1, _viceStarPosition1);
            var _viceStarLevelNew = _GetViceStarLevel(_constellationInfo2, _petCareer2, _viceStarPosition2);

            var _viceStarActiveOld = _GetViceStarActive(_constellationInfo1, _petCareer1, _viceStarPosition1);
            var _viceStarActiveNew = _GetViceStarActive(_constellationInfo2, _petCareer2, _viceStarPosition2);

            var _oldLevelStr = _GetViceStarLevelString(_viceStarLevelOld);
            var _newLevelStr = _GetViceStarLevelString(_viceStarLevelNew);

            // Top row: the first career's title, then its own star's level and sprite on the left
            // and the second star's on the right. For example, if star 1 is at level 3 and star 2
            // is at level 0, the top row reads level 3 then the inactive text.
            var _oldCareerConstellationViceStarTitleStr = _GetPetCareerConstellationViceStarTitle(_petCareer1);
            _topTitleLabel.SetTextEx(_oldCareerConstellationViceStarTitleStr);
            _topLeftLabel.SetTextEx(_oldLevelStr);
            _topRightLabel.SetTextEx(_newLevelStr);
            _SetViceStarSpriteActive(_topLeftSprite, _petCareer1, _viceStarActiveOld);
            _SetViceStarSpriteActive(_topRightSprite, _petCareer2, _viceStarActiveNew);

            // Bottom row reverses the pair: the second star on the left and the first on the
            // right. In the same example it reads the inactive text, then level 3.
            var _newCareerConstellationViceStarTitleStr = _GetPetCareerConstellationViceStarTitle(_petCareer2);
            _bottomTitleLabel.SetTextEx(_newCareerConstellationViceStarTitleStr);
            _bottomLeftLabel.SetTextEx(_newLevelStr);
            _bottomRightLabel.SetTextEx(_oldLevelStr);
            _SetViceStarSpriteActive(_bottomLeftSprite, _petCareer2, _viceStarActiveNew);
            _SetViceStarSpriteActive(_bottomRightSprite, _petCareer1, _viceStarActiveOld);
        }

        /// <summary>
        /// Level 0 counts as unlit and shows the inactive text. Any other level is passed as the
        /// single argument to the locale level format string.
        /// </summary>
        private String _GetViceStarLevelString(Int32 ViceStarLevel)
        {
            if (ViceStarLevel == 0)
            {
                return _localeConfig.pet_constellation_vice_star_inactive;
            }
            else
            {
                return string.Format(_localeConfig.pet_constellation_vice_star_lvText, ViceStarLevel);
            }
        }

        /// <summary>
        /// The template is looked up with the career's enum value as its id. A missing template, or
        /// a position outside 0 to Count minus 1, logs an error and returns 0.
        /// _GetViceStarLevelString then shows that 0 as the inactive text.
        /// </summary>
        private Int32 _GetViceStarLevel(ConstellationInfo _constellationInfo, PetCareerEnum petCareer, Int32 viceStarPosition)
        {
            PetConstellationViceStarTemplate _template = MetadataManager.Instance.GetTemplate<PetConstellationViceStarTemplate>((Int32)petCareer);
            if (_template == null)
            {
                Console.Error.WriteLine("没有找到该职业 ＝＝> " + petCareer);
                return 0;
            }
            if (viceStarPosition >= _template.vice_star_positions.Count || viceStarPosition < 0)
            {
                Console.Error.WriteLine("没有该残星的位置 ＝＝> " + viceStarPosition);
                return 0;
            }
            return _constellationInfo.GetViceStarLevel(viceStarPosition);
        }

        /// <summary>
        /// Uses the same two guards as _GetViceStarLevel but falls back to false, so the sprite
        /// name is chosen for the inactive state.
        /// </summary>
        private Boolean _GetViceStarActive(ConstellationInfo _constellationInfo, PetCareerEnum petCareer, Int32 viceStarPosition)
        {
            PetConstellationViceStarTemplate _template = MetadataManager.Instance.GetTemplate<PetConstellationViceStarTemplate>((Int32)petCareer);
            if (_template == null)
            {
                Console.Error.WriteLine("没有找到该职业 ＝＝> " + petCareer);
                return false;
            }
            if (viceStarPosition >= _template.vice_star_positions.Count || viceStarPosition < 0)
            {
                Console.Error.WriteLine("没有该残星的位置 ＝＝> " + viceStarPosition);
                return false;
            }
            return _constellationInfo.GetViceStarActive(viceStarPosition);
        }

        /// <summary>
        /// Maps each of the three known careers to its title text. Any other value, such as None,
        /// yields an empty string.
        /// </summary>
        private String _GetPetCareerConstellationViceStarTitle(PetCareerEnum petcareer)
        {
            var petConstellationViceStarTitle = string.Empty;

            var _petcareer = petcareer;
            switch (_petcareer)
            {
                case PetCareerEnum.Wild: petConstellationViceStarTitle = _localeConfig.pet_constellation_vice_star_title1; break;
                case PetCareerEnum.Element: petConstellationViceStarTitle = _localeConfig.pet_constellation_vice_star_title2; break;
                case PetCareerEnum.Survive: petConstellationViceStarTitle = _localeConfig.pet_constellation_vice_star_title3; break;
                default: break;
            }

            return petConstellationViceStarTitle;
        }

        /// <summary>
        /// The sprite name depends on both the career and the active flag, so one sprite can show a
        /// different career's star.
        /// </summary>
        private void _SetViceStarSpriteActive(UISprite sprite, PetCareerEnum petCareer, Boolean active)
        {
            var _spriteName = UIPetUtility.GetPetCareerConstellationViceStarSpriteName(petCareer, active);

            sprite.SetSpriteNameEx(_spriteName);
        }

        #region Event

        /// <summary>
        /// Sends the exchange request with the pairs in the order Open received them. It then
        /// switches off the whole vice-star adjust screen, clears exchange mode, and finally
        /// switches off this exchange window.
        /// </summary>
        private void _OnClickButtonConfirm(GameObject go)
        {
            PlayerPetsInfoManager.Instance.RequestPetExchangeSpirit(_petCareer1, _viceStarPosition1, _petCareer2, _viceStarPosition2);
            UIPetConstellationLua.SwitchUIPetConstellationViceStar(false, PetCareerEnum.None, 0); // 只关整个调整界面
            UIPetConstellationCS.SetExchangeMode(false);
            UIPetConstellationLua.SwitchUIPetConstellationViceStarExchange(false, PetCareerEnum.None, 0, PetCareerEnum.None, 0);
        }

        /// <summary>
        /// Closing without confirming switches off only this exchange window; the vice-star screen
        /// and exchange mode are left unchanged.
        /// </summary>
        private void _OnClickButtonExit(GameObject go)
        {
            UIPetConstellationLua.SwitchUIPetConstellationViceStarExchange(false, PetCareerEnum.None, 0, PetCareerEnum.None, 0);
        }

        #endregion
    }
}
