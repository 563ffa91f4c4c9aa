/*
 * Routes energy-bar UI work for four career types to a matching controller held by
 * UIControllerManager, so callers can load, hide, destroy or bind a player per career. Every
 * method goes through GetController, which is the single mapping from career to controller.
 * LoadUIAll, DestroyController and HideAll repeat one call for each of the four careers. SetPlayer
 * builds a bit mask from the player's career and uses it to decide which controllers are shown and
 * given the player.
 */
using Unique;
using Unique.UIEngine;
using Unique.Web;
using Client.Character;

namespace Client.UI.Controller
{
    public static class UIEnergyController
    {
        public static void LoadUIAll(WebNodePreloader preloader, bool visible)
        {
            // Each returned web node is queued on the preloader; the requested visibility is
            // applied only when that node's creation callback runs.
            preloader.Add(LoadUI(CareerType.Emberblade, visible));
            preloader.Add(LoadUI(CareerType.Invoker, visible));
            preloader.Add(LoadUI(CareerType.Kitsune, visible));
            preloader.Add(LoadUI(CareerType.ArtBoy, visible));
        }

        public static IWebNode LoadUI(CareerType type, bool visible)
        {
            // For a career with no mapping, GetController returns null, so controller is null
            // here.
            var controller = GetController(type) as UIControllerBase;
            // The visible flag is captured by the delegate and applied after the UI is created,
            // not at call time.
            return controller.LoadUI(delegate
            {
                controller.Visible = visible;
            });
        }

        public static void DestroyController()
        {
            UIControllerManager.Instance.DestroyController(GetController(CareerType.Emberblade) as UIControllerBase);
            UIControllerManager.Instance.DestroyController(GetController(CareerType.Invoker) as UIControllerBase);
            UIControllerManager.Instance.DestroyController(GetController(CareerType.Kitsune) as UIControllerBase);
            UIControllerManager.Instance.DestroyController(GetController(CareerType.ArtBoy) as UIControllerBase);
        }

        public static IUIEnergyController GetController(CareerType type)
        {
            // Four careers map to four controller types; any other career value falls through to
            // null.
            switch (type)
            {
                case CareerType.Emberblade:
                    return UIControllerManager.Instance.GetController<UIEnergy_EmberBladeController>();
                case CareerType.Invoker:
                    return UIControllerManager.Instance.GetController<UIEnergy_EngineerController>();
                case CareerType.Kitsune:
                    return UIControllerManager.Instance.GetController<UIEnergy_KitsuneController>();
                case CareerType.ArtBoy:
                    return UIControllerManager.Instance.GetController<UIEnergy_DollController>();
            }

            return null;
        }

        public static void SetPlayer(Player player)
        {
            // 15 sets the low four bits, and clearing the player's career bits leaves a mask of
            // careers to hide; for example, a career value of 2 gives 15 & ~2 = 13.
            int old = 15;
            old &= ~(int)player.GetPlayerInfo().Career;

            _SetPlayerHelper(player, CareerType.ArtBoy, old);

            _SetPlayerHelper(player, CareerType.Emberblade, old);

            _SetPlayerHelper(player, CareerType.Invoker, old);

            _SetPlayerHelper(player, CareerType.Kitsune, old);
        }

        public static void HideAll()
        {
            GetController(CareerType.Emberblade).Visible = false;
            GetController(CareerType.Invoker).Visible = false;
            GetController(CareerType.Kitsune).Visible = false;
            GetController(CareerType.ArtBoy).Visible = false;
        }

        static void _SetPlayerHelper(Player player, CareerType type, int mask)
        {
            // A career is shown when none of its bits lie in the mask: against mask 13, value 2
            // gives 0 and is shown, while value 1 gives 1 and is hidden.
            bool isVisble = ((int)type & mask) == 0;

            var controller = UIEnergyController.GetController(type);
            controller.Visible = isVisble;
            if (isVisble)
            {
                // Only shown controllers are given the player.
                controller.SetPlayer(player);
            }
        }
    }
}
