/*
 * Changes a named counter when started, then completes at once.
 */
using System;

namespace Unique
{
    public class ChangeNamedCounter : ActionBase<Metadata.ChangeNamedCounterDescriptor>
    {
        public ChangeNamedCounter() { }

        protected override void _OnStart()
        {
            // The descriptor stores the operation as a raw value cast to the enum. Sum adds value
            // to the counter and reset passes value to ResetNamedCounter. Either works on the
            // owner's perception context when localKey is set, or on the stage-wide StageManager
            // otherwise.
            switch ((Stages.ChangeNamedCounterOP)_descriptor.op)
            {
                case Stages.ChangeNamedCounterOP.sum:
                    if (_descriptor.localKey)
                    {
                        _owner.PreceptionContext.ChangeNamedCounter(_descriptor.key, _descriptor.value);
                    }
                    else
                    {
                        Stages.StageManager.Instance.ChangeNamedCounter(_descriptor.key, _descriptor.value);
                    }

                    break;
                case Stages.ChangeNamedCounterOP.reset:
                    if (_descriptor.localKey)
                    {
                        _owner.PreceptionContext.ResetNamedCounter(_descriptor.key, _descriptor.value);
                    }
                    else
                    {
                        Stages.StageManager.Instance.ResetNamedCounter(_descriptor.key, _descriptor.value);
                    }
                    break;
                default:
                    // Unknown operations are only logged, with key and op printed back to back,
                    // and the action still completes below.
                    Console.Error.WriteLine("undefined counter operation{0}{1}", new object[] { _descriptor.key, _descriptor.op });
                    break;
            }

            _Complete();
        }

        protected override void _PrepareRecycle()
        {

        }


    }

}
