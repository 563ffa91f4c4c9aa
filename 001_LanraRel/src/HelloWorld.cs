/*
 * On Start, runs a one-line Lua print in a fresh LuaState.
 */
using LuaInterface;
using UnityEngine;
public class HelloWorld : MonoBehaviour
{
	private void Start()
	{
		new LuaState().DoString("print('hello world 世界')");
	}
	private void Update()
	{
	}
}
