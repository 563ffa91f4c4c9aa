/*
 * Holds the get-pet share button. Initialisation looks for a child named getpetshareTrans anywhere
 * under the window and, if one is found, routes its clicks to _OnClickButton, which forwards to
 * RalvilorLuaBridge. The show, hide and dispose hooks do nothing.
 */
using Client.UI.Controller;
using UnityEngine;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIGetPetShareWindow : UIWindow<UIGetPetShareWindow,UIGetPetShareController>
    {
        public UIGetPetShareWindow()
        {}

        protected override void _InitialiseImpl()
        {
            Transform getpetshareTrans = transform.DeepFindEx("getpetshareTrans");
             if (null != getpetshareTrans)
            {
                _RegisterButtonClick(getpetshareTrans.gameObject, _OnClickButton);
            }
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
        private  void _OnClickButton(GameObject go)
        {
            RalvilorLuaBridge.OnFacebookShareGetPet();
        }

    }
}
