/*
 * Shows one NPC template as a preview model inside a demo room. OnShow swaps in the template,
 * loads its model and opens the room, returning the room id that OnHide later closes. OnHide
 * clears the template, so the next OnShow always takes the reload path.
 */
using Unique;

using UnityEngine;

using Metadata;
using Lua;


namespace Client.Character
{
    [global::Lua.Wrappable]
    public class DemoNPC : NPC
    {
        /// <summary>
        /// Holds the room template id passed to the last OnShow, or -1 when nothing is shown.
        /// </summary>
        int _fittingRoomId;

        public DemoNPC()
        {
            _fittingRoomId = -1;
        }

        public int OnShow(int roomIndex, int templateID, int fittingRoomTemplateID)
        {
            // If the shown NPC is the same one, just use the original one.
            if (TemplateData != null && TemplateData.id == templateID)
                return roomIndex;

            // TemplateData must be assigned before LoadModel, because LoadModel reads the model
            // and weapon data from it; the setter also rebuilds the character data.
            NPCTemplate npc = MetadataManager.Instance.GetTemplate<NPCTemplate>(templateID);
            TemplateData = npc;
            LoadModel();
            ModelVisible = true;

            return _OnShow(roomIndex, npc, fittingRoomTemplateID);
        }

        public void OnHide(int roomIndex)
        {
            _fittingRoomId = -1;
            // Setting null through the setter rebuilds character data without template values, and
            // makes the next OnShow reload even for the same template id.
            TemplateData = null;
            ModelVisible = false;
            SetPosition(Vector3.zero);
            SetEulerAngles(Vector3.zero);

            DemoRoomUtility.CloseRoom(roomIndex);
        }

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
        }

        private int _OnShow(int roomIndex, NPCTemplate template, int fittingRoomTemplateID)
        {
            _fittingRoomId = fittingRoomTemplateID;

            Vector3 pos = Vector3.zero;
            Vector3 rot = Vector3.zero;
            int roomID = DemoRoomUtility.OpenRoom(roomIndex, _fittingRoomId, ref pos, ref rot);

            SetPosition(pos);
            SetEulerAngles(rot);

            return roomID;
        }

        /// <summary>
        /// Overrides the base collision handling with only a layer sync for the preview model.
        /// </summary>
        protected override void _TickHitWithOthers()
        {
            SyncLayerToPhysicsLayer();
        }
    }
}
