/*
 * Orders SinglePetInfo entries by the host's pet change index ascending. Ties go to summonable
 * pets first, then owned pets, then higher combat power when both have Detail, then the higher
 * piece ratio, and finally the lower pet id. Each step returns as soon as it finds a difference.
 */
using System.Collections.Generic;

namespace Client
{
    public class SinglePetInfoComparerC : IComparer<SinglePetInfo>
    {
        public int Compare(SinglePetInfo lhs, SinglePetInfo rhs)
        {
            var compareResult = 0;
            var petInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            var lhsIndex = petInfo.petChangeHelper.GetPetIndexById(lhs.PetId);
            var rhsIndex = petInfo.petChangeHelper.GetPetIndexById(rhs.PetId);
            compareResult = lhsIndex.CompareTo(rhsIndex);
            if (compareResult != 0)
            {
                return compareResult;
            }
            // bool sorts false before true, so swapping the arguments puts pets that can summon
            // first.
            compareResult = rhs.CanSummon.CompareTo(lhs.CanSummon);
            if (compareResult != 0)
            {
                return compareResult;
            }
            compareResult = rhs.Owned.CompareTo(lhs.Owned);
            if (compareResult != 0)
            {
                return compareResult;
            }

            // When either Detail is null, combat power is skipped and the piece ratio decides
            // next.
            if (rhs.Detail != null && lhs.Detail != null)
            {
                compareResult = rhs.Detail.CombatPower.CompareTo(lhs.Detail.CombatPower);
                if (compareResult != 0)
                {
                    return compareResult;
                }
            }

            // The float division gives a fraction, e.g. 30 of 60 pieces is 0.5 and ranks ahead of
            // 10 of 40 at 0.25; an UpgradePiecesNum of 0 yields Infinity, or NaN when PiecesNum is
            // also 0.
            var rhsPiecePercent = rhs.PiecesNum / (float)rhs.UpgradePiecesNum;
            var lhsPiecePercent = lhs.PiecesNum / (float)lhs.UpgradePiecesNum;
            compareResult = rhsPiecePercent.CompareTo(lhsPiecePercent);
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
