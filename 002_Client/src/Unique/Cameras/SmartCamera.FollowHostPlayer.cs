using Client;
using Client.StageUnits;

namespace Unique.Cameras
{
    public partial class SmartCamera
    {
        /// <summary>
        /// Follows the host player's character again, if there is a host player.
        /// </summary>
        public void FollowHostPlayer()
        {
            HostPlayerUnit hostPlayer = GameStageUnitManager.Instance.HostPlayer;
            if (hostPlayer != null)
                FollowTarget = hostPlayer.player;
        }
    }
}
