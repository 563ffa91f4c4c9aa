/*
 * Orders SinglePetInfo entries by the host player's pet position, highest first, then by quality
 * ascending, then by pet id ascending.
 */
using System.Collections.Generic;

namespace Client
{
    public class SinglePetInfoComparerB : IComparer<SinglePetInfo>
    {
        public int Compare(SinglePetInfo lhs, SinglePetInfo rhs)
        {
            var compareResult = 0;
            // Host pet info is fetched on every comparison, so the order follows the host's
            // current positions.
            var petInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            var lhsPosition = petInfo.GetPetPositionById(lhs.PetId);
            var rhsPosition = petInfo.GetPetPositionById(rhs.PetId);
            // The arguments are swapped to sort in descending order, so for positions 2 and 1 the
            // pet at position 2 comes first.
            compareResult = rhsPosition.CompareTo(lhsPosition);
            if (compareResult != 0)
            {
                return compareResult;
            }
            compareResult = lhs.quality.CompareTo(rhs.quality);
            if (compareResult != 0)
            {
                return compareResult;
            }
            compareResult = lhs.PetId.CompareTo(rhs.PetId);
            if (compareResult != 0)
            {
                return compareResult;
            }
            return compareResult;
        }
    }
}
