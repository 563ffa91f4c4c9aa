/*
 * Formats numbers for display. Large counts are shortened with localized thousand and ten-thousand
 * units, and equipment stat values are rendered as percentages, one-decimal values or integers
 * depending on the stat type. The Lua "Localization" table supplies both the unit strings and the
 * segment mode that picks the thresholds.
 */
using System;
using Lua;
using LuaInterface;

namespace Client.Stock
{
    public static class EquipStatTools
    {
        /// <summary>
        /// Thresholds for SegMode0: the thousand unit starts at 1,000 and the ten-thousand unit at
        /// 1,000,000.
        /// </summary>
        static readonly Int32 _seg0_1 = 1000;
        static readonly Int32 _seg0_2 = 1000000;

        /// <summary>
        /// Thresholds for SegMode1: the thousand unit starts at 10,000 and the ten-thousand unit at
        /// 100,000,000.
        /// </summary>
        static readonly Int32 _seg1_1 = 10000;
        static readonly Int32 _seg1_2 = 100000000;

        /// <summary>
        /// Values below min are printed unchanged. Otherwise the value is truncated, not rounded,
        /// to two decimals of min or max. In SegMode0, 12345 becomes 12.34 plus the thousand unit,
        /// and 2500000 becomes 2.5 plus the ten-thousand unit.
        /// </summary>
        public static String CommonValueToString(Int64 value)
        {
            var mode = _GetDigitalSegmentMode();

            Int32 min, max;

            if (mode == DigitalSegmentMode.SegMode0)
            {
                min = _seg0_1;
                max = _seg0_2;
            }
            else if (mode == DigitalSegmentMode.SegMode1)
            {
                min = _seg1_1;
                max = _seg1_2;
            }
            else
                return value.ToString();


            LuaFunction lf = LuaManager.Instance.GetLuaFunction("GenCoreData");
            LuaTable lt = (lf.CallFunc("Localization")).GetObject() as LuaTable;
            String thousandUnit = lt["thousand"] as String;
            String tenThousandUnit = lt["tenthousand"] as String;

            if (value < min)
                return value.ToString();
            else if (value < max)
            {
                double v1 = value / (min / 100.0f);
                v1 = Math.Floor(v1) / 100;
                return v1.ToString("0.##") + thousandUnit;
            }
            else
            {
                double v1 = value / (max / 100.0f);
                v1 = Math.Floor(v1) / 100;
                return v1.ToString("0.##") + tenThousandUnit;
            }
        }

        /// <summary>
        /// The eight probability, crit-reduce and lifesteal types are shown as percentages,
        /// HitProbabilityReduce with one decimal, and every other type as an integer.
        /// </summary>
        public static String GetStatValueString(Int32 type, Double value)
        {
            if (type == (Int32)EquipStatType.DodgeProbability ||
                type == (Int32)EquipStatType.AbsorptionProbability ||
                type == (Int32)EquipStatType.BlockedProbability ||
                type == (Int32)EquipStatType.CritProbability ||
                type == (Int32)EquipStatType.CritReduce ||
                type == (Int32)EquipStatType.CritDamageReduce ||
                type == (Int32)EquipStatType.CritDamagePercentReduce ||
                type == (Int32)EquipStatType.SuckBlood)
                return _StatValueToPercentString(value);
            else if (type == (Int32)EquipStatType.HitProbabilityReduce)
                return _StatValueToStringF1(value);
            else 
                return _StatValueToString(value);
        }

        /// <summary>
        /// Anything that rounds below 0.1, including negatives, is shown as "--". Values under 1
        /// keep one decimal, so 0.56 gives "0.6". Larger values round half away from zero to an
        /// integer, so 12.5 gives "13".
        /// </summary>
        private static String _StatValueToString(Double value)
        {
            var round_1 = (double)Math.Round((decimal)value, 1, MidpointRounding.AwayFromZero);
            if (round_1 < 0.1)
                return "--";
            else if (round_1 < 1)
                return round_1.ToString("0.#");

            return (Math.Round(value, MidpointRounding.AwayFromZero)).ToString("0");
        }

        private static String _StatValueToStringF1(Double value)
        {
            var round_1 = (double)Math.Round((decimal)value, 1, MidpointRounding.AwayFromZero);
            if (round_1 < 0.1)
                return "--";
            return (round_1).ToString("0.#");
        }

        /// <summary>
        /// Keeps only the decimals the value needs. 0.1234 gives "12.34%". 0.125 gives "12.5%"
        /// because its 2- and 3-place roundings differ, and 0.12 gives "12%".
        /// </summary>
        private static String _StatValueToPercentString(Double value)
        {
            //放大100倍
            var round_2 = (double)Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero);
            var round_3 = (double)Math.Round((decimal)value, 3, MidpointRounding.AwayFromZero);
            var round_4 = (double)Math.Round((decimal)value, 4, MidpointRounding.AwayFromZero);

            var percent = value * 100;

            if (Math.Abs(round_3 - round_4) > double.Epsilon)
                return percent.ToString("0.##") + "%";
            else if (Math.Abs(round_2 - round_3) > double.Epsilon)
                return percent.ToString("0.#") + "%";
            else
                return percent.ToString("0") + "%";
        }

        /// <summary>
        /// Truncates to two decimals, then prints 0, 1 or 2 decimal places depending on which
        /// roundings differ.
        /// </summary>
        private static String _StatValueToStringHelper(Double value)
        {
            value = Math.Floor(value * 100) / 100;

            var round_0 = Math.Round(value, MidpointRounding.AwayFromZero);
            var round_1 = (double)Math.Round((decimal)value, 1, MidpointRounding.AwayFromZero);
            var round_2 = (double)Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero);

            if (Math.Abs(round_1 - round_2) > double.Epsilon)
                return value.ToString("0.##");
            else if (Math.Abs(round_0 - round_1) > double.Epsilon)
                return value.ToString("0.#");
            else
                return value.ToString("0");
        }

        /// <summary>
        /// The value "old" selects SegMode1 (the 10,000 and 100,000,000 thresholds); any other
        /// value selects SegMode0.
        /// </summary>
        private static DigitalSegmentMode _GetDigitalSegmentMode()
        {
            LuaFunction lf = LuaManager.Instance.GetLuaFunction("GenCoreData");
            LuaTable lt = (lf.CallFunc("Localization")).GetObject() as LuaTable;
            Object segmentMode = lt["currentSegmentMode"];

            if (segmentMode.Equals("old"))
                return DigitalSegmentMode.SegMode1;
            else
                return DigitalSegmentMode.SegMode0;
        }
    }
}
