// Stand-in for NGUI: UITweener.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
}
