/*
 * Action that shows a talk bubble above its owner and completes in the same start call; the bubble
 * object is built once from its template.
 */
namespace Client.StageUnits
{
    using System.Runtime.CompilerServices;
    using Unique;

    public class TalkBubbleAction : ActionBase<Metadata.TalkBubbleDescriptor>
    {
        private TalkBubbleObject talkBubbleObj;

        public TalkBubbleAction()
        {
        }

        protected override void _OnStart()
        {
            // The bubble object is kept across starts; a missing template leaves it null, so
            // nothing is shown and the lookup is retried on the next start.
            if (this.talkBubbleObj == null)
            {
                Metadata.TalkBubbleTemplate template = Metadata.MetadataManager.Instance.GetTemplate<Metadata.TalkBubbleTemplate>(this._descriptor.talkBubbleID);
                if (template != null)
                {
                    this.talkBubbleObj = new TalkBubbleObject(template.talkBubble);
                }
            }
            if (this.talkBubbleObj != null)
            {
                TalkBubbleManager.Instance.ShowTalkBubble(this.talkBubbleObj, base._owner, this);
            }
            this._Complete();
        }

        protected override void _PrepareRecycle()
        {
            // Dropping the cached object makes the next use rebuild it from whatever template the
            // descriptor then names.
            this.talkBubbleObj = null;
        }
    }
}
