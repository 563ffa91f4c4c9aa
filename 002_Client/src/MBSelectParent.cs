using UnityEngine;

/// <summary>
/// Empty behaviour. Update does nothing.
/// </summary>
public class MBSelectParent : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}
}
