/*
 * Window for the host player's fight pets: on initialisation it wraps the FightPetScreenShot child
 * in a HostPlayerPetShotGroup. Show, hide, tick, visibility and dispose are then forwarded to that
 * group, each after the base step where there is one.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;



namespace Client 
{   
    public class UIFightPetWindow : UIWindow<UIFightPetWindow, UIFightPetController>
    {
        public UIEventRegister Register;
        private HostPlayerPetShotGroup _petShotGroup;

        public UIFightPetWindow()
        {
            Register = new UIEventRegister();
        }
       
        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();
            // The group must exist before show, hide, tick or dispose run, since those calls use
            // it without a null check.
            this._petShotGroup = new HostPlayerPetShotGroup(_transform.DeepFindEx("FightPetScreenShot"), this);
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
            this._petShotGroup.OnDispose();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
            this._petShotGroup.OnShow();
        }
        
        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
            this._petShotGroup.OnHide();
        }

        public void Tick(float deltaTime)
        {
            _petShotGroup.OnTick(deltaTime);
        }

        public void SetHostPlayerVisible(bool active)
        {
            this._petShotGroup.SetVisible(active);
        }


        /// <summary>
        /// Moves the HostAvatar child to y = -166.2, keeping its x and z.
        /// </summary>
        public void SetInTraining()
        {
            Transform back = _GetControlByResourceID<Transform>("HostAvatar");
            Vector3 localPos = back.localPosition;
            localPos.y = -166.2f;
            back.localPosition = localPos;
        }
    }
} // namespace Client
