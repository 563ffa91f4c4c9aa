/*
 * Holds the event catalogue: display names for each group and type, and for each object type a
 * three-element BigBit array of supported events. The arrays are ordered SystemGroup,
 * DetailedActionGroup, ActionGroup, matching the EventGroup constants 0, 1 and 2, so EventSource
 * can index them by group. The tables are static but filled by the instance constructor. An
 * EventType must therefore be constructed before ToString or GetEvents is used, and each
 * construction replaces the tables.
 */
using System.Collections.Generic;

namespace Unique
{
    public class EventType
    {
        public const int Custom = 128;
        public EventType()
        {
            _eventTypes = new Dictionary<int, Dictionary<int, string>>();
            var normalEv = new Dictionary<int, string>();
            var detailedEv = new Dictionary<int, string>();
            var actionEv = new Dictionary<int, string>();
            _eventTypes[EventGroup.SystemGroup] = normalEv;
            _eventTypes[EventGroup.DetailedActionGroup] = detailedEv;
            _eventTypes[EventGroup.ActionGroup] = actionEv;

            normalEv[EventType.SystemEvents.DefaultEvent_Destroy] = "销毁";
            detailedEv[EventType.EditableEvents.StageUnitCreated] = "创建了";
            detailedEv[EventType.EditableEvents.StageUnitDestroy] = "销毁了";

            _objectTypeToEvents = new Dictionary<int, BigBit[]>();
            // Object types 1, 3 and 12 share the system-event set but use their own bitset objects
            // for the editable and action slots.
            _objectTypeToEvents.Add(1, new []
            {
                SystemEvents.stageUnitEvents, 
                EditableEvents.stageUnitEvents,
                ActionType.stageUnitActions
            });
             _objectTypeToEvents.Add(3, new []
            {
                SystemEvents.stageUnitEvents, 
                EditableEvents.areaUnitEvents,
                ActionType.AreaUnitActions
            });
              _objectTypeToEvents.Add(12, new []
            {
                SystemEvents.stageUnitEvents, 
                EditableEvents.waypointUnitEvents,
                ActionType.WaypointUnitActions
            });
        }

        public EventType Instance { get; protected set; }
        #region Initial
        /// <summary>
        /// 事件类型 <para/>
        /// 第一个索引为事件所属的组(如静态属性事件组，自身行为事件组)<para/>
        /// 第二个索引为该事件类型的ID<para/>
        /// 例如创建分身事件Create与销毁事件Destroy，属于事件组_eventTypes[EventGroup.DetailEvent][EventType.DetailEvents.StageUnitCreated]和_eventTypes[EventGroup.DetailEvent][EventType.DetailEvents.StageUnitDestroy]
        /// </summary>
        protected static Dictionary<int, Dictionary<int, string>> _eventTypes;
        public static readonly int EventTypeMax = BigBit.BitCount;

        #endregion

        /// <summary>
        /// 以对象类型为标准，进行事件属性的表示<para/>
        /// 如：1-> 表示SystemEvents.StageUnitEvents ，EditableEvents.StageUnitEvents，ActionType.StageUnitActions
        /// </summary>
        protected static Dictionary<int, BigBit[]> _objectTypeToEvents;

        protected static string ToString(int group, int type)
        {
            string result;
            Dictionary<int, string> table;

            // An unknown group or an unknown type returns a readable message instead of throwing;
            // for example, group 2 with an unlisted type reports the missing type.
            if (!_eventTypes.TryGetValue(group, out table))
            {
                result = string.Format("没有事件组_eventTypes[{0}][{1}]", group, type);
                return result;
            }
            if(!table.TryGetValue(type, out result))
            {
                result = string.Format("没有事件类型_eventTypes[{0}][{1}]", group, type);
            }
            return result;
        }

        /// <summary>
        /// 根据对象类型ObjectType获得对应的事件
        /// </summary>
        /// <param name="objectType">对象类型ObjectType 如ObjectType.StageUnit</param>
        /// <returns>自身事件Events[0], 自定义事件Events[1], 自身行为集Events[2]</returns>
        public static BigBit[] GetEvents(int objectType)
        {
            // The default _objectTypeToEvents[1] is read on every call, so key 1 must exist, or
            // the indexer throws even for known object types.
            return _objectTypeToEvents.GetEx(objectType, _objectTypeToEvents[1]);
        }

        /// <summary>
        /// EditableEvents.StageUnitEvents表示可编辑的StagUnit中可用的事件<para/>
        /// SystemEvents.StageUnitEvents表示系统自动生成的StagUnit中可用的事件
        /// </summary>
        #region type
        /// <summary>
        /// 自定义事件存在DetailedActionGroup事件组中
        /// </summary>
        public static class EditableEvents
        {
            public const int None = 0;
            public const int StageUnitCreated = 3;
            public const int StageUnitDestroy = 4;

            static EditableEvents()
            {
                // The stage-unit editable set has bits 3 and 4, the created and destroyed events.
                stageUnitEvents = new BigBit(
                    EditableEvents.StageUnitCreated,
                    EditableEvents.StageUnitDestroy);
                // The area and waypoint sets are each built from a new BigBit unioned with the
                // stage-unit set.
                areaUnitEvents = new BigBit().UnionValue(EditableEvents.stageUnitEvents);
                waypointUnitEvents = new BigBit().UnionValue(EditableEvents.stageUnitEvents);
            }

            public static readonly BigBit stageUnitEvents;
            public static readonly BigBit areaUnitEvents;
            public static readonly BigBit waypointUnitEvents;
        }

        /// <summary>
        /// 系统事件存在SystemGroup事件组中
        /// </summary>
        public static class SystemEvents
        {
            public const int DefaultEvent_Destroy = 0;
            static SystemEvents()
            {
                // Only DefaultEvent_Destroy, bit 0, is in the stage-unit system set; EventSource
                // also turns this bit on for every source.
                stageUnitEvents = new BigBit(DefaultEvent_Destroy);
            }
            public static readonly BigBit stageUnitEvents;
        }
        #endregion
    }

    public class EventGroup
    {
        public const int SystemGroup = 0;
        public const int DetailedActionGroup = 1;
        public const int ActionGroup = 2;
    }
}
