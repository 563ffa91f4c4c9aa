/*
 * Expression node that combines two operands, lhs and rhs, with an EventResultOp. Each operand is
 * an int paired with a flag named ConditionOrResult. Load reads id, then each operand with its
 * flag, then the 16-bit op.
 */
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class ResultExpress : ILoadable, IMetadata
    {
        public int id;

        public int lhs;

        public bool ConditionOrResult_lhs;

        public int rhs;

        public bool ConditionOrResult_rhs;

        public EventResultOp op;


        public ResultExpress()
        {
        }


        public void Load(Unique.IO.IOctetsReader reader)
        {
            id = reader.ReadInt32();
            lhs = reader.ReadInt32();
            ConditionOrResult_lhs = reader.ReadBoolean();
            rhs = reader.ReadInt32();
            ConditionOrResult_rhs = reader.ReadBoolean();
            op = (EventResultOp)reader.ReadUInt16();
        }

        public ushort GetMetadataType()
        {
            return 10596;
        }
    }
}
