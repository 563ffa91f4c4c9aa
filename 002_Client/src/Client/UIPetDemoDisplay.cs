/*
 * Shows a demo pet, rendered in a demo room, inside a UI texture and lets the player rotate it by
 * dragging. The constructor takes a demo pet from DemoPetManager, binds the texture widget and
 * subscribes to the static room-reset event, so Dispose must be called to unsubscribe. OnShow
 * acquires a fitting room index from the demo pet, OnRefresh reuses it, and OnHide releases it and
 * returns to the empty state. On a reset of the held room, the last shown pet is refreshed again.
 */
using UnityEngine;
using Client;
using Client.Character;
using Client.Resource;
namespace Client
{
    namespace UI
    {
        namespace Window
        {
            public class UIPetDemoDisplay
            {
                #region member
                private UITexture _demoPetTexture;
                private DemoPet _demoPet;
                private Unique.UIEngine.UIEventRegister _register;
				/// <summary>
				/// -1 means no fitting room is held; OnShow sets it and OnHide restores -1.
				/// </summary>
				private int _fittingRoomIndex;
                private int _petId;
                private SinglePetInfo _singlePetInfo;
                #endregion

                #region Ctor&Dtor

                public UIPetDemoDisplay(Transform transform)
                {
                    _register = new Unique.UIEngine.UIEventRegister();
					_fittingRoomIndex = -1;
                    _petId = -1;

                    _demoPet = DemoPetManager.Instance.GetDemoPet();
                    _demoPetTexture = Unique.UIEngine.UITools.InitWidget<UITexture>("TextureBg/TextureLoader", transform, true);

                    _register.onDrag(_demoPetTexture.gameObject, _OnDragDemoPet);
                    _register.onClick(_demoPetTexture.gameObject, _OnClickDemoPet);

                    DemoRoomUtility.OnResetRoom += _HandleOnResetRoom;
                }

                public void Dispose()
                {
                    DemoRoomUtility.OnResetRoom -= _HandleOnResetRoom;
                    _demoPet = null;
                    _demoPetTexture = null;
                }

                #endregion

                #region public interface

                public void OnShow(int petId)
                {
                    // Passes the current index (-1 when nothing is held) and keeps whatever index
                    // the demo pet returns.
                    _fittingRoomIndex = _demoPet.OnShow(_fittingRoomIndex, petId);
                    _SetDemoPetTexture();
                    // The id overload leaves _singlePetInfo as it is, and the reset handler checks
                    // _singlePetInfo before _petId.
                    _petId = petId;
                }

                public void OnShow(SinglePetInfo singlePetInfo)
                {
                    _fittingRoomIndex = _demoPet.OnShow(_fittingRoomIndex, singlePetInfo);
                    _SetDemoPetTexture();
                    _singlePetInfo = singlePetInfo;
                }

                public void OnRefresh(int petId)
                {
                    // Refresh reuses the held room index instead of acquiring a new one, so OnShow
                    // must have run first.
                    _demoPet.OnRefresh(_fittingRoomIndex, petId);
                    _SetDemoPetTexture();
                    _petId = petId;
                }

                public void OnRefresh(SinglePetInfo singlePetInfo)
                {
                    _demoPet.OnRefresh(_fittingRoomIndex, singlePetInfo);
                    _SetDemoPetTexture();
                    _singlePetInfo = singlePetInfo;
                }


                public void OnHide()
                {
                    _demoPet.OnHide(_fittingRoomIndex);
                    _petId = -1;
					_fittingRoomIndex = -1;
                    _singlePetInfo = null;
                    
                    // The texture is null after Dispose, so only the other fields are reset in
                    // that case.
                    if (_demoPetTexture != null)
                    {
                        _demoPetTexture.mainTexture = null;
                    }
                }

                private void _HandleOnResetRoom(int demoRoomIndex, int demoRoomTemplateId)
                {
                    // Reacts only to resets of the room this display holds; the -1 check keeps a
                    // hidden display from matching a reset reported for room -1.
                    if (demoRoomIndex == _fittingRoomIndex && _fittingRoomIndex != -1)
                    {
                        if (_singlePetInfo != null)
                        {
                            OnRefresh(_singlePetInfo);
                        }
                        else if (_petId > 0)
                        {
                            OnRefresh(_petId);
                        }

                    }
                }
                #endregion

                #region button event

                private void _OnDragDemoPet(GameObject go, Vector2 delta)
                {
                    _demoPet.OnDrag(delta);
                }

                private void _OnClickDemoPet(GameObject go)
                {

                }
                #endregion

                #region private

                private void _SetDemoPetTexture()
                {
                    if (_demoPetTexture != null)
                    {
                        // Every display points at the same shared target texture from
                        // DemoRoomUtility.
                        _demoPetTexture.mainTexture = DemoRoomUtility.TargetTexture;
                    }
                }

                #endregion
            }
        }
    }
}
