/*
 * Adds the client object type ids 0x41 to 0x4a and their display names to the base _objectTypes
 * table the first time the class is used, and exposes lookups on that table.
 */
namespace Client.StageUnits
{
    using Lua;
    using System.Collections.Generic;
    using Unique.StageUnits;

    [Wrappable]
    public class ClientObjectType : ObjectType
    {
        public const int Player = 0x41;
        public const int Monster = 0x42;
        public const int NormalDoor = 0x43;
        public const int Gadget = 0x44;
        public const int HostPlayer = 0x45;
        public const int Pet = 70;
        public const int HealthGlobe = 0x47;
        public const int RareMonster = 0x48;
        public const int PlayerStatue = 0x49;
        public const int StatueMark = 0x4a;

        /// <summary>
        /// Add is used, so this static constructor throws if the base table already holds any of
        /// these ids.
        /// </summary>
        static ClientObjectType()
        {
            _objectTypes.Add(0x41, "Player");
            _objectTypes.Add(0x42, "Monster");
            _objectTypes.Add(0x43, "Normal Door");
            _objectTypes.Add(0x44, "Gadget");
            _objectTypes.Add(0x45, "Host Player");
            _objectTypes.Add(70, "Pet");
            _objectTypes.Add(0x47, "HealthGlobe");
            _objectTypes.Add(0x48, "RareMonster");
            _objectTypes.Add(0x49, "PlayerStatue");
            _objectTypes.Add(0x4a, "PlayerStatue");
        }

        public static string ToString(int type)
        {
            return ObjectType.ToString(type);
        }

        /// <summary>
        /// Returns the live table, not a copy, so callers see and can change the entries added
        /// above.
        /// </summary>
        public static Dictionary<int, string> ObjectTypes =>
            _objectTypes;
    }
}
