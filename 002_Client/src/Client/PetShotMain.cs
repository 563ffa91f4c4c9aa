/*
 * Wraps the single display for a team's main slot, found under the child named Content. It
 * forwards dispose, refresh, hide and the cooldown fill to that display, while PetShotTeam decides
 * which pet unit it shows.
 */
namespace Client
{
    using Client.StageUnits;
    using Unique;
    using UnityEngine;

    public class PetShotMain
    {
        private PetShotDisplay _petShotDisplay;

        public PetShotMain(Transform transform, UIFightPetWindow window)
        {
            Transform displayTrans = transform.DeepFindEx("Content");
            this._petShotDisplay = new PetShotDisplay(displayTrans, window);
        }

        public void OnDispose()
        {
            this._petShotDisplay.OnDispose();
        }

        public float fillAmount
        {
            set { this._petShotDisplay.fillAmount = value; }
        }

        public void OnRefresh(PetUnit petUnit)
        {
            this._petShotDisplay.OnRefresh(petUnit);
        }

        public void OnHide()
        {
            this._petShotDisplay.OnHide();
        }
    }
}
