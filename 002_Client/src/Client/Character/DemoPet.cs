/*
 * Drives a pet preview model in a demo room. Each OnShow or OnRefresh caches a pet info by pet id,
 * then the private helpers set it on the pet, load the model and scale, and open or refresh the
 * room that places it. Tick sets IsModelDone once the loaded model matches the cached info's model
 * path. OnHide hides the pet, clears its info and closes the room.
 */
using Unique;

using UnityEngine;

using Metadata;
using Lua;


namespace Client.Character
{
    /// <summary>
    /// 宠物展示模型逻辑
    /// </summary>
    [global::Lua.Wrappable]
    public class DemoPet : Pet
    {
        /// <summary>
        /// Reset to false whenever a show or refresh starts, and set to true only by Tick.
        /// </summary>
        private bool _isModelDone = false;

        /// <summary>
        /// Cached info for the shown pet; OnHide does not clear it, so showing the same pet id
        /// again reuses it.
        /// </summary>
        private SinglePetInfo _tempSinglePetInfo;

        public DemoPet()
        {

        }
        #region 接口函数
        /// <summary>
        /// 显示宠物模型
        /// </summary>
        /// <param name="roomIndex">宠物所处roomID</param>
        /// <param name="petId">宠物的id</param>
        public int OnShow(int roomIndex, int petId)
        {
            // A new info is built only when the pet id changes; repeated calls with the same id
            // reuse the cached one.
            if (_tempSinglePetInfo == null || _tempSinglePetInfo.PetId != petId)
                _tempSinglePetInfo = new SinglePetInfo(petId);

            return _OnShow(roomIndex, _tempSinglePetInfo);
        }

        /// <summary>
        /// 刷新宠物显示
        /// </summary>
        /// <param name="roomIndex">宠物所处roomID</param>
        /// <param name="petId">宠物的id</param>
        public void OnRefresh(int roomIndex, int petId)
        {
            if (_tempSinglePetInfo == null || _tempSinglePetInfo.PetId != petId)
                _tempSinglePetInfo = new SinglePetInfo(petId);

            _OnRefresh(roomIndex, _tempSinglePetInfo);
        }

        /// <summary>
        /// 显示宠物模型
        /// </summary>
        /// <param name="roomIndex">宠物所处roomID</param>
        /// <param name="singlePetInfo">宠物的info</param>
        public int OnShow(int roomIndex, SinglePetInfo singlePetInfo)
        {
            // When the id matches the cache, the passed info is not used and the earlier clone
            // stays in place, so changed fields on a same-id info are not picked up.
            if (_tempSinglePetInfo == null || _tempSinglePetInfo.PetId != singlePetInfo.PetId)
                _tempSinglePetInfo = singlePetInfo.DeepClone();

            return _OnShow(roomIndex, _tempSinglePetInfo);
        }

        /// <summary>
        /// 刷新宠物显示
        /// </summary>
        /// <param name="roomIndex">宠物所处roomID</param>
        /// <param name="singlePetInfo">宠物的info</param>
        public void OnRefresh(int roomIndex, SinglePetInfo singlePetInfo)
        {
            if (_tempSinglePetInfo == null || _tempSinglePetInfo.PetId != singlePetInfo.PetId)
                _tempSinglePetInfo = singlePetInfo.DeepClone();
            
            _OnRefresh(roomIndex, _tempSinglePetInfo);
        }
        
        /// <summary>
        /// 隐藏宠物
        /// </summary>
        public void OnHide(int roomIndex)
        {
            // Room indices of zero or below make the whole call do nothing, so the pet stays
            // visible and no room is closed.
            if (roomIndex <= 0)
                return;

            ModelVisible = false;
            SetPetInfo(null, null, null);
            SetPosition(Vector3.zero);
            SetEulerAngles(Vector3.zero);

            //用来清除宠物所在房间
            DemoRoomUtility.CloseRoom(roomIndex);
        }

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);

            if (!_isModelDone)
            {
                Unique.Model model = GetModel();
                // Comparing ResourceInstanceKey with the cached model path stops an earlier model
                // that finishes loading from marking the current one done.
                if (model != null && model.IsLoaded && !model.IsLoading && _tempSinglePetInfo != null && model.ResourceInstanceKey == _tempSinglePetInfo.resourceTemplate.model_path)
                {
                    _isModelDone = true;
                }
            }
        }
        
        public void OnDrag(Vector2 delta)
        {
            Vector3 angle = GetEulerAngles();
            // Horizontal drag turns the yaw by 0.56 degrees per unit: a delta.x of 10 lowers y by
            // 5.6 degrees.
            angle = new Vector3(angle.x, angle.y - delta.x * 0.56f, angle.z);
            SetEulerAngles(angle);
        }

        #endregion
        #region 内部函数

        private int _OnShow(int roomIndex, SinglePetInfo singlePetInfo)
        {
            _isModelDone = false;

            // The room template comes from the pet's resource data, while roomIndex picks the room
            // slot; the index OpenRoom returns is what the caller gets back.
            int templateID = singlePetInfo.resourceTemplate.demoroom_id;
            SetPetInfo(singlePetInfo, null, null);
            _LoadModel(singlePetInfo);
            // Only the show path resets the state machine; refresh keeps the current state.
            ResetFSM();
            ModelVisible = true;

            Vector3 pos = Vector3.zero;
            Vector3 rot = Vector3.zero;
            roomIndex = DemoRoomUtility.OpenRoom(roomIndex, templateID, ref pos, ref rot);
            SetPosition(pos);
            SetEulerAngles(rot);
            return roomIndex;
        }

        private void _OnRefresh(int roomIndex, SinglePetInfo singlePetInfo)
        {
            _isModelDone = false;

            SetPetInfo(singlePetInfo, null, null);
            _LoadModel(singlePetInfo);
            ModelVisible = true;

            Vector3 pos = Vector3.zero;
            Vector3 rot = Vector3.zero;
            int templateID = singlePetInfo.resourceTemplate.demoroom_id;
            // Refresh keeps the existing room index instead of opening a room, and returns
            // nothing.
            DemoRoomUtility.RefreshRoom(roomIndex, templateID, ref pos, ref rot);
            SetPosition(pos);
            SetEulerAngles(rot);
        }

        private void _LoadModel(SinglePetInfo singlePetInfo)
        {
            // Without a resource template no model is loaded and the scale is left unchanged.
            if (singlePetInfo != null && singlePetInfo.resourceTemplate != null)
            {
                LoadModel(singlePetInfo.resourceTemplate.model_path);
                float scale = singlePetInfo.resourceTemplate.scale;
                SetScale(scale, Space.Self);
            }
        }

        #endregion

        #region 属性
        public bool IsModelDone { get { return _isModelDone; } private set { _isModelDone = value; } }

        #endregion
    }
}
