/*
 * Exposes to Lua a stack of demo rooms kept in the base class. OpenRoom pushes a room and shows
 * it. CloseRoom removes one; if that room was on top, it reshows the room below and raises
 * OnResetRoom. RefreshRoom changes the template of an existing room. Only the top entry drives
 * DemoRoom's camera. The positive codes returned to callers are how rooms are found later.
 */
using System;
using UnityEngine;
using Unique;
using Metadata;
using Lua;

namespace Client.Character
{
    [Lua.Wrappable]
    class DemoRoomUtility : DemoRoomUtilityBase
    {
        public DemoRoomUtility()
            : base()
        {
        }

        /// <summary>
        /// Handlers receive the code and template id of the room that became top after the previous
        /// top room was closed.
        /// </summary>
        public static event Action<int, int> OnResetRoom
        {
            add
            {
                _onResetRoom += value;
            }
            remove
            {
                _onResetRoom -= value;
            }
        }

        /// <summary>
        /// A positive roomIndex is removed first, and the room under it is not reshown, so passing
        /// a previous code replaces that room. Zero or less just opens a new room. Returns the new
        /// room's code.
        /// </summary>
        public static int OpenRoom(int roomIndex, int roomTemplateId, ref Vector3 position, ref Vector3 eularAngles)
        {
            if (roomIndex > 0)
            {
                _removeRoom(roomIndex);
            }
            
            int roomCode = _addRoom(roomTemplateId, ref position, ref eularAngles);

            return roomCode;
        }

        public static void CloseRoom(int roomIndex)
        {
            // Codes of zero or below are never issued, because codes start at 1.
            if (roomIndex <= 0)
            {
                return;
            }

            //这个数量是指记录中的房间数(一开始的公共房间是不记录的)
            int oldCount = _demoRoomContentList.Count;

            // A non-null result means the closed room was on top and at least one recorded room
            // remains under it.
            DemoRoomContent content = _removeRoom(roomIndex);
            if (content != null)
            {
                _reOpenNewTopRoom(content.RoomIndex, content.RoomTemplateId);
            }

            int newCount = _demoRoomContentList.Count;
            // Example: with one recorded room, closing it drops the count from 1 to 0, so the
            // camera is switched off and its texture freed.
            if (oldCount > 0 && newCount == 0)
            {
                //执行到这里说明现在显示的是公共的房间，那么需要将私有房间给释放掉
                DemoRoom.DisableRoom();
            }
        }

        /// <summary>
        /// 刷新房间举动位置
        /// </summary>
        public static void RefreshRoom(int roomIndex, int roomTemplateId, ref Vector3 position, ref Vector3 eularAngles)
        {
            bool itemFound = false;
            // The loop does not stop at the first match, so every entry with this code gets the
            // new template.
            for (int i = 0; i < _demoRoomContentList.Count; ++i)
            {
                if (_demoRoomContentList[i].RoomIndex == roomIndex)
                {
                    //统一为同一个房间
                    _demoRoomContentList[i].RoomTemplateId = roomTemplateId;

                    // The flag only controls the error message below; an unknown code still
                    // reaches the top-room check.
                    itemFound = true;
                }
            }

            if (!itemFound)
            {
                Console.Error.WriteLine("[DemoRoomUtility::RefreshRoom] can not find the demo room index: " + roomIndex);
            }
            

            // Only the top room moves the camera. Other rooms keep the new template until they
            // become top again.
            if (_IsTopRoom(roomIndex))
            {
                DemoRoom.SetRoom(roomTemplateId, ref position, ref eularAngles);
            }
        }

        public static RenderTexture TargetTexture
        {
            get
            {
                return DemoRoom.TargetTexture;
            }
        }

        public static Camera TargetCamera
        {
            get
            {
                return DemoRoom.TargetCamera;
            }
        }
    }
}
