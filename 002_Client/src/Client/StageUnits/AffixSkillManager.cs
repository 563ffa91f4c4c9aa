/*
 * Builds a cache of affix templates from the metadata table on first use, then draws random
 * affixes from it while skipping disabled ids. Init fills two parallel arrays, the templates and
 * their table positions, and sorts them together by id. GetAffixSkills runs Init before the
 * private picker on every call. The picker returns skill ids, and through the out array the
 * matching affix ids at the same positions.
 */
using System;
using System.Collections.Generic;
using Metadata;
using Unique;
using Unique.Collections;

namespace Client.StageUnits
{
    public class AffixSkillManager
    {
        public static AffixSkillManager Instance = new AffixSkillManager();

        private Metadata.AffixTemplate[] _affixData;
        private int[] _affixDataIndices;
        private int _minID;
        private int _maxID;
        private bool _inited;

        private AffixSkillManager() { }

        public void Init()
        {
            if (_inited)
            {
                return;
            }

            // Set before the table is read, so every later Init call returns at once.
            _inited = !_inited;
            _affixData = null;

            // Extreme starting values, so the first non-null template sets both bounds.
            _minID = Int32.MaxValue;
            _maxID = Int32.MinValue;

            TemplateTable table = MetadataManager.Instance.GetTemplateTable<Metadata.AffixTemplate>(false);

            SortedTable<int ,Template>.ValueEnumerator itr = table.Values.GetEnumerator();
            /////array data
            _affixData = new Metadata.AffixTemplate[table.Count];
            _affixDataIndices = new int[table.Count];

            for (int i = 0, iEnd = _affixData.Length; i < iEnd; ++i)
            {
                itr.MoveNext();

                // Entries that are not AffixTemplate become null here; they stay in the arrays but
                // are left out of the id bounds.
                Metadata.AffixTemplate temp = itr.Current as Metadata.AffixTemplate;

                _affixData[i] = temp;
                _affixDataIndices[i] = i;

                if (temp != null)
                {
                    if (_maxID < temp.id) _maxID = temp.id;
                    if (_minID > temp.id) _minID = temp.id;
                }
            }

            // Sorts _affixData with the comparer, and each position entry moves together with its
            // template.
            Array.Sort(_affixData, _affixDataIndices, default(AffixTemplateComparer));
        }

        public int[] GetAffixSkills(int count, int[] disabledIDs, out int[] affixIDs)
        {
            Init();
            return _GetAffixSkills(count, disabledIDs, out affixIDs);
        }

        private int[] _GetAffixSkills(int count, int[] disabledIDs, out int[] affixIDs)
        {
            // disabledIDs must not be null. A template that matches any disabled id adds its
            // position only once, because of the break.
            List<int> excluded = new List<int>(disabledIDs.Length);
            for (int i = 0; i < _affixDataIndices.Length; ++i)
            {
                int index = _affixDataIndices[i];
                for (int j = 0; j < disabledIDs.Length; ++j)
                {
                    Metadata.AffixTemplate template = _affixData[index];
                    if (template != null && template.id == disabledIDs[j])
                    {
                        excluded.Add(index);
                        break;
                    }
                }
            }

            List<Metadata.AffixTemplate> skills = new List<Metadata.AffixTemplate>();
            int selectedCount = MathUtility.RandomSubset(_affixDataIndices, count, excluded.ToArray());
            if (selectedCount > 0)
            {
                // Walks the first selectedCount entries of _affixDataIndices from last to first
                // and drops null templates, so fewer skills than selectedCount can come back.
                while (selectedCount-- > 0)
                {
                    Metadata.AffixTemplate affix;
                    affix = _affixData[_affixDataIndices[selectedCount]];
                    if (affix != null)
                    {
                        skills.Add(affix);
                    }
                }
            }

            int[] result = new int[skills.Count];
            affixIDs = new int[skills.Count];

            for (int i = 0; i < skills.Count; i++)
            {
                result[i] = skills[i].skillID;
                affixIDs[i] = skills[i].id;
            }

            return result;
        }

        private struct AffixTemplateComparer : System.Collections.Generic.IComparer<Metadata.AffixTemplate>
        {
            public int Compare(Metadata.AffixTemplate x, Metadata.AffixTemplate y)
            {
                // Nulls sort first and the rest sort by id: templates with ids 7, null, 3 end up
                // ordered null, 3, 7.
                if (x == y) return 0;
                if (x == null) return -1;
                if (y == null) return 1;
                return x.id.CompareTo(y.id);
            }
        }
    }
}
