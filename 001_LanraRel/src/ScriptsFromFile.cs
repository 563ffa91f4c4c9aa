/*
 * On Start, runs the assigned TextAsset's text as Lua in a new LuaState.
 */
using LuaInterface;
using UnityEngine;
public class ScriptsFromFile : MonoBehaviour
{
	public TextAsset scriptFile;
	private void Start()
	{
		new LuaState().DoString(this.scriptFile.text);
	}
	private void Update()
	{
	}
}
