/*
 * Decides whether the host player's pet can be decomposed and how many common pet pieces that
 * would yield. Every public method looks the pet up by id in the host player's pet info.
 * CanDecompose checks its rules in a fixed order, and the first rule that fails decides the
 * returned reason. GetMoneyGenPiece multiplies the pet's piece total by a per-quality rate read
 * from PetDecomposeConfig.
 */
using System;
using Client.Stock;
using Metadata;

namespace Client
{
    [Lua.Wrappable]
    public class PetDecomposeHelper
    {
        public static DecomposeCondition CanDecompose(int petId)
        {
            var singlePetInfo = _getSinglePetInfo(petId);
            return CanDecompose(singlePetInfo);
        }

        /// <summary>
        /// An unowned pet passes only when it holds at least one piece. An owned pet must still be
        /// just born and must not be the host's follow pet. A pet that clears every applicable
        /// check falls through to Can.
        /// </summary>
        public static DecomposeCondition CanDecompose(SinglePetInfo singlePetInfo)
        {
            if (!singlePetInfo.Owned)
            {
                if (singlePetInfo.PiecesNum <= 0)
                {
                    return DecomposeCondition.PetNotOwnedAndWithoutPiece;
                }
            }
            else
            {
                // owned pet
                // 判断是否就出生
                bool isJustBorn = _IsPetJustBorn(singlePetInfo);
                if (!isJustBorn)
                {
                    return DecomposeCondition.PetIsNotJustBorn;
                }

                // 再判断是否是玩家跟随的幻宠
                HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
                // The follow-pet check runs only after the just-born check passes. So a grown pet
                // that is also the follow pet reports PetIsNotJustBorn, not IsFollowPet.
                bool isFollowPet = hostPetsInfo.IsFollowPet(singlePetInfo.PetId);
                if (isFollowPet)
                {
                    return DecomposeCondition.IsFollowPet;
                }
            }

            return DecomposeCondition.Can;
        }
        /// <summary>
        /// Owned pets count their born pieces plus the pieces they hold; unowned pets count only
        /// held pieces. The product with the rate is truncated toward zero. For example, 3 born
        /// plus 2 held at rate 1.5 gives 7.5, which is cut to 7.
        /// </summary>
        public static Money GetMoneyGenPiece(int petId)
        {
            int nowPieceNum = 0;
            var singlePetInfo = _getSinglePetInfo(petId);
            int bornPieceNum = singlePetInfo.Owned ? singlePetInfo.BornPiecesNum : 0;
            int curPieceNum = singlePetInfo.PiecesNum;
            nowPieceNum = bornPieceNum + curPieceNum;
            int nowPropValue = (int)(nowPieceNum * GetDecomposePetPiece2GenPieceRate(petId));
            return new Money(MoneyType.CommonPetPiece, nowPropValue);
        }

        public static float GetDecomposePetPiece2GenPieceRate(int petId)
        {
            var singlePetInfo = _getSinglePetInfo(petId);
            int petQuality = singlePetInfo.quality;
            var petDecomposeConfig = MetadataManager.Instance.GetConfig<PetDecomposeConfig>(false);
            // Quality is 1-based, so quality 1 reads entry 0. Quality of 0 or below, or past the
            // end of the list, logs an error and returns 0, which makes GetMoneyGenPiece yield
            // zero pieces.
            if (petDecomposeConfig.quality.Count > petQuality - 1 && petQuality > 0)
            {
                return petDecomposeConfig.quality[petQuality - 1];
            }
            Console.Error.WriteLine("没有找到幻宠分解品质系数配置 -- petId:[{0}] petQuality:[{1}]", petId.ToString(), petQuality.ToString());
            return 0.0f;
        }

        #region pirvate
        /// <summary>
        /// Unowned pets, and pets with no detail data, are never treated as just born.
        /// </summary>
        private static bool _IsPetJustBorn(SinglePetInfo singlePetInfo)
        {
            return singlePetInfo.Owned && singlePetInfo.Detail != null && singlePetInfo.Detail.IsJustBorn();
        }

        private static int _getPetPieceNum(int petId)
        {
            var singlePetInfo = _getSinglePetInfo(petId);
            if (singlePetInfo == null)
            {
                Console.Error.WriteLine("_getPetPieceNum singlePetInfo == null --petId:" + petId.ToString());
                return 0;
            }

            return singlePetInfo.PiecesNum;
        }

        private static PetDetail _getPetDetail(int petId)
        {
            var singlePetInfo = _getSinglePetInfo(petId);
            if (singlePetInfo == null)
            {
                Console.Error.WriteLine("_getShrimpIds singlePetInfo == null" + " --petId:[{0}]", petId.ToString());
                return null;
            }

            return singlePetInfo.Detail;
        }

        /// <summary>
        /// Resolves the pet through the host player's Pets, cast to HostPlayerPetsInfo. Every
        /// public method in this class reaches its pet data through this lookup.
        /// </summary>
        private static SinglePetInfo _getSinglePetInfo(int petId)
        {
            HostPlayerPetsInfo petsInfo = PlayerInfoManager.Instance.GetHostPlayerInfo().Pets as HostPlayerPetsInfo;
            return petsInfo.GetSinglePetInfo(petId);
        }

        #endregion

    }
}
