/*
 * Action descriptor naming a script path and a string argument for it. Load reads both strings
 * before the inherited layer; descType reports 17, and HasRef returns false because no stage
 * object is referenced.
 */
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class RunScriptDescriptor : ActionDescriptor, ILoadable
    {
        public string scriptPath;
        public string argument;

        public RunScriptDescriptor()
        {
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            scriptPath = reader.ReadString();
            argument = reader.ReadString();
            layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10604;
        }

        public override int descType
        {
            get
            {
                return 17;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}
