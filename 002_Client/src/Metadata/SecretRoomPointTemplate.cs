/*
 * Template tying a stage and a difficulty to a list of unit ids, plus a static lookup over every
 * loaded template of this kind. The table is fetched from MetadataManager on first use and kept in
 * a static field, and Init forces that fetch early. ContainsUnitID then scans the cached table for
 * entries with the matching stage and difficulty and checks their id lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.Collections;
namespace Metadata
{
    public sealed class SecretRoomPointTemplate : Template, ILoadable
    {
        public int stageID;

        public int difficulty;

        public List<int> stageUnitMetadataList;


        /// <summary>
        /// Shared by all instances. It stays null until a fetch returns a table, so a null result
        /// is retried on the next call.
        /// </summary>
        private static TemplateTable _templateTable;


        public SecretRoomPointTemplate()
        {
            stageUnitMetadataList = new List<int>();
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            stageID = reader.ReadInt32();
            difficulty = reader.ReadInt32();
            int stageUnitMetadataListCount = reader.ReadInt32();
            if (stageUnitMetadataList == null)
            {
                stageUnitMetadataList = new List<int>(stageUnitMetadataListCount);
            }
            else
            {
                stageUnitMetadataList.Clear();
            }
            for (int i = 0; i < stageUnitMetadataListCount; ++i)
            {
                stageUnitMetadataList.Add(0);
                stageUnitMetadataList[i] = reader.ReadInt32();
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10614;
        }

        public static void Init()
        {
            _GetTemplateTable();
        }

        public static bool ContainsUnitID(int stageID, int difficulty, int unitID)
        {
            TemplateTable templateTable = _GetTemplateTable();
            // A zero in stageID, difficulty or unitID returns false without scanning, as does a
            // missing table.
            if (templateTable != null && stageID != 0 && difficulty != 0 && unitID != 0)
            {
                SecretRoomPointTemplate template;
                // This is a linear scan, and entries of other template types are skipped by the
                // cast. Several templates may share a stage and difficulty, and any one listing
                // unitID is enough; for example, stage 5, difficulty 2 and unit 301 returns true
                // if any such template lists 301.
                foreach (Template item in templateTable.Values)
                {
                    template = item as SecretRoomPointTemplate;
                    if (template != null && template.stageID == stageID && template.difficulty == difficulty)
                    {
                        List<int> unitIdList = template.stageUnitMetadataList;
                        if (unitIdList.Contains(unitID))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private static TemplateTable _GetTemplateTable()
        {
            if (_templateTable == null)
            {
                _templateTable = MetadataManager.Instance.GetTemplateTable<SecretRoomPointTemplate>(false);
            }
            return _templateTable;
        }
    }
}
