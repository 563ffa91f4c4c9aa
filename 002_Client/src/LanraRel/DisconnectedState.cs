/*
 * Disconnected state, keeping NetStateBase's empty lifecycle hooks unchanged.
 */
using Client;
using Client.UI;
using Unique;
using UnityEngine;

namespace LanraRel
{
    public class DisconnectedState : NetStateBase
    {
        public DisconnectedState()
        {
        }

    }
}
