/*
 * Computes an equipment evaluation grade from a template chosen by role level, and loads that
 * template from a stream. The grade starts from the base grade of the quality row matching the
 * item quality. It moves down or up by how far the item level falls below or above that row's base
 * item level. It then gains a bonus if the item set id is listed. Load reads the quality rows,
 * then two item set id lists, then the template id.
 */
using System;
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class EquipEvaluateTemplate : Template, ILoadable {
        /// <summary>
        /// The rows are scanned in order, and only the first row whose item_quality matches is
        /// used.
        /// </summary>
        public EquipEvaluateTemplate.QualityItem[] quality_items;

        /// <summary>
        /// Item set ids listed here are worth one extra grade. Those in itemset_ids_2 below are
        /// worth two, and that list is checked first.
        /// </summary>
        public int[] itemset_ids_1;

        public int[] itemset_ids_2;

        public EquipEvaluateTemplate() {
        }

        /// <summary>
        /// Returns 0 and logs a warning when no template exists for roleLevel, and the result is
        /// not clamped to any range. Example: base_grade 5, base_item_level 40 and itemLevel 30
        /// give a ratio of 0.75. With down_revises [0.9, 0.8], index 1 matches first since 0.75
        /// &lt; 0.8, so the grade becomes 5 - 2 = 3. An itemsetId found only in itemset_ids_1 then
        /// raises it to 4.
        /// </summary>
        public static int GetEquipEvaluateNotClamp(int roleLevel, int itemQuality, int itemLevel, int itemsetId) {
            int grade = 0;
            EquipEvaluateTemplate template = MetadataManager.Instance.GetTemplate<EquipEvaluateTemplate>(roleLevel);
            if (template != null) {
                if (template.quality_items != null && template.quality_items.Length > 0) {
                    bool qualityFound = false;
                    for (int i = 0; i < template.quality_items.Length; i++) {
                        EquipEvaluateTemplate.QualityItem qualityItem = template.quality_items[i];
                        if (qualityItem.item_quality == itemQuality) {
                            grade = qualityItem.base_grade;
                            int baseItemLevel = qualityItem.base_item_level;
                            // A zero base level is treated as 1 so the division below cannot
                            // divide by zero; the ratio then equals itemLevel.
                            if (baseItemLevel == 0) {
                                baseItemLevel = 1;
                            }

                            float levelRatio = itemLevel / (float)baseItemLevel;
                            // An item level equal to the base goes to the upward branch. There a
                            // ratio of 1.0 only adds grade if some up_revises entry is at most
                            // 1.0.
                            if (itemLevel < baseItemLevel) {
                                if (qualityItem.down_revises != null) {
                                    // The scan runs from the last threshold down. The first index
                                    // j whose threshold is above the ratio subtracts j + 1 and
                                    // stops; if no threshold matches, the grade stays at base.
                                    for (int j = qualityItem.down_revises.Length - 1; j >= 0; j--) {
                                        float downRevise = qualityItem.down_revises[j];
                                        if (levelRatio < downRevise) {
                                            grade -= j + 1;
                                            break;
                                        }
                                    }
                                }
                            } else if (qualityItem.up_revises != null) {
                                // The same scan applies to upward steps. With up_revises [1.2,
                                // 1.5], a ratio of 1.6 hits index 1 and adds 2, and a ratio of 1.3
                                // hits index 0 and adds 1.
                                for (int k = qualityItem.up_revises.Length - 1; k >= 0; k--) {
                                    float upRevise = qualityItem.up_revises[k];
                                    if (levelRatio >= upRevise) {
                                        grade += k + 1;
                                        break;
                                    }
                                }
                            }

                            qualityFound = true;
                            break;
                        }
                    }

                    // In this case, as when quality_items is empty, the grade stays 0, but the
                    // item set bonus below is still applied.
                    if (!qualityFound) {
                        Console.Warning.WriteLine("quality not found, itemQuality = {0}", new object[] {
                            itemQuality
                        });
                    }
                } else {
                    Console.Warning.WriteLine("quality_items is empty");
                }

                bool itemsetFound = false;
                // An item set id of 0 gets no bonus. An id present in both lists gets only the +2
                // from itemset_ids_2.
                if (itemsetId != 0) {
                    if (template.itemset_ids_2 != null) {
                        int[] itemsetIds2 = template.itemset_ids_2;
                        foreach (int setId in itemsetIds2) {
                            if (setId == itemsetId) {
                                itemsetFound = true;
                                grade += 2;
                                break;
                            }
                        }
                    }

                    if (!itemsetFound && template.itemset_ids_1 != null) {
                        int[] itemsetIds1 = template.itemset_ids_1;
                        foreach (int setId in itemsetIds1) {
                            if (setId == itemsetId) {
                                itemsetFound = true;
                                grade++;
                                break;
                            }
                        }
                    }
                }
            } else {
                Console.Warning.WriteLine("EquipEvaluateTemplate == null, id = {0}", new object[] {
                    roleLevel
                });
            }

            return grade;
        }

        public override void Load(IOctetsReader reader) {
            this.quality_items = new EquipEvaluateTemplate.QualityItem[reader.ReadInt32()];
            for (int i = 0; i < this.quality_items.Length; i++) {
                if (reader.ReadBoolean()) {
                    this.quality_items[i] = (EquipEvaluateTemplate.QualityItem)MetaFactory.Create(10215);
                    this.quality_items[i].Load(reader);
                }
            }

            this.itemset_ids_1 = new int[reader.ReadInt32()];
            for (int j = 0; j < this.itemset_ids_1.Length; j++) {
                this.itemset_ids_1[j] = reader.ReadInt32();
            }

            this.itemset_ids_2 = new int[reader.ReadInt32()];
            for (int k = 0; k < this.itemset_ids_2.Length; k++) {
                this.itemset_ids_2[k] = reader.ReadInt32();
            }

            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() {
            return 10214;
        }

        public sealed class QualityItem : IMetadata, ILoadable {
            public int item_quality;

            public int base_grade;

            public int base_item_level;

            public float[] down_revises;

            public float[] up_revises;

            public QualityItem() {
            }

            public void Load(IOctetsReader reader) {
                this.item_quality = reader.ReadInt32();
                this.base_grade = reader.ReadInt32();
                this.base_item_level = reader.ReadInt32();
                this.down_revises = new float[reader.ReadInt32()];
                for (int i = 0; i < this.down_revises.Length; i++) {
                    this.down_revises[i] = reader.ReadSingle();
                }

                this.up_revises = new float[reader.ReadInt32()];
                for (int j = 0; j < this.up_revises.Length; j++) {
                    this.up_revises[j] = reader.ReadSingle();
                }
            }

            public ushort GetMetadataType() {
                return 10215;
            }
        }
    }
}
