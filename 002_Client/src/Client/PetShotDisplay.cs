/*
 * Shows one pet slot: a head texture, a career icon and a cooldown sprite whose fill is set from
 * outside. The constructor looks up the three widgets by name and marks the slot valid only if all
 * were found. An invalid slot logs an error and ignores content updates. OnRefresh decides from a
 * PetUnit whether to fill the slot or hide it.
 */
using Client.UI.Window;

namespace Client
{
    using Client.StageUnits;
    using Unique;
    using Unique.UIEngine;
    using UnityEngine;

    public class PetShotDisplay
    {
        /// <summary>
        /// False when any widget lookup failed; _SetContent and _SetActive then do nothing.
        /// </summary>
        private bool _valid;

        private Transform _transform;

        private UISprite _spriteCD;
        private UISprite _spritePetCareer;

        private UITexture _texturePetHead;
        private UITextureDisplay _displayPetHead;

        public PetShotDisplay(Transform transform, UIFightPetWindow window)
        {
            this._transform = transform;

            this._spriteCD = UITools.InitSprite("SpriteCD", transform, true);
            this._spritePetCareer = UITools.InitSprite("SpritePetCarrer", transform, true);

            this._texturePetHead = UITools.InitTexture("TexturePetHead", transform, true);
            this._displayPetHead = new UITextureDisplay(this._texturePetHead);

            if (this._spriteCD != null && this._spritePetCareer != null && this._texturePetHead != null && this._displayPetHead != null)
            {
                this._valid = true;
            }
            else
            {
                Console.Error.WriteLine("这里初始化出错了");
                this._valid = false;
            }
        }

        public void OnDispose()
        {

        }

        /// <summary>
        /// Hides the slot for a null unit, a character that is not a Pet, or pet info that is
        /// missing, not owned or without Detail. Only an owned pet with details is drawn.
        /// </summary>
        public void OnRefresh(PetUnit petUnit)
        {
            if (petUnit == null)
            {
                this._ClearContent();
                return;
            }
            Character.Pet pet = petUnit.GetCharacter() as Character.Pet;
            if (pet == null)
            {
                this._ClearContent();
                return;
            }
            SinglePetInfo singlePetInfo = pet.singlePetInfo;
            if (singlePetInfo != null && singlePetInfo.Owned && singlePetInfo.Detail != null)
            {
                this._SetContent(singlePetInfo, pet.IsDead());
            }
            else
            {
                this._ClearContent();
            }
        }

        /// <summary>
        /// Written every tick by the owning team with the normalized switch cooldown.
        /// </summary>
        public float fillAmount
        {
            set { this._spriteCD.fillAmount = value; }
        }



        public void OnHide()
        {
            
        }

        public void SetTransformActive(bool active)
        {
            this._transform.SetActiveEx(active);
        }

        private void _SetContent(SinglePetInfo singlePetInfo, bool isDead)
        {
            if (this._valid && singlePetInfo.Detail != null)
            {
                // The display is cleared before each load, so the previous icon does not remain
                // while the new one loads.
                this._displayPetHead.Clear();
                if(isDead)
                {
                    // A dead pet's head is loaded with the minimum pet quality and the last
                    // argument true. Its career sprite is left as it was.
                    ExtendedUITextureDisplay.LoadEx(this._displayPetHead, singlePetInfo.resourceTemplate.icon_texture_path, PetCfg.PetQualityMin, true);
                }
                else
                {
                    int quality = singlePetInfo.quality;
                    ExtendedUITextureDisplay.LoadEx(this._displayPetHead, singlePetInfo.resourceTemplate.icon_texture_path, quality, false);
                    this._spritePetCareer.spriteName = UIPetUtility.GetPetCareerSpriteName((PetCareerEnum)singlePetInfo.Template.pet_career);
                }
                // All three widgets are shown together, and _ClearContent hides them together.
                this._SetActive(true);
            }
        }

        private void _ClearContent()
        {
            this._SetActive(false);
        }

        private void _SetActive(bool active)
        {
            if (this._valid)
            {
                this._spriteCD.transform.SetActiveEx(active);
                this._spritePetCareer.transform.SetActiveEx(active);
                this._texturePetHead.transform.SetActiveEx(active);
            }
        }
    }
}
