/*
 * A list of skill ids, read as a count followed by that many 32-bit ints, with a linear membership
 * test over it.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class SkillInheritBlacklistConfig : Config, ILoadable
    {
        /// <summary>
        /// Null until Load runs; each Load replaces it with a fresh array.
        /// </summary>
        public int[] skills = null;

//hook: EXTEND MEMBER VARIABLE DEFINE

        public SkillInheritBlacklistConfig()
        {
        }

//hook: EXTEND CONSTRUCTOR

        private static int[] _empty_blacklist = new int[0];
//hook: EXTEND MEMBER FUNCTION

        public bool IsSkillInBlacklist(int skillID)
        {
            // Scans linearly and returns true on the first equal id, or false when no id matches
            // or the array is empty.
            var list = skills;
            foreach (int i in list)
            {
                if (skillID == i) return true;
            }
            return false;
        }

        public override void Load(IOctetsReader reader)
        {
            this.skills = new int[reader.ReadInt32()];
            for (int i = 0; i < this.skills.Length; ++i)
            {
                this.skills[i] = reader.ReadInt32();
            }
//hook: EXTEND LOAD POST
        }

        public override ushort GetMetadataType()
        {
            return 10640;
        }
//hook: UNREACHABLE METHODS
    }
}
