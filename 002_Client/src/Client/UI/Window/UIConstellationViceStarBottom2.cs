/*
 * Minimal bottom bar that only offers exchange: its click records the window's main star career
 * and vice star position in UIPetConstellationCS and turns on exchange mode in Lua, the same steps
 * the full bottom bar performs.
 */
using UnityEngine;
using Client.Stock;
using Unique;
using Unique.UIEngine;

using Metadata;

namespace Client.UI.Window
{
    public class UIConstellationViceStarBottom2
    {
        private Transform _transform;
        private UIPetConstellationViceStarWindow _window;

        public UIConstellationViceStarBottom2(Transform transform, UIPetConstellationViceStarWindow window)
        {
            _window = window;
            _transform = transform;

            UIEventRegister register = _window.Register;

            Transform buttonExchangeTransform = _transform.DeepFindEx("checkStarPosTimes");
            register.onClick(buttonExchangeTransform, "buttonExchange", _OnClickButtonExchange);
        }

        private void _OnClickButtonExchange(GameObject go)
        {
            // Both values are written before exchange mode is switched on.
            UIPetConstellationCS.ExchangeMainStarPetCareer = (int)_window.MainStarPetCareer;
            UIPetConstellationCS.ExchangeViceStarPosition = _window.ViceStarPosition;
            UIPetConstellationLua.SetExchangeMode(true);
        }
    }
}
