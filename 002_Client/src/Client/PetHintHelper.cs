/*
 * Builds the pet icon's hint value by OR-ing integer hint codes from three sources: equipment
 * pieces, pet equipment, and a spell or pet-progress flag. ShowTotalEquipHint combines the piece
 * code and the equipment code. ShowTotalIconHint then adds the value 1 when there is a new spell,
 * or when any pet can be summoned, leveled, graded, starred or constellation-upgraded. Both
 * methods return early when a code already equals 7, skipping the remaining checks.
 */
using Client.UI.Window;
using Metadata;

namespace Client
{
    [Lua.Wrappable]
    public class PetHintHelper
    {
        // 图标 & 大红点 提醒
        public static int ShowTotalIconHint()
        {
            var equipResult = ShowTotalEquipHint();
            // A result of 7 is returned unchanged. Otherwise the flag 1 is OR-ed in when a hint
            // applies, so an equipment result of 4 becomes 5.
            const int equipUpAndNew = 7;
            const int ifShowSpellHint = 1;
            // 已返回全提示结果，直接返回
            if (equipResult == equipUpAndNew)
            {
                return equipResult;
            }
            // 判断技能提示
            if (ShowSpellHint())
            {
                return equipResult | ifShowSpellHint;
            }
            // 判断幻宠提示，全部提示返回
            var hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            var config = MetadataManager.Instance.GetTemplateTable<PetTemplate>();
            var count = config.Count;
            // Pet ids 0 up to the pet template count minus one are probed, and ids with no pet
            // info are skipped. The first pet that meets any progress hint ends the scan.
            for (int index = 0; index < count; index++)
            {
                SinglePetInfo singlePetInfo = hostPetsInfo.GetSinglePetInfo(index);
                if (null != singlePetInfo)
                {
                    if (ShowCanSummonHint(singlePetInfo))
                    {
                        return equipResult | ifShowSpellHint;
                    }
                    if (ShowUpLevelHint(singlePetInfo))
                    {
                        return equipResult | ifShowSpellHint;
                    }
                    if (ShowUpGradationHint(singlePetInfo))
                    {
                        return equipResult | ifShowSpellHint;
                    }
                    if (ShowUpStarHint(singlePetInfo))
                    {
                        return equipResult | ifShowSpellHint;
                    }
                    // The constellation check takes no pet argument, yet it is evaluated again for
                    // each pet found.
                    if (ShowUpConstellationHint())
                    {
                        return equipResult | ifShowSpellHint;
                    }
                }
            }
            return equipResult;
        }

        public static int ShowTotalEquipHint()
        {
            var pieceResult = _ShowEquipPieceHint();
            const int pieceUpAndNew = 7;
            // 已返回全提示结果，直接返回
            if (pieceResult == pieceUpAndNew)
            {
                return pieceResult;
            }
            // 继续判断装备提示
            var equipResult = _ShowEquipHint();
            // The two codes are combined bitwise, so bits set by the piece code and bits set by
            // the equipment code both survive.
            return pieceResult | equipResult;
        }

        public static int _ShowEquipPieceHint()
        {
            // NewAndCompose and New both map to the New style, and Compose maps to Exclamation.
            // Any other attention type leaves None.
            PetHintStyle petHintStyle = PetHintStyle.None;
            UIPetFromLuaTools.PieceBagAttentionType pieceBagAttentionType = UIPetFromLuaTools.GetPetEquipPiecesAttention();
            
            if (pieceBagAttentionType == UIPetFromLuaTools.PieceBagAttentionType.NewAndCompose)
            {
                petHintStyle = PetHintStyle.New;
            }
            else if (pieceBagAttentionType == UIPetFromLuaTools.PieceBagAttentionType.Compose)
            {
                petHintStyle = PetHintStyle.Exclamation;
            }
            else if (UIPetFromLuaTools.PieceBagAttentionType.New == pieceBagAttentionType)
            {
                petHintStyle = PetHintStyle.New;
            }

            return (int)petHintStyle;
        }

        public static int _ShowEquipHint()
        {
            const int arrowUpWithNew = 7;
            const int arrowUpWithNoNew = 4;
            const int arrowNewWithNoUp = 3;
            const int arrowNone = 0;
            // The bag is collected once here, and the same list feeds both the arrow check and the
            // new-item check.
            var equipItemsInBag = PetEquipHelper.GetPetEquipItemInBag();
            bool isEquipUp = PetEquipHelper.IsPetEquipArrowUp(equipItemsInBag);
            bool isNewInBag = PetEquipHelper.HasPlayerBagPetEquipNew(equipItemsInBag);
            // 有箭头 & 有New
            if (isEquipUp)
            {
                if (isNewInBag)
                {
                    return arrowUpWithNew;
                }
            }
            // 有箭头 & 没New
            if (isEquipUp)
            {
                return arrowUpWithNoNew;
            }
            // 没箭头 & 有New
            if (isNewInBag)
            {
                return arrowNewWithNoUp;
            }
            // 两者都没
            return arrowNone;
        }

        // 添加 幻宠装备 入口 - 仅用于和幻宠装备图标显示，而仅不是隶属和幻宠需求
        public static bool ShowEquipArrowHint()
        {
            // This entry point and ShowEquipNewHint each collect the bag again on every call.
            var equipItemsInBag = PetEquipHelper.GetPetEquipItemInBag();
            return PetEquipHelper.IsPetEquipArrowUp(equipItemsInBag);
        }
        // 添加 幻宠装备 入口 - 仅用于和幻宠装备图标显示，而仅不是隶属和幻宠需求
        public static bool ShowEquipNewHint()
        {
            var equipItemsInBag = PetEquipHelper.GetPetEquipItemInBag();
            return PetEquipHelper.HasPlayerBagPetEquipNew(equipItemsInBag);
        }

        public static bool ShowSpellHint()
        {
            return PlayerPetsInfoTools.HasNewSpell();
        }

        public static bool ShowCanSummonHint(SinglePetInfo singlePetInfo)
        {
            // The summon hint needs both CanSummon and a quality at or above
            // PetCfg.PetQualityHint.
            if (singlePetInfo.CanSummon && singlePetInfo.quality >= PetCfg.PetQualityHint)
            {
                return true;
            }
            return false;
        }

        public static bool ShowUpLevelHint(SinglePetInfo singlePetInfo)
        {
            return PetUpLevelHelper.ShowUpLevelHint(singlePetInfo);
        }

        public static bool ShowUpStarHint(SinglePetInfo singlePetInfo)
        {
            return PetUpStarHelper.ShowUpStarHint(singlePetInfo);
        }

        public static bool ShowUpGradationHint(SinglePetInfo singlePetInfo)
        {
            return PetUpGradationHelper.ShowUpGradationHint(singlePetInfo);
        }

        public static bool ShowUpConstellationHint()
        {
            return PetConstellationHelper.ShowUpConstellationHint();
        }
    }
}
