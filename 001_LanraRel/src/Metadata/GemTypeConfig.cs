/*
 * Reads an array of gem types, each with a localized name, a slot description, a slot mask and a
 * base gem id. The static helpers fetch the loaded config from MetadataManager and cache it in
 * _configInstance, then look up entries by array index or by slot mask. If the config is not
 * available, the cache stays null, the helpers return null or 0, and the next call tries the fetch
 * again.
 */
using System.IO;

// This source file is automatically generated, please do not modify.
namespace Metadata
{
    public sealed class GemTypeConfig : Config, ILoadable 
    {
        
        public sealed class GemType : IMetadata, ILoadable 
        {
            public LocaleText name;
            public LocaleText valid_slot_desc;
            public int slot_mask = 0;
            public int base_gem_id = 0;

            public void Load(Unique.IO.IOctetsReader reader)
            {
                name.text = reader.ReadString();
                valid_slot_desc.text = reader.ReadString();
                slot_mask = reader.ReadInt32();
                base_gem_id = reader.ReadInt32();
            }

            public ushort GetMetadataType() { return 10276; }
        }
        
        public GemType[] gemTypes;

        private static GemTypeConfig _configInstance;

        /// <summary>
        /// type is an array index, not a mask. Values out of range return null, and a slot whose
        /// presence flag was false also returns null.
        /// </summary>
        public static GemTypeConfig.GemType GetGemType(int type)
        {
            Load();

            if(_configInstance == null || _configInstance.gemTypes == null || _configInstance.gemTypes.Length <= type || type < 0)
                return null;

            return _configInstance.gemTypes[type];
        }

        /// <summary>
        /// Each static helper calls this first, so callers need no separate setup step.
        /// </summary>
        public static void Load()
        {
            if( _configInstance == null )
                _configInstance = MetadataManager.Instance.GetConfig<GemTypeConfig>(false);
        }

        /// <summary>
        /// 根据插槽掩码(如1, 2, 4, 8, 16, 32)获取宝石类型ID
        /// </summary>
        public static int GetBaseGemId(int slot_mask)
        {
            Load();

            if(_configInstance == null || _configInstance.gemTypes == null)
                return 0;

            // Returns the first match in array order, so when masks repeat the earliest entry
            // wins; with no match the result is 0.
            for(int i=0; i<_configInstance.gemTypes.Length; ++i)
            {
                // Skips any gemTypes element left null by its presence flag.
                if(_configInstance.gemTypes[i] != null && _configInstance.gemTypes[i].slot_mask == slot_mask)
                    return _configInstance.gemTypes[i].base_gem_id;
            }
            return 0;
        }

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            gemTypes = new GemType[reader.ReadInt32()];
            for (int gemTypesIndex=0 ; gemTypesIndex<gemTypes.Length ; ++gemTypesIndex)
            {
                if(reader.ReadBoolean())
                {
                    gemTypes[gemTypesIndex] = MetaFactory.Create(10276) as GemType;
                    gemTypes[gemTypesIndex].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType() { return 10275; }
    }
}
