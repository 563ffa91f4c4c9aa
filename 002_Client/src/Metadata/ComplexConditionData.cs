/*
 * Loads a compound condition: a list of polymorphic ConditionDescriptor entries, a list of
 * ResultExpress entries and an expression string, in that order. Both lists are reused across
 * loads by clearing them, so calling Load again replaces earlier contents instead of appending to
 * them.
 */
using System.Collections.Generic;
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class ComplexConditionData : ILoadable, IMetadata
    {
        public List<ConditionDescriptor> conditions;
        public List<ResultExpress> resultExpresses;
        public string expression;

        public ComplexConditionData()
        {
            this.conditions = new List<ConditionDescriptor>();
            this.resultExpresses = new List<ResultExpress>();
            this.expression = string.Empty;
        }

        public void Load(IOctetsReader reader)
        {
            int conditionsCount = reader.ReadInt32();
            if (this.conditions == null)
            {
                this.conditions = new List<ConditionDescriptor>(conditionsCount);
            }
            else
            {
                this.conditions.Clear();
            }
            for (int i = 0; i < conditionsCount; i++)
            {
                // A null is appended first so that index i exists, and the slot is overwritten
                // only when its flag is set. This keeps list positions aligned with stream
                // positions even for absent entries.
                this.conditions.Add(null);
                if (reader.ReadBoolean())
                {
                    // Each condition, unlike each result entry, carries its own type code in the
                    // stream, read just before its payload, so MetaFactory.Create builds the
                    // matching concrete subclass.
                    this.conditions[i] = (ConditionDescriptor)MetaFactory.Create(reader.ReadUInt16());
                    this.conditions[i].Load(reader);
                }
            }
            int resultExpressesCount = reader.ReadInt32();
            if (this.resultExpresses == null)
            {
                this.resultExpresses = new List<ResultExpress>(resultExpressesCount);
            }
            else
            {
                this.resultExpresses.Clear();
            }
            for (int j = 0; j < resultExpressesCount; j++)
            {
                this.resultExpresses.Add(null);
                if (reader.ReadBoolean())
                {
                    this.resultExpresses[j] = (ResultExpress)MetaFactory.Create(10596);
                    this.resultExpresses[j].Load(reader);
                }
            }
            this.expression = reader.ReadString();
        }

        public ushort GetMetadataType()
        {
            return 10145;
        }
    }
}
