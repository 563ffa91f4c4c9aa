// Stand-in for NGUI: EventDelegate.
using UnityEngine;

public class EventDelegate
{
}
