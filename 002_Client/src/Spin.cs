using UnityEngine;

public class Spin : MonoBehaviour {

	// Use this for initialization
	public Spin()
	{
		
	}
	void Start () {
	  
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates 60 degrees per second on each axis, independent of frame rate.
		transform.Rotate(Time.deltaTime*60,Time.deltaTime*60,Time.deltaTime*60);
	}
}
