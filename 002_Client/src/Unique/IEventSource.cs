/*
 * Exposes an event source; a finder looks one up by object data.
 */
using UnityEngine;

namespace Unique
{
    public interface IEventSource
    {
        EventSource eventSource { get; }
    }

    public interface IEventSourceFinder
    {
        IEventSource GetEventSource(Metadata.ObjectData data);
    }
}
