/*
 * Maps ids to bag action strings. Load reads an array of WeaponAction structs. GetBagAction turns
 * that array into a static sorted table on first use, answers lookups from it and falls back to
 * "idle".
 */
using Unique;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
    public sealed class WeaponBagActionConfig : Config , ILoadable
    {
        public WeaponBagActionConfig()
        {

        }

        public WeaponAction[] weaponActions;

        public struct WeaponAction : IMetadata , ILoadable
        {
            public int id;
            public string bag_action;

            public void Load(IOctetsReader reader)
            {
                this.id = reader.ReadInt32();
                this.bag_action = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return 10777;
            }

        }






        /// <summary>
        /// Built once from the config and kept for later calls. It stays null while the config is
        /// unavailable, so each call tries to build it again.
        /// </summary>
        static SortedTable<int, string> _weaponActionTable;
        public static string GetBagAction(int id)
        {
            // Returned for any id that has no entry, and for every id while the config cannot be
            // loaded.
            string ret = "idle";
            if (_weaponActionTable == null)
            {
                WeaponBagActionConfig config = MetadataManager.Instance.GetConfig<WeaponBagActionConfig>(true);
                if (config != null)
                {
                    WeaponAction[] weaponActions = config.weaponActions;
                    _weaponActionTable = new SortedTable<int, string>(weaponActions.Length);
                    for (int i = 0; i < weaponActions.Length; i++)
                    {
                        WeaponAction action = weaponActions[i];
                        _weaponActionTable.Add(action.id, action.bag_action);
                    }
                }
            }

            if (_weaponActionTable != null && _weaponActionTable.ContainsKey(id))
            {
                ret = _weaponActionTable.GetEx(id);
            }
            return ret;
        }

			public override void Load(IOctetsReader reader) 
			{
							this.weaponActions = new WeaponAction[reader.ReadInt32()];
					for (int i = 0; i < this.weaponActions.Length; i++)
					{
							// WeaponAction is a struct, so Load must run on the array element
							// itself. Loading into a copied local would lose the values. No
							// presence flag is read, so every slot is filled.
							this.weaponActions[i].Load(reader);
					}
    		}

        public override ushort GetMetadataType()
        {
            return 10776;
        }

    }

}
