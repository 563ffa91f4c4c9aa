/*
 * Orders pets for display by comparing, in turn, their position from the host's pet info
 * (ascending), ownership (owned first), and combat power (higher first, but only when both have a
 * detail). Next come summon readiness (summonable first), piece progress toward the next upgrade
 * (higher first), quality (higher first) and finally pet id (ascending). Each step returns at the
 * first difference, so later keys only break ties.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Client
{
	/// <summary>
	/// 单个宠物信息比较器
	/// </summary>
	public class SinglePetInfoComparerA : IComparer<SinglePetInfo>
	{
		#region IComparer implementation

        public int Compare (SinglePetInfo lhs, SinglePetInfo rhs)
		{
		    int compareResult = 0;

            HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
		    int pet1Pos = hostPetsInfo.GetPetPositionById(lhs.PetId);
		    int pet2Pos = hostPetsInfo.GetPetPositionById(rhs.PetId);
		    compareResult = pet1Pos.CompareTo(pet2Pos);
		    if (compareResult != 0)
		    {
				return compareResult;
		    }
            // 按照owned进行排序
            compareResult = rhs.Owned.CompareTo(lhs.Owned);
			if (compareResult != 0) 
			{
				return compareResult;
			}
            // 按照战斗力进行排序
            if (rhs.Detail != null && lhs.Detail != null)
            {
				compareResult = rhs.Detail.CombatPower.CompareTo (lhs.Detail.CombatPower);
				if (compareResult != 0) {
					return compareResult;
				}
            }
			// 能召唤排上面
			compareResult = rhs.CanSummon.CompareTo(lhs.CanSummon);
			if (compareResult != 0) 
			{
				return compareResult;
			}
            // leftRate holds rhs's progress, so comparing it with lhs's sorts higher progress
            // first; because the division is in float, 15 of 30 pieces gives 0.5 and ranks ahead
            // of 10 of 30 at about 0.33.
            float leftRate = rhs.PiecesNum / (float)rhs.UpgradePiecesNum;
            float rightRate = lhs.PiecesNum / (float)lhs.UpgradePiecesNum;
            // 按照进度排序
			compareResult = leftRate.CompareTo(rightRate);
			if (compareResult != 0) 
			{
				return compareResult;
			}
            // 按照品质
		    compareResult = rhs.quality.CompareTo(lhs.quality);
			if (compareResult != 0) 
			{
				return compareResult;
			}
            // 最后按照id(图鉴Id)
			compareResult = lhs.PetId.CompareTo(rhs.PetId);
			if (compareResult != 0) 
			{
				return compareResult;
			}
			return compareResult;
		}
		#endregion
	}
}
