/*
 * Shows the vice slot of a team using two displays found under Content2 and Content3. Both
 * displays always receive the same pet unit and cooldown fill. The second acts as a cover that
 * starts hidden and is shown or hidden only through SetCoverActive.
 */
using Client.UI.Window;

namespace Client
{
    using Client.StageUnits;
    using Unique;
    using UnityEngine;

    public class PetShotVice
    {
        private PetShotDisplay[] _petShotDisplay;

        public PetShotVice(Transform transform, UIFightPetWindow window)
        {
            this._petShotDisplay = new PetShotDisplay[2];
            for (int i = 0; i < 2; i++)
            {
                Transform displayTrans = transform.DeepFindEx("Content" + (i + 2));
                this._petShotDisplay[i] = new PetShotDisplay(displayTrans, window);
            }
            // The cover display starts hidden.
            this._petShotDisplay[1].SetTransformActive(false);
        }

        public void OnDispose()
        {
            for (int i = 0; i < 2; i++)
            {
                this._petShotDisplay[i].OnDispose();
            }
        }

        public void OnRefresh(PetUnit petUnit)
        {
            for (int i = 0; i < 2; i++)
            {
                this._petShotDisplay[i].OnRefresh(petUnit);
            }
        }

        public void OnHide()
        {
            for (int i = 0; i < 2; i++)
            {
                this._petShotDisplay[i].OnHide();
            }
        }

        public void SetCoverActive(bool active)
        {
            // Only the second display is toggled; the first stays visible.
            this._petShotDisplay[1].SetTransformActive(active);
        }

        public float fillAmount
        {
            set
            {
                for (int i = 0; i < 2; i++)
                {
                    this._petShotDisplay[i].fillAmount = value;
                }
            }
        }
    }
}
