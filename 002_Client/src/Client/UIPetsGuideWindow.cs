/*
 * Shows or hides one of five guide particle effects on the pet guide overlay. _InitialiseImpl
 * finds the particle_01 to particle_05 nodes once. PlayGuideAnim maps vfx_anim1 to vfx_anim5 onto
 * those nodes in order, and any other name does nothing.
 */
using Client.UI.Controller;
using UnityEngine;
using Unique;
using Unique.UIEngine;

namespace Client
{
    namespace UI.Window
    {
        public class UIPetsGuideWindow : UIWindow<UIPetsGuideWindow, UIPetsGuideController>
        {
            private Transform _particle1;
            private Transform _particle2;
            private Transform _particle3;
            private Transform _particle4;
            private Transform _particle5;

            protected override void _InitialiseImpl()
            {
                // The nodes are looked up by name under this window's transform, and each step
                // below uses its node without a null check.
                _particle1 = transform.DeepFindEx("particle_01");
                _particle2 = transform.DeepFindEx("particle_02");
                _particle3 = transform.DeepFindEx("particle_03");
                _particle4 = transform.DeepFindEx("particle_04");
                _particle5 = transform.DeepFindEx("particle_05");
            }

            protected override void _DisposeImpl()
            {

            }

            protected override void _OnShowImpl()
            {

            }

            protected override void _OnHideImpl()
            {

            }


            /// <summary>
            /// Each anim name controls exactly one particle, so several can be on at once. For
            /// example, vfx_anim1 and then vfx_anim3, both with true, leave particle_01 and
            /// particle_03 active.
            /// </summary>
            public void PlayGuideAnim(string anim, bool active, int wrapMode)
            {
                switch (anim) 
                {
                case "vfx_anim1":
                    _PlayAnim1(active);
                    break;

                case "vfx_anim2":
                    _PlayAnim2(active);
                    break;
                    
                case "vfx_anim3":
                    _PlayAnim3(active);
                    break;
                    
                case "vfx_anim4":
                    _PlayAnim4(active);
                    break;
                    
                case "vfx_anim5":
                    _PlayAnim5(active);
                    break;
                    
                }
            }

            /// <summary>
            /// On activation the particle is switched off first, so even one that is already
            /// showing goes through an off-to-on change; deactivation just switches it off.
            /// </summary>
            private void _PlayAnim1(bool active)
            {
                if (active)
                {
                    _particle1.SetActiveEx(false);
                }
                _particle1.SetActiveEx(active);
            }

            /// <summary>
            /// Same off-then-on pattern as _PlayAnim1, for particle_02; the next three steps repeat
            /// it for particles 3 to 5.
            /// </summary>
            private void _PlayAnim2(bool active)
            {
                if (active)
                {
                    _particle2.SetActiveEx(false);
                }
                _particle2.SetActiveEx(active);
            }

            private void _PlayAnim3(bool active)
            {
                if (active)
                {
                    _particle3.SetActiveEx(false);
                }
                _particle3.SetActiveEx(active);
            }

            private void _PlayAnim4(bool active)
            {
                if (active)
                {
                    _particle4.SetActiveEx(false);
                }
                _particle4.SetActiveEx(active);
            }

            private void _PlayAnim5(bool active)
            {
                if (active)
                {
                    _particle5.SetActiveEx(false);
                }
                _particle5.SetActiveEx(active);
            }
        }
    }
}
