/*
 * Reports whether any of the host player's spells should be flagged. A spell counts when IsNewGet
 * is set or NeedAdvance returns true for the host player's current level. Both checks stop at the
 * first match and return false when there is no host player info, no shelf or no spells.
 */
namespace Client
{
    using System.Collections.Generic;

    [Lua.WrappableAttribute]
    public class PlayerSpellTools
    {
        /// <summary>
        /// Walks every spell ID on the shelf and resolves each one through GetSpellByID; IDs that
        /// resolve to null are skipped.
        /// </summary>
        public static bool IsSpellNeedAttention()
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                SpellShelf shelf = hostPlayerInfo.SpellShelf;
                if (shelf != null)
                {
                    int[] iDs = shelf.GetSpellIDs();
                    if ((iDs != null) && (iDs.Length > 0))
                    {
                        for (int i = 0; i < iDs.Length; i++)
                        {
                            Spell spellByID = shelf.GetSpellByID(iDs[i]);
                            if ((spellByID != null) && (spellByID.IsNewGet || spellByID.NeedAdvance(hostPlayerInfo.Level)))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same test, limited to the list GetSpellsByType returns for the given type.
        /// </summary>
        public static bool IsSpellNeedAttentionByType(SpellType type)
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                SpellShelf shelf = hostPlayerInfo.SpellShelf;
                if (shelf != null)
                {
                    List<Spell> spellsByType = shelf.GetSpellsByType(type);
                    if ((spellsByType != null) && (spellsByType.Count > 0))
                    {
                        for (int i = 0; i < spellsByType.Count; i++)
                        {
                            Spell spell = spellsByType[i];
                            if ((spell != null) && (spell.IsNewGet || spell.NeedAdvance(hostPlayerInfo.Level)))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
