/*
 * Adapts a BattleStageUnit to the animation NPC interface through the TLAnimCharacter base. The
 * only thing it adds is mapping AI on and off to the unit's Sleep flag.
 */
using UnityEngine;
using Anim;
using Client.StageUnits;
using Client.Character;
using Unique.StageUnits;
using Unique;

namespace Client.Animation
{
    public class TLAnimNPC : TLAnimCharacter, IAnimImplement, IAnimCharacter, IAnimNPC
    {
        private readonly BattleStageUnit npc;

        public TLAnimNPC(BattleStageUnit npc)
            : base(npc != null ? npc.ClientCharacter : null)
        {
            this.npc = npc;
        }

        #region Implementation of IAnimImplement

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
        }

        #endregion
        #region Implementation of IAnimCharacter
        public override void SetAIEnabled(bool enabled)
        {
            // Enabling AI clears Sleep, and disabling AI sets it.
            npc.Sleep = !enabled;
        }
        #endregion
    }
}
