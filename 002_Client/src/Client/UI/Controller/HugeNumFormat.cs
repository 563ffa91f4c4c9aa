/*
 * Turns a float into a display form. If its rounded-up magnitude is below a floor, it comes out as
 * a plain integer. Larger values come out as a short digit string, a decimal-point position and a
 * unit index. The constructor builds three parallel tables indexed by decimal exponent, taken from
 * the locale's metadata template when one loads and from built-in defaults when none does. Format
 * reads these tables to pick a divisor, a group power and a unit, and finishes through
 * GetUnitIndex.
 */
using UnityEngine;

namespace Client.UI.Controller
{
    /// <summary>
    /// 大数字格式化
    /// </summary>
    public class HugeNumFormat
    {
        #region Variables

        private int locale;

        private System.Text.StringBuilder _error;

        /// <summary>
        /// Values whose rounded-up magnitude is below this are returned by Format as plain
        /// integers.
        /// </summary>
        private readonly float FLOOR_LEVEL_NUM;

        /// <summary>
        /// Length of the three tables; Format clamps any larger exponent to MAX_DIGITS - 1, so
        /// bigger numbers all fall into the last entry.
        /// </summary>
        private readonly int MAX_DIGITS;

        /// <summary>
        /// Digits per unit group; Format aims to keep POW_DIVIS significant digits in calcNum.
        /// </summary>
        private readonly int POW_DIVIS;

        private readonly float POW_DIGIT;

        /// <summary>
        /// Per exponent, the divisor that brings a number into its group: 1 for exponents 0-3 and
        /// 1e4 for 4-7 in the default tables.
        /// </summary>
        private readonly float[] _divisors;

        /// <summary>
        /// Per exponent, the power of ten where its group starts (0, 4, 8, 12 by default); Format
        /// divides by 10 raised to this minus pointIndex.
        /// </summary>
        private readonly int[] _pow_map;

        /// <summary>
        /// Per exponent, the unit index reported through powIndex; the defaults run 12, 13, 14, 15,
        /// one per group.
        /// </summary>
        private readonly int[] _pow_Indexs;

        #endregion

        #region Ctor

        /// <summary>
        /// HugeNumFormat的构造函数
        /// </summary>
        /// <param name="locale">国际化参数</param>
        public HugeNumFormat(int locale)
        {
            //加载伤害数字模板,读取元数据
            var uihpTemplate = Metadata.MetadataManager.Instance.GetTemplate(
                typeof(Metadata.UIHPChangedNumberTemplate), locale) as Metadata.UIHPChangedNumberTemplate;

            //判断是否读取成功
            if (null == uihpTemplate)
            {
                MAX_DIGITS = 15;
                POW_DIVIS = 4;
                POW_DIGIT = Mathf.Pow(10, POW_DIVIS);
                _divisors = new float[MAX_DIGITS];
                _pow_map = new int[MAX_DIGITS];
                _pow_Indexs = new int[MAX_DIGITS];

                _pow_Indexs[0] = 12;
                _pow_map[0] = 0;
                _divisors[0] = 1;

                for (int i = 1; i < MAX_DIGITS; i++)
                {
                    // A new group starts at each multiple of POW_DIVIS (4, 8, 12). There the
                    // divisor is multiplied by 10^4, the base power grows by 4 and the unit index
                    // by 1; other exponents copy the previous entry.
                    if (i % POW_DIVIS == 0)
                    {
                        _pow_Indexs[i] = _pow_Indexs[i - 1] + 1;
                        _pow_map[i] = _pow_map[i - 1] + POW_DIVIS;
                        _divisors[i] = _divisors[i - 1] * POW_DIGIT;
                    }
                    else
                    {
                        _pow_Indexs[i] = _pow_Indexs[i - 1];
                        _pow_map[i] = _pow_map[i - 1];
                        _divisors[i] = _divisors[i - 1];
                    }
                }
            }
            else
            {
                //metadata代码
                MAX_DIGITS = uihpTemplate.maxDigit;
                POW_DIVIS = uihpTemplate.powDivis;

                _pow_Indexs = new int[MAX_DIGITS];
                _pow_map = new int[MAX_DIGITS];
                _divisors = new float[MAX_DIGITS];

                // Copies as many entries as powIndex holds, so powMap and divisors must be at
                // least that long and maxDigit at least that large, or indexing throws.
                for (int i = 0; i < uihpTemplate.powIndex.Length; i++)
                {
                    _pow_Indexs[i] = uihpTemplate.powIndex[i];
                    _pow_map[i] = uihpTemplate.powMap[i];
                    _divisors[i] = uihpTemplate.divisors[i];
                }
            }


            //底限大数变大数(int变float)
            FLOOR_LEVEL_NUM = UIHpChangedConstants.minValueOfHugeNum;

            _error = new System.Text.StringBuilder();
        }

        #endregion

        /// <summary>
        /// An exponent at or past the table end, or a null table, yields unit index 0.
        /// </summary>
        public int GetUnitIndex(int powIndex)
        {
            if (null == _pow_Indexs || powIndex >= _pow_Indexs.Length)
            {
                return 0;
            }

            return _pow_Indexs[powIndex];
        }

        /// <summary>
        /// The sign is dropped via Abs. Returns true only for infinity or NaN, with calcNum 0.
        /// Example with the default tables: 123456 has exponent 5 and divisor 1e4. The quotient
        /// 12.3456 gives pointIndex 2, and 123456 / 10^(4-2) = 1234.56 rounds to 1235. The unit is
        /// GetUnitIndex(5) = 13, which reads as 12.35 in unit 13.
        /// </summary>
        public bool Format(float hugeNum, out long calcNum, out int pointIndex, out int powIndex)
        {
            bool res = false;
            calcNum = 0;
            pointIndex = -1;
            powIndex = -1;  //powIndex值越大数字值越大

            if (float.IsInfinity(hugeNum)
                || float.IsNaN(hugeNum))
            {
                calcNum = 0;
                res = true;
            }
            else
            {
                try
                {
                    float num_min = FLOOR_LEVEL_NUM;
                    float num_ceil = Mathf.Ceil(Mathf.Abs(hugeNum));

                    //非大数，直接输出结果
                    if (num_ceil < num_min)
                    {
                        // Small values leave pointIndex and powIndex at -1.
                        calcNum = System.Convert.ToInt64(num_ceil);
                    }
                    //是大数，输出大数解析结果
                    else
                    {
                        //小数部分舍余
                        float num = num_ceil;
                        float tmpNum = num;

                        //确定powIndex
                        powIndex = (int)Mathf.Log10(tmpNum);
                        if (powIndex >= MAX_DIGITS)
                        {
                            powIndex = MAX_DIGITS - 1;
                        }

                        tmpNum = num / _divisors[powIndex];

                        //取pointIndex
                        pointIndex = (POW_DIVIS - 1) - (int)(Mathf.Log10(tmpNum));
                        // Subtracting the quotient's integer-digit count from POW_DIVIS - 1 keeps
                        // four significant digits; a negative result is clamped to 0.
                        if (pointIndex < 0)
                        {
                            pointIndex = 0;
                        }

                        //确定除表达式除数,在数量级处截出计算数
                        tmpNum = num / Mathf.Pow(10, (_pow_map[powIndex] - pointIndex));

                        /////////不要直接修改powIndex！！！
                        long v = System.Convert.ToInt64(tmpNum);

                        // 去掉末尾的0
                        while (pointIndex > 0)
                        {
                            // Trailing zeros after the point are dropped: 120000 gives 1200 with
                            // pointIndex 2, then 120, then 12 with pointIndex 0.
                            if (v % 10 != 0)
                            {
                                break;
                            }
                            v = v / 10;
                            --pointIndex;
                        }

                        calcNum = v;

                        // A whole result reports int.MaxValue, so 120000 ends as calcNum 12 with
                        // unit 13.
                        if (0 == pointIndex)
                        {
                            pointIndex = int.MaxValue;
                        }

                        // powIndex stays the raw exponent for the table lookups above and is only
                        // converted to a unit index here.
                        powIndex = GetUnitIndex(powIndex);
                    }
                }
                catch (System.OverflowException ex)
                {
                    // After a conversion failure the outputs keep what was set before the throw,
                    // and the method returns false.
                    Console.Warning.WriteLine(ex.ToString());
                }
                catch (System.Exception ex)
                {
                    Console.Warning.WriteLine(ex.ToString());
                }
            }

            return res;
        }


        public string GetError()
        {
            return _error.ToString();
        }
    }

}
