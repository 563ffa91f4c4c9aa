/*
 * Deserializes two charge ids, line_first_charge and line_normal_charge, followed by the entry id,
 * and carries the Wrappable attribute from the Lua namespace.
 */
using UnityEngine;
using Unique.IO;
using Lua;

namespace Metadata
{
    [Wrappable]
    public sealed class LineChargeMapTemplate : Template
    {

        public int line_first_charge;
        public int line_normal_charge;

        public override void Load(IOctetsReader reader)
        {
            line_first_charge = reader.ReadInt32();
            line_normal_charge = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10362;
        }
    }
}
