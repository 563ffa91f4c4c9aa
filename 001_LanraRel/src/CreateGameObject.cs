/*
 * On Start, runs an embedded Lua script in a new LuaState; the script imports
 * UnityEngine.GameObject and creates an object with a ParticleSystem component.
 */
using LuaInterface;
using UnityEngine;
public class CreateGameObject : MonoBehaviour
{
	private string script = "\n            luanet.load_assembly('UnityEngine')\n            GameObject = luanet.import_type('UnityEngine.GameObject')\n\n            local newGameObj = GameObject('NewObj')\n            newGameObj:AddComponent('ParticleSystem')\n        ";
	private void Start()
	{
		new LuaState().DoString(this.script);
	}
	private void Update()
	{
	}
}
