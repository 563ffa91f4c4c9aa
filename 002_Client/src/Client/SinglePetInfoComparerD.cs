/*
 * Orders SinglePetInfo entries with owned pets first. When both pets are owned and have Detail, it
 * compares host position ascending, then star, career value and combat power, each descending.
 * Otherwise only the career value is compared, descending. Pet id ascending breaks any tie that
 * remains.
 */
using System.Collections.Generic;

namespace Client
{
    public class SinglePetInfoComparerD : IComparer<SinglePetInfo>
    {
        public int Compare(SinglePetInfo lhs, SinglePetInfo rhs)
        {
            var compareResult = 0;
            //第一优先级：上阵
            compareResult = rhs.Owned.CompareTo(lhs.Owned);
            if (compareResult != 0)
            {
                return compareResult;
            }

            //宠物上阵 且 宠物有等级
            if (lhs.Owned && lhs.Detail != null && rhs.Owned && rhs.Detail != null)
            {
                // Here both pets are owned and have Detail; lower position values come first, and
                // host info is read fresh on every comparison.
                var petInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
                var lhsPosition = petInfo.GetPetPositionById(lhs.PetId);
                var rhsPosition = petInfo.GetPetPositionById(rhs.PetId);
                compareResult = lhsPosition.CompareTo(rhsPosition);
                if (compareResult != 0)
                {
                    return compareResult;
                }
                //星级
                compareResult = rhs.Detail.star.CompareTo(lhs.Detail.star);
                // A 5-star pet sorts before a 3-star pet that has the same position.
                if (compareResult != 0)
                {
                    return compareResult;
                }
                // 职业类型-新增 防御，辅助 ，DPS 上阵后显示在前
                compareResult = rhs.Template.pet_career.CompareTo(lhs.Template.pet_career);
                if (compareResult != 0)
                {
                    return compareResult;
                }

                //战力
                compareResult = rhs.Detail.CombatPower.CompareTo(lhs.Detail.CombatPower);
                if (compareResult != 0)
                {
                    return compareResult;
                }
            }
            else
            {
                // 职业类型-新增 防御，辅助 ，DPS 上阵后显示在前
                compareResult = rhs.Template.pet_career.CompareTo(lhs.Template.pet_career);
                // This career-only order applies when both pets are unowned or either one lacks
                // Detail, since differing Owned values already returned above.
                if (compareResult != 0)
                {
                    return compareResult;
                }
            }
            //排序唯一确定性
            compareResult = lhs.PetId.CompareTo(rhs.PetId);
            // Equal pet ids return 0, so two entries for the same pet compare as equal.
            if (compareResult != 0)
            {
                return compareResult;
            }

            return compareResult;
        }
    }
}
