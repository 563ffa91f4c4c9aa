// Stand-in for the Wwise Unity integration: the base of the components that fire a sound on some trigger.
using UnityEngine;

public class AkTriggerBase : MonoBehaviour
{
    public delegate void Trigger(GameObject in_gameObject);

    public Trigger triggerDelegate = null;
}
