/*
 * Host pet that reports no AI id (-1) during role selection or when no Game instance exists, and
 * otherwise reports the normal pet AI id.
 */
using UnityEngine;
using Unique.Skill;
using Metadata;

namespace Client.Character
{
    public class HostPet : Pet
    {
        public HostPet()
        {
        }

        public override int GetAiId()
        {
            if (null != Game.Instance && Game.Instance.GameFsm.CurrentStateType != GameFSM.FSMStateType.RoleSelect)
            {
                return base.GetAiId();
            }

            return -1;
        }
    }
}
