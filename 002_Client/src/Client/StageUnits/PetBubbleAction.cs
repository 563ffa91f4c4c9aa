/*
 * Action that shows a pet speech bubble above its owner, with the probability set by its
 * descriptor, and then finishes within the same start call.
 */
namespace Client.StageUnits
{
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using Unique;

    public class PetBubbleAction : ActionBase<Metadata.PetBubbleDescriptor>
    {
        /// <summary>
        /// Built from the template on the first successful roll and kept for later starts until the
        /// action is recycled.
        /// </summary>
        private PetBubbleObject petBubbleObj;

        public PetBubbleAction()
        {
        }

        protected override void _OnStart()
        {
            if (MathUtility.RandomChance(this._descriptor.chances))
            {
                if (this.petBubbleObj == null)
                {
                    Metadata.PetBubbleTemplate template = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetBubbleTemplate>(this._descriptor.petBubbleID);
                    // A missing template leaves the field null, so nothing is shown and the
                    // template is looked up again on the next start.
                    if (template != null)
                    {
                        this.petBubbleObj = new PetBubbleObject(template.petBubble);
                    }
                }
                if (this.petBubbleObj != null)
                {
                    TalkBubbleManager.Instance.ShowPetBubble(this.petBubbleObj, base._owner, this);
                }
            }
            // Completes whether or not the roll passed or a bubble was shown.
            this._Complete();
        }

        protected override void _PrepareRecycle()
        {
            this.petBubbleObj = null;
        }
    }
}
