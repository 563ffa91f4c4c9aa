/*
 * Drives the pet guide from one anim name, both on the main pets window and on the separate guide
 * overlay. PlayGuideAnim stores the active flag as GuideMode and forwards the request to the guide
 * overlay controller, loading that controller on first use. It then switches the window's left and
 * right pet icons for the named step. The most recent anim, flag and wrap mode are kept in fields
 * so the overlay can replay them when its load callback fires. UIPetGuideTest toggles the five
 * steps from the number keys through the main pets controller.
 */
using Client.UI.Controller;
using Unique.UIEngine;
using UnityEngine;

namespace Client
{
    namespace UI.Window
    {
        public class UIPetGuide
        {
            private bool _guideMode;
            private Transform _particle1;
            private Transform _particle2;
            private Transform _particle3;
            private Transform _particle4;
            private Transform _particle5;

            /// <summary>
            /// The pets main window whose icons are switched; it is set once in the constructor and
            /// the icon helpers use it without a null check.
            /// </summary>
            private UIPetsMainWindow _window;
            private UIPetsGuideController _guideController;

            /// <summary>
            /// The last request passed to the overlay; every call overwrites it, so the load
            /// callback replays only the most recent request.
            /// </summary>
            private string _anim;
            private bool _active;
            private int _wrapMode;

            public UIPetGuide(UIPetsMainWindow window)
            {
                _window = window;
            }


            public void PlayGuideAnim(string anim, bool active, int wrapMode)
            {
                // GuideMode takes the flag of the latest call whatever its anim name, including
                // names the switch below does not match.
                _guideMode = active;

                _OpenUIPetGuideController(anim, active, wrapMode);

                // An unmatched name leaves the icons unchanged, but it has still been sent to the
                // overlay above.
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
            /// Hides the overlay without clearing the cached controller, so a later call reuses it
            /// instead of loading again.
            /// </summary>
            public void OnDispose()
            {
                if (_guideController != null)
                {
                    _guideController.Visible = false;
                }
            }

            private void _OpenUIPetGuideController(string anim, bool active, int wrapMode)
            {
                _anim = anim;
                _active = active;
                _wrapMode = wrapMode;

                // Only the first call asks for a load. The callback covers a controller that is
                // not ready yet, and the immediate call below covers one that is returned straight
                // away.
                if (_guideController == null)
                {
                    _guideController = GameUIControllerManager.Instance.LoadOrShowController<UIPetsGuideController>(true, _HandleOnOpenUIPetGuideController);
                }

                if (_guideController != null)
                {
                    _guideController.PlayGuideAnim(_anim, _active, _wrapMode);
                }
            }

            /// <summary>
            /// Fetches the controller by type once loading finishes and replays the stored request,
            /// because the controller drops a request sent before its window exists.
            /// </summary>
            private void _HandleOnOpenUIPetGuideController()
            {
                _guideController = GameUIControllerManager.Instance.GetController<UIPetsGuideController>();
                if (_guideController != null)
                {
                    _guideController.PlayGuideAnim(_anim, _active, _wrapMode);
                }
            }

            public bool GuideMode
            {
                get { return _guideMode; }
            }

            /// <summary>
            /// On activation, every step first clears all icons on both sides and then marks the
            /// chosen right-side icons; deactivation sets all icons on both sides positive again.
            /// Index 1 is used by steps 1 and 4, index 2 by steps 2 and 3, and both by step 5.
            /// </summary>
            private void _PlayAnim1(bool active)
            {
                if (active)
                {
                    _SetAllPositive(false);
                    _SetPositive(1, true);
                }
                else
                {
                    _SetAllPositive(true);
                }
            }

            private void _PlayAnim2(bool active)
            {
                if (active)
                {
                    _SetAllPositive(false);
                    _SetPositive(2, true);
                }
                else
                {
                    _SetAllPositive(true);
                }
            }

            private void _PlayAnim3(bool active)
            {
                if (active)
                {
                    _SetAllPositive(false);
                    _SetPositive(2, true);
                }
                else
                {
                    _SetAllPositive(true);
                }
            }

            private void _PlayAnim4(bool active)
            {
                if (active)
                {
                    _SetAllPositive(false);
                    _SetPositive(1, true);
                }
                else
                {
                    _SetAllPositive(true);
                }
            }

            /// <summary>
            /// For example, vfx_anim5 with active true leaves right icons 1 and 2 positive and
            /// every other icon on both sides not positive.
            /// </summary>
            private void _PlayAnim5(bool active)
            {
                if (active)
                {

                    _SetAllPositive(false);
                    _SetPositive(1, true);
                    _SetPositive(2, true);
                }
                else
                {
                    _SetAllPositive(true);
                }
            }

            private void _SetAllPositive(bool positive)
            {
                _window.SetPetLeftIconAllPositive(positive);
                _window.SetPetRightIconAllPositive(positive);
            }

            /// <summary>
            /// Only right-side icons are set one by one; left-side icons change only through
            /// _SetAllPositive.
            /// </summary>
            private void _SetPositive(int petIndex, bool positive)
            {
                _window.SetPetRightIconPositive(petIndex, positive);
            }
        }

        /// <summary>
        /// Has to be ticked once per frame, because Input.GetKeyDown is true only in the frame the
        /// key goes down.
        /// </summary>
        public class UIPetGuideTest
        {

            static private Client.UI.Controller.UIPetsMainController __controller;
            /// <summary>
            /// Looks up the main pets controller on first access and caches it; it is looked up
            /// again only while the cached value is null.
            /// </summary>
            static private Client.UI.Controller.UIPetsMainController _controller
            {
                get 
                {
                    if (__controller == null)
                    {
                        __controller = GameUIControllerManager.Instance.GetController<Client.UI.Controller.UIPetsMainController>();
                    }
                    return __controller;
                }
            }


            /// <summary>
            /// Each flag holds the on/off state for one number key and starts false, so the first
            /// press activates its step.
            /// </summary>
            static private bool _alpha1 = false;
            static private bool _alpha2 = false;
            static private bool _alpha3 = false;
            static private bool _alpha4 = false;
            static private bool _alpha5 = false;
            /// <summary>
            /// Keys 1 to 5 each flip their own flag and send the matching vfx_anim name with that
            /// flag and a wrap mode equal to the key number. For example, pressing 3 twice sends
            /// vfx_anim3 with true, then with false.
            /// </summary>
            static public void Tick()
            {
                if (Input.GetKeyDown(KeyCode.Alpha1))
                {
                    _alpha1 = !_alpha1;
                    _controller.PlayGuideAnim("vfx_anim1", _alpha1, 1);
                }

                if (Input.GetKeyDown(KeyCode.Alpha2))
                {
                    _alpha2 = !_alpha2;
                    _controller.PlayGuideAnim("vfx_anim2", _alpha2, 2);
                }

                if (Input.GetKeyDown(KeyCode.Alpha3))
                {
                    _alpha3 = !_alpha3;
                    _controller.PlayGuideAnim("vfx_anim3", _alpha3, 3);
                }

                if (Input.GetKeyDown(KeyCode.Alpha4))
                {
                    _alpha4 = !_alpha4;
                    _controller.PlayGuideAnim("vfx_anim4", _alpha4, 4);
                }

                if (Input.GetKeyDown(KeyCode.Alpha5))
                {
                    _alpha5 = !_alpha5;
                    _controller.PlayGuideAnim("vfx_anim5", _alpha5, 5);
                }
            }
        }
    }
}
