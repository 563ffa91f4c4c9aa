/*
 * Adapts a PlayerUnit to the animation character interface, passing its client character to the
 * shared TLAnimCharacter base. On top of the base, it puts the unit's AI to sleep or wakes it, and
 * restarts passive skills when an animation finishes. It also shows talk bubbles chosen by
 * template id.
 */
using System;
using UnityEngine;
using Anim;
using Unique;
using Unique.StageUnits;
using Client.StageUnits;
using Metadata;

namespace Client.Animation
{
    public class TLAnimHero : TLAnimCharacter, IAnimImplement, IAnimCharacter, IAnimHero
    {
        private readonly PlayerUnit hero;

        public TLAnimHero(PlayerUnit hero)
            : base(hero != null ? hero.ClientCharacter : null)
        {
            this.hero = hero;
        }

        #region Implementation of IAnimImplement

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
        }

        public override void Finish()
        {
            base.Finish();
            // Runs after the base Finish. Only a client character that is a Character.Player has
            // passive skills to restart.
            if(character != null)
            {
                Client.Character.Player player = character as Character.Player;
                if(player != null)
                {
                    player.StartPassiveSkills();
                }
            }
        }

        #endregion
        #region Implementation of IAnimCharacter
        public override void SetAIEnabled(bool enabled)
        {
            // Enabling AI clears the unit's Sleep flag, and disabling AI sets it.
            hero.Sleep = !enabled;
        }
        #endregion

        public override void DoTalk(string content)
        {
            if(hero != null)
            {
                int id = 0;
                // The content is read as a TalkBubbleTemplate id. Text that is not an integer, or
                // an id with no template or no bubble data, shows nothing.
                if(Int32.TryParse(content, out id))
                {
                    TalkBubbleTemplate template = MetadataManager.Instance.GetTemplate<TalkBubbleTemplate>(id);
                    if(template != null && template.talkBubble != null)
                    {
                        TalkBubbleObject bubble = new TalkBubbleObject(template.talkBubble);
                        TalkBubbleManager.Instance.ShowTalkBubble(bubble, hero, this);
                    }
                }
            }
        }
    }
}
