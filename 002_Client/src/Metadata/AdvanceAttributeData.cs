/*
 * Reads a set of combat attribute values from an octet stream in a fixed order: six
 * single-precision floats, then a length-prefixed array of attack section integers.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class AdvanceAttributeData : ILoadable, IMetadata
    {
        public float MagicPointMax;
        public float CriticalHitChance;
        public float CriticalHitDamage;
        public float AttackRestoreHealth;
        public float AttackRestoreMagic;
        public float AttackRestoreHealthRate;
        public int[] AttackSections;

        public void Load(IOctetsReader reader)
        {
            this.MagicPointMax = reader.ReadSingle();
            this.CriticalHitChance = reader.ReadSingle();
            this.CriticalHitDamage = reader.ReadSingle();
            this.AttackRestoreHealth = reader.ReadSingle();
            this.AttackRestoreMagic = reader.ReadSingle();
            this.AttackRestoreHealthRate = reader.ReadSingle();
            // The section count comes first as an Int32 and sizes the array. A count of 0 leaves
            // an empty array, and the loop then reads exactly that many Int32 values.
            this.AttackSections = new int[reader.ReadInt32()];
            for (int i = 0; i < this.AttackSections.Length; i++)
            {
                this.AttackSections[i] = reader.ReadInt32();
            }
        }

        public ushort GetMetadataType()
        {
            return 10015;
        }
    }
}
