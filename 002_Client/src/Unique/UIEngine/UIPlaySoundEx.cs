using UnityEngine;

/// <summary>
/// A sound named on an object for one of its moments (dropped, picked up); the loot reads it by trigger.
/// </summary>
public class UIPlaySoundEx : MonoBehaviour
{
    public enum Trigger
    {
        ON_DROP,
        ON_PICKUP,
    }

    public Trigger trigger;

    public string audioName;
}
