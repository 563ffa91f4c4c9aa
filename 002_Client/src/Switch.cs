/*
 * Shows a bottom-right button that swaps which of a and b is active, keeping one on.
 */
using UnityEngine;

public class Switch : MonoBehaviour {
	public GameObject a;
	public GameObject b;
	public bool aactive;
	// Use this for initialization

	public Switch()
	{
		aactive = true;
	}
	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width-260,Screen.height-110,250,100),"Switch Scen"))
		{
			aactive = !aactive;
			a.SetActive(aactive);
			b.SetActive(!aactive);
		}
	}
}
