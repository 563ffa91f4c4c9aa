/*
 * Keeps a most-recently-used list of server ids in user config, with one key for each slot from 0
 * to 9 and -1 marking an empty slot. SaveServerId moves the given id to slot 0 and shifts the
 * slots in front of its old position down by one. A new id pushes every slot down and drops the
 * value in slot 9. LoadServerIds returns the filled slots in slot order.
 */
using System.Collections.Generic;
using Unique;
using UnityEngine;

namespace Client
{
    public static class GameServerLoader
    {
        public const int ServerMin = 0;
        public const int ServerMax = 10;
        public static List<int> LoadServerIds()
        {
            List<int> ids = new List<int>(ServerMax);
            for (int i = 0; i < ServerMax; i++)
            {
                int id = LoadServerId(i);
                // Empty slots are skipped, so the result can hold fewer than ten ids.
                if (id != -1)
                {
                    ids.Add(id);
                }
            }

            return ids;
        }

        public static int LoadServerId(int keyIndex)
        {
            if (keyIndex >= ServerMin && keyIndex < ServerMax)
            {
                string key = UserConfig.UserConfigs.GetServerId(keyIndex);
                return UserConfig.GameUserConfigManager.Instance.LoadValue(key, -1);
            }

            return -1;
        }

        public static bool SaveServerId(int value)
        {
            // Zero and negative ids are refused and nothing is written.
            if (value <= 0)
            {
                return false;
            }

            // 计算索引值
            int index = -1;
            for (int i = 0; i < ServerMax; i++)
            {
                int id = LoadServerId(i);
                if (id == value)
                {
                    index = i;
                    break;
                }
            }

            // 最后索引值
            int endIndex = -1;
            if (index == -1)
            {
                // An id not yet stored shifts the whole list, so the old value in slot 9 is
                // overwritten and lost.
                endIndex = ServerMax - 1;
            }
            else
            {
                if (index == 0)
                {
                    // 已经在最前面了, 直接返回
                    return true;
                }
                else
                {
                    endIndex = index;
                }
            }

            // 前插法
            for (int i = endIndex; i > 0; i--)
            {
                // Walks down from endIndex so each slot is read before it is overwritten; for an
                // id found in slot 3, slot 3 takes slot 2, slot 2 takes slot 1, slot 1 takes slot
                // 0, and later slots stay as they were.
                int innerValue = LoadServerId(i - 1);
                _SaveServerId(i, innerValue);
            }

            // The saved id takes the freed front slot last, after the shift.
            _SaveServerId(0, value);
            return true;
        }

        static bool _SaveServerId(int keyIndex, int serverId)
        {
            // An index outside 0 to 9 writes nothing and returns false.
            if (keyIndex >= ServerMin && keyIndex < ServerMax)
            {
                string key = UserConfig.UserConfigs.GetServerId(keyIndex);
                UserConfig.GameUserConfigManager.Instance.SaveValue(key, serverId);
                return true;
            }
            return false;
        }
    }
}
