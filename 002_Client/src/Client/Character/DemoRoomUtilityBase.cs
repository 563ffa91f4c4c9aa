/*
 * Holds the shared static state for the demo room stack: a list ordered oldest to newest, a
 * counter that issues room codes, and the reset callback. _addRoom issues the next code, appends
 * an entry and shows its template. _removeRoom deletes an entry by code and reports the entry
 * below only when the deleted one was last. _reOpenNewTopRoom reapplies that entry's camera and
 * notifies listeners. Dispose clears all three, so codes restart at 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Metadata;
using Lua;

namespace Client.Character
{
    /// <summary>
    /// Pairs a room code with its template id, one entry per open room.
    /// </summary>
    class DemoRoomContent
    {
        public int RoomIndex;
        public int RoomTemplateId;
        public DemoRoomContent(int roomIndex, int roomTemplateId)
        {
            RoomIndex = roomIndex;
            RoomTemplateId = roomTemplateId;
        }
    }

    class DemoRoomUtilityBase
    {
        protected static Action<int, int> _onResetRoom;

        protected static List<DemoRoomContent> _demoRoomContentList;
        /// <summary>
        /// Holds the last issued room code. It is incremented before use, so the first code is 1,
        /// and codes are not reused until Dispose.
        /// </summary>
        protected static int _index;
        static DemoRoomUtilityBase()
        {
            _demoRoomContentList = new List<DemoRoomContent>();
        }

        public static void Dispose()
        {
            _index = 0;
            _demoRoomContentList.Clear();
            _onResetRoom = null;
        }


        protected static int _addRoom(int roomTemplateId, ref Vector3 position, ref Vector3 eularAngles)
        {
            ++_index;
            DemoRoomContent content = new DemoRoomContent(_index, roomTemplateId);
            _demoRoomContentList.Add(content);

            // The new room always becomes the top room, so the camera switches to it immediately.
            DemoRoom.SetRoom(roomTemplateId, ref position, ref eularAngles);
            
            return _index;
        }

        protected static DemoRoomContent _removeRoom(int roomIndex)
        {
            if (roomIndex <= 0)
            {
                Console.Error.WriteLine("Wrong roomIndex: " + roomIndex);
                return null;
            }

            if (_demoRoomContentList.Count <= 0)
            {
                Console.Error.WriteLine("Close the room, whereas the list is empty.");
                return null;
            }

            DemoRoomContent newTopContent = null;
            //最上层的公用房间不纳入系统管理
            int oldCount = _demoRoomContentList.Count;

            // Example: for entries with codes [1,2,3], removing 3 gives removeIndex 2, equal to
            // removePoint, so a copy of entry 2 is returned. Removing 2 gives removeIndex 1; the
            // entry is deleted and null is returned.
            int removeIndex = _getRoomPoint(roomIndex);
            int removePoint = oldCount - 1;
            int newTopPoint = removePoint - 1;
            // Requires at least two entries, so removing the only entry returns null. An unknown
            // code gives removeIndex -1, which never equals removePoint, so the list is unchanged
            // and the result is null.
            if (newTopPoint >= 0 && removeIndex == removePoint)
            {
                //需要移除物体为系统中的最后一个节点，那么接下来就要显示最新的节点
                int topRoomIndex = _demoRoomContentList[newTopPoint].RoomIndex;
                int roomTemplateId = _demoRoomContentList[newTopPoint].RoomTemplateId;
                newTopContent = new DemoRoomContent(topRoomIndex, roomTemplateId);
            }
            
            if (removeIndex >= 0)
            {
                _demoRoomContentList.RemoveAt(removeIndex);
            }
            return newTopContent;
        }

        protected static void _reOpenNewTopRoom(int roomIndex, int roomTemplateId)
        {
            // Only the camera is reset; no transform is written here. Listeners receive the code
            // and template id.
            DemoRoom.ResetRoom(roomTemplateId);
            if (_onResetRoom != null)
            {
                _onResetRoom(roomIndex, roomTemplateId);
            }
        }

        /// <summary>
        /// Scans from the end, so the newest entry with the code wins. Returns -1 for an empty list
        /// or when no entry matches.
        /// </summary>
        protected static int _getRoomPoint(int roomIndex)
        {
            int point = -1;

            int demoRoomContentListCount = _demoRoomContentList.Count;
            if (demoRoomContentListCount > 0)
            {
                int lastIndex = demoRoomContentListCount - 1;
                for (int i = lastIndex; i >= 0; --i)
                {
                    if (_demoRoomContentList[i].RoomIndex == roomIndex)
                    {
                        point = i;
                        break;
                    }
                }
            }

            return point;
        }

        /// <summary>
        /// True only when the newest entry carries this code; an empty list gives false.
        /// </summary>
        protected static bool _IsTopRoom(int roomIndex)
        {
            int demoRoomContentListCount = _demoRoomContentList.Count;
            if (demoRoomContentListCount > 0)
            {
                int lastIndex = demoRoomContentListCount - 1;
                if (_demoRoomContentList[lastIndex].RoomIndex == roomIndex)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
