/*
 * Keeps a Lua-readable table of training damage rows built from
 * TrainingStatistics.CasterDamageRecordDict. Refresh matches rows to records by position in
 * dictionary enumeration order, reusing existing LuaTrainingData objects and appending new ones,
 * and sorts when asked or when it appended. Start and Reset clear the rows after forwarding to
 * TrainingStatistics, and Stop only forwards; Lua reads rows through the indexer and Count.
 */
namespace Client
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    [Lua.Wrappable]
    public class LuaTrainingRecords
    {
        private Comparison<LuaTrainingData> _comparer;
        private List<LuaTrainingData> _dataList;

        public LuaTrainingRecords()
        {
            this._dataList = new List<LuaTrainingData>();
            this._comparer = new Comparison<LuaTrainingData>(this._Comparison);
        }

        /// <summary>
        /// Non-pets come before pets and compare equal to each other; pets order by DPS, lowest
        /// first. List.Sort is unstable, so the order among non-pets may change between sorts.
        /// </summary>
        private int _Comparison(LuaTrainingData left, LuaTrainingData right)
        {
            if (left.IsPet)
            {
                if (right.IsPet)
                {
                    return left.DPS.CompareTo(right.DPS);
                }
                return 1;
            }
            if (right.IsPet)
            {
                return -1;
            }
            return 0;
        }

        public void Refresh(bool needSort)
        {
            int rowIndex = 0;
            // Rows past the current record count keep their old values; only Reset and Start
            // shorten the list.
            foreach (TrainingDamageRecord record in TrainingStatistics.CasterDamageRecordDict.Values)
            {
                LuaTrainingData data;
                if (this._dataList.Count > rowIndex)
                {
                    data = this._dataList[rowIndex];
                }
                else
                {
                    needSort = true;
                    data = new LuaTrainingData();
                    this._dataList.Add(data);
                }
                // The caster ID is split at 10000: 20005 gives ID 5 with IsPet true, and 7 gives
                // ID 7 with IsPet false.
                data.ID = record.CasterID % 0x2710;
                data.IsPet = (record.CasterID / 0x2710) > 0;
                // A zero-length window would divide by about zero, so DPS then equals the total
                // damage.
                if (Mathf.Approximately(record.EndTime, record.StartTime))
                {
                    data.DPS = record.CastDamage;
                }
                else
                {
                    data.DPS = record.CastDamage / (record.EndTime - record.StartTime);
                }
                data.CastDamage = record.CastDamage;
                rowIndex++;
            }
            if (needSort)
            {
                this._Sort();
            }
        }

        public void Reset()
        {
            TrainingStatistics.Reset();
            this._dataList.Clear();
        }

        public void Start()
        {
            TrainingStatistics.Start();
            this._dataList.Clear();
        }

        public void Stop()
        {
            TrainingStatistics.Stop();
        }

        private void _Sort()
        {
            this._dataList.Sort(this._comparer);
        }

        public LuaTrainingData this[int i]
        {
            get
            {
                return this._dataList[i];
            }
        }

        public int Count
        {
            get
            {
                return this._dataList.Count;
            }
        }
    }

    [Lua.Wrappable]
    public class LuaTrainingData
    {
        public int ID;
        public bool IsPet;
        public float DPS;
        public float CastDamage;
    }
}
