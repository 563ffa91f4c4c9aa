/*
 * Drives one slot in the list of mate pets on the pet detail window. The constructor binds the
 * slot's widgets under its transform and routes the choose button to the parent mate panel with
 * the slot index. OnRefresh takes a required-pet entry and hides the slot when the entry is null.
 * Otherwise it looks the pet up among the host player's pets, shows the slot locked or unlocked,
 * and stores the window's pet and this pet as the pair for the tips. Chosen highlights only the
 * slot whose index matches, and for an unlocked slot it opens the mate tips for that pair.
 */
using UnityEngine;

using Unique;
using Unique.UIEngine;
using Metadata;

namespace Client.UI.Window
{
    public class UIPetsMateBar
    {
        private int _index;
        private Transform _transform;
        private UIPetInfoDetailWindow _window;
        private UIPetsPanelRightMate _uiMate;

        /// <summary>
        /// Starts true, so a slot that was never refreshed counts as locked and Chosen closes tips
        /// instead of showing them.
        /// </summary>
        private bool _isLocked = true;

        private RequirePetStar _requirePet;

        private UITextureDisplay _petHeadDisplay = null;
        private UISprite _foreSprite = null;
        private UISprite _lockSprite = null;
        private UISprite _chosenSprite = null;
        private UILabel _nameLable = null;
        private UILabel _descLable = null;

        /// <summary>
        /// A single id pair handed to the tips. _SetPetTipsParam overwrites its ids when both pets
        /// are present.
        /// </summary>
        private LuaPetMateIds _petMate = null;

        public UIPetsMateBar(int index, Transform transform, UIPetInfoDetailWindow window, UIPetsPanelRightMate uiMate )
        {
            _index = index;
            _transform = transform;
            _window = window;
            _uiMate = uiMate;

            var petHead = UITools.InitTexture("Img_Brief_pet_icon", _transform, true);
            _petHeadDisplay = new UITextureDisplay(petHead);

            _foreSprite = UITools.InitSprite("Img_MatePetBg_foreground", _transform, true);
            _lockSprite = UITools.InitSprite("Img_MatePetBg_lock", _transform, true);
            _chosenSprite = UITools.InitSprite("Img_MatePetBg_Chosen", _transform, true);
            _nameLable = UITools.InitLabel("Lbl_MatePetBg_pet_name", _transform, true);
            _descLable = UITools.InitLabel("Lbl_MatePetBg_description", _transform, true);

            var button = UITools.InitButton("Btn_MatePetBg_chose", _transform, true);
            // Clicks are registered on the window's shared register, not on a per-bar one.
            _window.Register.onClick(button.gameObject, this._OnClickButton);

            _petMate = new LuaPetMateIds();
        }

        public void OnRefresh(RequirePetStar requirePet)
        {
            _requirePet = requirePet;
            // A null entry hides the slot; _requirePet is still set to null.
            if (null == _requirePet)
            {
                _transform.SetActiveEx(false);
                return;
            }

            int requireId = _requirePet.require_id;
            HostPlayerPetsInfo hostPets = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            // Looked up by require_id. _SetContent dereferences the result without a null check.
            SinglePetInfo singlePetInfo = hostPets.GetSinglePetInfo(requireId);

            _SetContent(singlePetInfo, requirePet);

            // Pairs the detail window's pet with this slot's pet, so pet_id1 is always the main
            // pet and pet_id2 the mate.
            SinglePetInfo mainPet = _window.singlePetInfo;
            _SetPetTipsParam(mainPet, singlePetInfo);

            _transform.SetActiveEx(true);
        }

        public void Chosen(int index)
        {
            // Every slot whose index does not match clears its highlight and returns without
            // touching the tips.
            if (index != _index)
            {
                _chosenSprite.SetActiveEx(false);
                return;
            }

            _chosenSprite.SetActiveEx(true);

            // Only the matching slot touches the tips: an unlocked slot shows mate tips for the
            // stored pair, and a locked slot closes all tips.
            if (_isLocked == false)
            {
                _window.petLuaTips.ShowPetMateTips(_petMate);
            }
            else
            {
                _window.petLuaTips.CloseAllTips();
            }
        }

        private void _SetContent(SinglePetInfo singlePetInfo, RequirePetStar requirePet)
        {
            // Unlocking needs both ownership and loaded Detail, so an owned pet without Detail
            // still shows as locked.
            if (singlePetInfo.Owned && singlePetInfo.Detail != null)
            {
                _foreSprite.SetActiveEx(true);
                _lockSprite.SetActiveEx(false);
                _isLocked = false;
            }
            else
            {
                _foreSprite.SetActiveEx(false);
                _lockSprite.SetActiveEx(true);
                _isLocked = true;
            }

            // The last argument is true for unowned pets, giving them LoadEx's alternate
            // rendering.
            ExtendedUITextureDisplay.LoadEx(_petHeadDisplay,singlePetInfo.resourceTemplate.icon_texture_path,
                                            singlePetInfo.quality, !singlePetInfo.Owned);
            ExtendedUILabel.SetTextEx(_nameLable, singlePetInfo.PetBBName);
            ExtendedUILabel.SetTextEx(_descLable, requirePet.friend_stat_description);
        }

        private void _SetPetTipsParam(SinglePetInfo pet1, SinglePetInfo pet2)
        {
            // A null pet logs an error and leaves the pair's previous ids unchanged.
            if (pet1 == null || pet2 == null)
            {
                global::Console.Error.WriteLine("petmate param is null, operation inclination");
                return;
            }

            _petMate.pet_id1 = pet1.PetId;
            _petMate.pet_id2 = pet2.PetId;
        }

        private void _OnClickButton(GameObject go)
        {
            // Reports this slot's index to the owning mate panel.
            _uiMate.Choose(_index);

        }
    }
}
