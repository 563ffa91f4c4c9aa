/*
 * Converts between 1-based pet slot indices and team id, order within the team, and duty. There
 * are PetCfg.PetTeamPetNum slots per team, and the first slot of each team is the Master.
 */
namespace Client
{
    [Lua.Wrappable]
    public class PetTeamHelper
    {
        /// <summary>
        /// With PetTeamPetNum of 2, index 3 gives team 1 and order 0, and index 4 gives team 1 and
        /// order 1.
        /// </summary>
        public static int GetTeamIdByPetIndex(int petIndex)
        {
            return (petIndex - 1) / PetCfg.PetTeamPetNum;
        }

        public static int GetTeamPetOrderByPetIndex(int petIndex)
        {
            return (petIndex - 1) % PetCfg.PetTeamPetNum;
        }

        public static PetDutyEnum GetPetDutyByPetIndex(int petIndex)
        {
            PetDutyEnum petDutyEnum = PetDutyEnum.None;
            // Indices outside PetIndexBeginId through PetIndexEndId return None.
            if (petIndex >= PetCfg.PetIndexBeginId && petIndex <= PetCfg.PetIndexEndId)
            {
                if ((petIndex - 1) % PetCfg.PetTeamPetNum == 0)
                {
                    petDutyEnum = PetDutyEnum.Master;
                }
                else
                {
                    petDutyEnum = PetDutyEnum.Slave;
                }
            }
            return petDutyEnum;
        }

        /// <summary>
        /// The reverse mapping assumes two pets per team. Team 1 gives 3 for Master and 4 for
        /// Slave, and None gives teamId * 2.
        /// </summary>
        public static int GetPetIndexByTeamIdAndPetDuty(int teamId, PetDutyEnum petDutyEnum)
        {
            int dutyId = 0;
            if (petDutyEnum == PetDutyEnum.Master)
            {
                dutyId = 1;
            }
            else if (petDutyEnum == PetDutyEnum.Slave)
            {
                dutyId = 2;
            }
            return teamId * 2 + dutyId;
        }
    }
}
