/*
 * Adds client-side events to the shared event registry. The static constructor creates the
 * CastSkill key. The instance constructor names event ids 0x80 to 0x82 in group 1 of the base name
 * table. It also gives each client object type an array of masks: system stage-unit events, client
 * editable events and actions. The nested ClientEditableEvents masks are built by union from the
 * base stage-unit masks, and the runtime runs that class's static constructor on first access,
 * before the instance constructor reads them.
 */
namespace Client.StageUnits
{
    using Unique;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Unique.AIEngine;

    public class ClientEventType : EventType
    {
        /// <summary>
        /// Group 1, type 130: the same id the instance constructor names
        /// EditableEvents.CastSkillEvent.
        /// </summary>
        public static readonly EventKey CastSkill;

        public ClientEventType()
        {
            // Instance is assigned before any table is filled.
            Instance = this;
            ClientActionType.ForEventTypes(EventType._eventTypes[2]);
            Dictionary<int, string> dictionary = EventType._eventTypes[1];
            // These ids equal the DoorEvent, GadgetStateChangedEvent and CastSkillEvent constants
            // below; the indexer overwrites any name already stored under the same id.
            dictionary[0x80] = "EditableEvents.DoorEvent";
            dictionary[0x81] = "EditableEvents.GadgetStateChangedEvent";
            dictionary[130] = "EditableEvents.CastSkillEvent";
            // Each array holds, in order, the system mask, the client editable mask and the action
            // mask for one type; 0x42 is ClientObjectType.Monster, 0x44 Gadget, 0x41 Player and
            // 0x45 HostPlayer.
            EventType._objectTypeToEvents.Add(0x42, new BigBit[] { EventType.SystemEvents.stageUnitEvents, ClientEditableEvents.MonsterEvents, ClientActionType.MonsterActions });
            EventType._objectTypeToEvents.Add(0x44, new BigBit[] { EventType.SystemEvents.stageUnitEvents, ClientEditableEvents.GadgetEvents, ClientActionType.GadgetActions });
            EventType._objectTypeToEvents.Add(11, new BigBit[] { EventType.SystemEvents.stageUnitEvents, ClientEditableEvents.PalletUnitEvents, ClientActionType.PalletUnitActions });
            // Types 9 and 0x11 reuse the array already stored for 0x42, so they get the Monster
            // masks as that same array object; these lines must stay after the 0x42 entry is
            // added.
            EventType._objectTypeToEvents.Add(9, EventType._objectTypeToEvents.GetEx<int, BigBit[]>(0x42));
            EventType._objectTypeToEvents.Add(0x11, EventType._objectTypeToEvents.GetEx<int, BigBit[]>(0x42));
            EventType._objectTypeToEvents.Add(0x41, new BigBit[] { EventType.SystemEvents.stageUnitEvents, ClientEditableEvents.PlayerEvents, ClientActionType.playerActions });
            EventType._objectTypeToEvents.Add(0x45, new BigBit[] { EventType.SystemEvents.stageUnitEvents, ClientEditableEvents.HostPlayerEvents, ClientActionType.hostPlayerActions });
        }

        static ClientEventType()
        {
            CastSkill = new EventKey(1, 130);
        }

        public static string ToString(int group, int type)
        {
            return EventType.ToString(group, type);
        }

        /// <summary>
        /// Enumerates every group's id-to-name table in the base registry, including the names
        /// added by the constructor.
        /// </summary>
        public static Dictionary<int, Dictionary<int, string>>.Enumerator EventTypes =>
            EventType._eventTypes.GetEnumerator();

        public static class ClientEditableEvents
        {
            public const int DoorEvent = 0x80;
            public const int GadgetStateChangedEvent = 0x81;
            public const int CastSkillEvent = 130;
            public static readonly BigBit clientStageUnitEvents;
            public static readonly BigBit battleStageUnitEvents;
            public static readonly BigBit MonsterEvents;
            public static readonly BigBit PlayerEvents;
            public static readonly BigBit HostPlayerEvents;
            public static readonly BigBit PalletUnitEvents;
            public static readonly BigBit DoorEvents;
            public static readonly BigBit GadgetEvents;

            static ClientEditableEvents()
            {
                // Trace: clientStageUnitEvents is the base stage-unit mask plus 130; battle,
                // Monster, Player and PalletUnit copy it, and HostPlayer copies Player, so all of
                // these include CastSkillEvent.
                clientStageUnitEvents = new BigBit(new int[] { 130 }).UnionValue(EventType.EditableEvents.stageUnitEvents);
                battleStageUnitEvents = new BigBit().UnionValue(clientStageUnitEvents);
                MonsterEvents = new BigBit().UnionValue(battleStageUnitEvents);
                PlayerEvents = new BigBit().UnionValue(battleStageUnitEvents);
                HostPlayerEvents = new BigBit().UnionValue(PlayerEvents);
                PalletUnitEvents = new BigBit().UnionValue(battleStageUnitEvents);
                // Door and Gadget start from the base mask, not clientStageUnitEvents, so they get
                // 0x80 or 0x81 but not 130.
                DoorEvents = new BigBit(new int[] { 0x80 }).UnionValue(EventType.EditableEvents.stageUnitEvents);
                GadgetEvents = new BigBit(new int[] { 0x81 }).UnionValue(EventType.EditableEvents.stageUnitEvents);
            }
        }
    }
}
