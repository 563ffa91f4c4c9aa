/*
 * Decides whether a pet is unlocked by reading its PetUnlockTemplate from MetadataManager and
 * testing each listed condition against the host player's level, VIP level or stage completion.
 * GetPetUnlock folds the conditions together in list order, sending each one through
 * _GetCondition, which picks a check helper by the condition's type string.
 * GetPetUnlockDescription reads one of three text fields from the same template.
 */
using Metadata;
using Client.UI.Controller;

namespace Client.UI.Window
{
    [Lua.Wrappable]
    public class UIPetsUnlockTools
    {
        public UIPetsUnlockTools()
        {
        }

        public static bool GetPetUnlock(int petIndex)
        {
            PetUnlockTemplate template = MetadataManager.Instance.GetTemplate<PetUnlockTemplate>(petIndex);

            bool opened = true;

            // Conditions combine strictly left to right with no precedence: [A and, B or, C and]
            // gives (A || B) && C. The first condition only resets the start value. An empty list
            // leaves opened true, so the pet counts as unlocked. Because && and || short-circuit,
            // a check is skipped once an and meets false or an or meets true.
            for (int i = 0; i < template.petUnlockConditions.Count; i++)
            {
                var cond = template.petUnlockConditions[i];

                if (cond.and)
                {
                    //与
                    if (i == 0)
                    {
                        opened = true;
                    }
                    opened = opened && _GetCondition(cond);
                }
                else
                {
                    //或
                    if (i == 0)
                    {
                        opened = false;
                    }
                    opened = opened || _GetCondition(cond);
                }
            }

            return opened;
        }

        public static string GetPetUnlockDescription(int petIndex, int descIndex = 1)
        {
            PetUnlockTemplate template = MetadataManager.Instance.GetTemplate<PetUnlockTemplate>(petIndex);

            switch (descIndex)
            {
                case 1:
                    return template.description1;
                case 2:
                    return template.description2;
                case 3:
                    return template.description3;
            }

            // Any descIndex other than 1, 2 or 3 gives an empty string rather than an error.
            return string.Empty;
        }

        //是否达成条件
        private static bool _GetCondition(PetUnlockTemplate.PetUnlockCondition condition)
        {
            string conditionType = condition.condition;

            if (conditionType == "player_level")
            //角色等级
            {
                return _GetPetUnlockByLevel(condition.param1);
            }
            else if (conditionType == "player_vip")
            //VIP等级
            {
                return _GetPetUnlockByVip(condition.param1);
            }
            else if (conditionType == "stage")
            //通关关卡
            {
                return _GetPetUnlockByStage(condition.param1, condition.param2);
            }

            // An unrecognised or differently cased type string counts as not met, which fails an
            // and step but lets an or step rely on earlier results.
            return false;
        }

        private static bool _GetPetUnlockByLevel(int level)
        {
            HostPlayerInfo hostPlayer = PlayerInfoManager.Instance.GetHostPlayerInfo();

            // Uses >=, so a player exactly at the required level meets the condition.
            return hostPlayer.Level >= level;
        }

        private static bool _GetPetUnlockByVip(int vipLevel)
        {
            HostPlayerInfo hostPlayer = PlayerInfoManager.Instance.GetHostPlayerInfo();

            return hostPlayer.VipLevel >= vipLevel;
        }

        private static bool _GetPetUnlockByStage(int stageId, int difficulty)
        {
            return GameStageUtility.IsCompleted(stageId, difficulty);
        }
    }
}
