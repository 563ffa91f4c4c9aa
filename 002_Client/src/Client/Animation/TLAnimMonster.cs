/*
 * Adapts a Monster stage unit to the animation character interface through the TLAnimCharacter
 * base. Besides the shared character behaviour, it maps AI on and off to the unit's Sleep flag and
 * shows talk bubbles by template id. It also lets a timeline make the monster kill itself, and
 * removes the unit from StageUnitManager when the animation destroys it.
 */
using System;
using UnityEngine;
using Anim;
using Client.StageUnits;
using Client.Character;
using Unique.StageUnits;
using Unique;
using Metadata;

namespace Client.Animation
{
    public class TLAnimMonster : TLAnimCharacter, IAnimImplement, IAnimCharacter, IAnimMonster
    {
        private readonly Monster monster;

        public TLAnimMonster(Monster monster)
            : base(monster != null ? monster.ClientCharacter : null)
        {
            this.monster = monster;
        }

        #region Implementation of IAnimImplement

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
        }

        public override void Destroy()
        {
            // The stage unit is removed from the manager before the base Destroy runs.
            StageUnitManager.Instance.DestroyStageUnit(monster);
            base.Destroy();
        }

        #endregion

        #region Implementation of IAnimCharacter
        public override void SetAIEnabled(bool enabled)
        {
            monster.Sleep = !enabled;
        }
        #endregion

        public override void DoTalk(string content)
        {
            if (monster != null)
            {
                int id = 0;
                // Content that is not an integer is ignored; otherwise the number selects a
                // TalkBubbleTemplate whose bubble is shown over the monster.
                if (Int32.TryParse(content, out id))
                {
                    TalkBubbleTemplate template = MetadataManager.Instance.GetTemplate<TalkBubbleTemplate>(id);
                    if (template != null && template.talkBubble != null)
                    {
                        TalkBubbleObject bubble = new TalkBubbleObject(template.talkBubble);
                        TalkBubbleManager.Instance.ShowTalkBubble(bubble, monster, this);
                    }
                }
            }
        }

        public void DoSuicide()
        {
            monster.Suicide();
        }
    }
}
