/*
 * Energy UI controller bound to a player, with toggled visibility.
 */
namespace Client.UI.Controller
{
    public interface IUIEnergyController
    {
        void SetPlayer(Character.Player player);
        bool Visible { get; set; }
    }
}
