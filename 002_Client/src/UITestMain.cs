using Unique.UIEngine;
using UnityEngine;

/// <summary>
/// Component whose Start is empty; adding it to a scene has no effect.
/// </summary>
class UITestMain : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

}
