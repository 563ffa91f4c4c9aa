/*
 * Loads a list of command texts: a count followed by that many strings, each stored in the text of
 * one LocaleText element of cmds.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    public sealed class AutoUsingGmCmdConfig : Config
    {
        public LocaleText[] cmds;

        public override void Load(IOctetsReader reader)
        {
            cmds = new LocaleText[reader.ReadInt32()];            
            for (int i = 0; i < cmds.Length; i ++)
            {
                cmds[i].text = reader.ReadString();                
            }
        }

        public override ushort GetMetadataType()
        {
            return 10065;
        }
    }
}
