/*
 * Describes a monster spawn point: a name, an activation rate, a first-showup flag and a list of
 * MonsterActivateRate entries. GetDisplayInfo returns the loaded name.
 */
namespace Metadata
{
    using System.Collections.Generic;
    using Unique.IO;

    public sealed class MonsterBirthPointTemplate : DisplayInfoTemplate, ILoadable
    {
        public string name;
        public float activateRate;
        public bool firstShowup;
        public List<MonsterActivateRate> monsterList;

        public override string GetDisplayInfo()
        {
            return this.name;
        }

        public override void Load(IOctetsReader reader)
        {
            this.name = reader.ReadString();
            this.activateRate = reader.ReadSingle();
            this.firstShowup = reader.ReadBoolean();
            int count = reader.ReadInt32();
            // The list is reused on reload. It is created with the counted capacity if missing,
            // otherwise cleared, so no entries from an earlier load remain.
            if (this.monsterList == null)
            {
                this.monsterList = new List<MonsterActivateRate>(count);
            }
            else
            {
                this.monsterList.Clear();
            }
            for (int i = 0; i < count; i++)
            {
                // A null placeholder is added first so index i exists. Entries whose flag is false
                // stay null in the list.
                this.monsterList.Add(null);
                if (reader.ReadBoolean())
                {
                    this.monsterList[i] = (MonsterActivateRate)MetaFactory.Create(10408);
                    this.monsterList[i].Load(reader);
                }
            }
            this.text = reader.ReadString();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10410;
        }
    }
}
