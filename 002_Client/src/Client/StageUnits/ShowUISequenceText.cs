/*
 * Action that shows descriptor text, either in the sequence-text panel for displayTime or as a
 * message hint, and then completes; the descriptor's type number picks which.
 */
namespace Client.StageUnits
{
    using System.Runtime.CompilerServices;
    using Unique;
    using Unique.UIEngine;

    public class ShowUISequenceText : ActionBase<Metadata.ShowUISequenceTextDescriptor>
    {
        public ShowUISequenceText()
        {
        }

        protected override void _OnStart()
        {
            // Null or empty text skips display but still completes.
            if (!string.IsNullOrEmpty((string) this._descriptor.text))
            {
                // Type 0 selects SequenceText and 1 selects MessageHint, following enum order; any
                // other number matches no case and shows nothing.
                TextType textType = (TextType) this._descriptor.type;
                switch (textType)
                {
                    case TextType.SequenceText:
                    {
                        // Only this branch checks that the controller manager exists; when it is
                        // missing, the text is dropped without notice.
                        if (Unique.UIEngine.UIControllerManager.Instance != null)
                        {
                            Client.UI.Controller.UISequenceTextController controller = Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UISequenceTextController>();
                            controller.ShowText((string) this._descriptor.text, this._descriptor.displayTime);
                        }
                        break;
                    }
                    case TextType.MessageHint:
                        Client.UI.MessageHint.Show((string) this._descriptor.text);
                        break;
                }
            }
            this._Complete();
        }

        protected override void _PrepareRecycle()
        {
        }

        /// <summary>
        /// Member order sets the numbers read from the descriptor, so reordering changes how stored
        /// data is read.
        /// </summary>
        public enum TextType
        {
            SequenceText,
            MessageHint
        }
    }
}
