/*
 * Static conversions between the two career enums, and between a head index and a gender-and-look
 * pair. Head indices interleave gender: index = look * 2 + gender offset, so an even index maps to
 * the raw gender value 1 and an odd index to 2.
 */
using LanraRel.Bean;

namespace Client.UI.Window
{
    public class UIRoleTools
    {
        public static bool enableDoll;

        public static CareerIndex GetCareerIndexByType(CareerType careerType)
        {
            // Any career type without a case here maps to CareerIndex.INVALID.
            CareerIndex careerIndex = CareerIndex.INVALID;
            switch (careerType)
            {
                case CareerType.ChangeMao:
                {
                    careerIndex = CareerIndex.ChangMao;
                }
                break;
                case CareerType.GaoJian:
                {
                    careerIndex = CareerIndex.GaoJian;
                }
                break;
                case CareerType.QiTian:
                {
                    careerIndex = CareerIndex.QiTian;
                }
                break;
                case CareerType.XiYou:
                {
                    careerIndex = CareerIndex.XiYou;
                }
                break;
            }

            return careerIndex;
        }

        public static CareerType GetCareerTypeByIndex(CareerIndex careerIndex)
        {
            // Any career index without a case here maps to CareerType.INVALID.
            CareerType careerType = CareerType.INVALID;
            switch (careerIndex)
            {
                case CareerIndex.ChangMao:
                {
                    careerType = CareerType.ChangeMao;
                }
                break;
                case CareerIndex.GaoJian:
                {
                    careerType = CareerType.GaoJian;
                }
                break;
                case CareerIndex.QiTian:
                {
                    careerType = CareerType.QiTian;
                }
                break;
                case CareerIndex.XiYou:
                {
                    careerType = CareerType.XiYou;
                }
                break;
            }
            return careerType;
        }

        public static GenderType GetGenderTypeByHeadIndex(int HeadIndex)
        {
            // For example, head 5 gives 1 + 5 % 2 = 2. C# remainder keeps the sign, so head -1
            // gives raw value 0.
            return (GenderType)(1 + HeadIndex % 2);
        }

        public static int GetLookByHeadIndex(int HeadIndex)
        {
            // Integer division truncates, so heads 4 and 5 both give look 2.
            return HeadIndex / 2;
        }

        public static int GetHeadIndexByGenderTypeAndLook(GenderType genderType, int look)
        {
            if (genderType == GenderType.Invalid)
            {
                Console.Error.WriteLine("invalid genderType");
                return -1;
            }

            // Any gender that is neither Invalid nor Male gets offset 1.
            int genderOffset = genderType == GenderType.Male ? 0 : 1;

            // For example, look 2 with a non-Male gender gives 2 * 2 + 1 = 5, and
            // GetLookByHeadIndex(5) gives 2 again.
            return look * 2 + genderOffset;
        }
    }

}
